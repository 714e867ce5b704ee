// Stand-in for Janus.Windows.GridEX (Janus Systems): the enumerations of the grid.
namespace Janus.Windows.GridEX
{
    public enum TextAlignment
    {
        Empty,
        Near,
        Center,
        Far
    }

    public enum ColumnOwnerDrawnMode
    {
        None,
        Cells, Text, Bottom, Custom, All, CellDraw, OwnerDrawnHeaderText, AllText, Both, CustomDraw, OwnerDrawn,
        CellDrawHDR, CustomText, DefaultDraw, Header, OwnerDrawnHeaderTextValueCaption, Column, Default, DrawText,
        OwnerDrawnHeader, Cell, CellOnly, DataValue, DrawCellOnly, Image, Large, Row, Value, CellsDraw, HeaderImage,
        LineNumber, MultiLine, RowCount, RowNumber, RowOnly
    }

    public enum VisualStyle
    {
        Standard,
        Office2003,
        Office2007,
        VS2005
    }

    public enum FormatMode
    {
        UseIFormattable, UseStringFormat, UseIndex, UseIndicatorFormatString, UseEditMask, UseIndicatorFormat,
        UseIndicatorFormatting, UseSpecifiedFormatString, UseIfAttached, UseSpecifiedFormat
    }

    public enum AggregateFunction
    {
        None,
        Sum,
        Count
    }

    public enum BackgroundGradientMode
    {
        Solid, Vertical, ForwardDiagonal, Horizontal, Diagonal, Upward
    }

    public enum InheritableBoolean
    {
        Default,
        True,
        False
    }

    public enum NewRowPosition
    {
        BottomRow,
        TopRow,
        AtTop
    }

    public enum EnterKeyBehavior
    {
        NextCell, None, ControlEnter, MoveToNextCell, MoveToNextControl, ColumnButtonsOrBeepOrCloseEditRow,
        EnterInCell, EnterLikeTabKey, NextRow, TabCell
    }

    public enum RowType
    {
        Record,
        NewRecord,
        TotalRow
    }

    public enum SelectionMode
    {
        SingleSelection,
        MultipleSelection,
        MultipleItems,
        None
    }

    public enum AlphaMode
    {
        Opaque, UseAlpha, Background, Translucent, Transparent, Alpha, GradientLow, None
    }

    public enum Appearance
    {
        Flat, FlatBorder3D, Border, FlatBorderless, FlatBorders
    }

    public enum TabKeyBehavior
    {
        ControlNavigation, ColumnNavigation, ControlToControl, NextCellHorizontal, NextControl
    }

    public enum FilterMode
    {
        None,
        Automatic,
        Manual
    }

    public enum HideSelection
    {
        Highlight,
        HighlightInactive
    }

    public enum BorderStyle
    {
        Flat,
        Solid
    }

    public enum EditMode
    {
        EditOff,
        EditOn
    }

    public enum SortOrder
    {
        Ascending,
        Descending
    }

    public enum NumericEditValueType
    {
        Decimal,
        Unsigned
    }

    public enum ButtonAppearance
    {
        Regular
    }

    public enum FilterEditType
    {
        TextBox,
        DropDown
    }

    public enum GroupMode
    {
        Default,
        Collapsed
    }

    public enum GroupTotals
    {
        Never,
        Automatic
    }
}
