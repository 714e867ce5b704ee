// Stand-in for Dundas.Charting.WinControl (Dundas Chart for Windows Forms): the enumerations the program sets.
namespace Dundas.Charting.WinControl
{
    /// <summary>
    /// The library declares many more chart types, such as stacked, spline and range kinds.
    /// </summary>
    public enum SeriesChartType
    {
        Column,
        Bar,
        Line,
        Point,
        Area,
        Pie,
        Doughnut,
        Funnel,
        Pyramid
    }

    public enum ChartColorPalette
    {
        BrightPastel,
        Berry,
        Chocolate,
        EarthTones,
        Excel,
        Fire,
        Grayscale,
        Light,
        Pastel,
        SeaGreen,
        SemiTransparent
    }

    public enum GradientType
    {
        None,
        LeftRight,
        TopBottom,
        Center,
        DiagonalLeft,
        DiagonalRight,
        HorizontalCenter,
        VerticalCenter
    }

    public enum ChartDashStyle
    {
        Solid
    }

    public enum BorderSkinStyle
    {
        Emboss
    }

    public enum LabelOutsidePlotAreaStyle
    {
        Yes
    }

    public enum LightStyle
    {
        Realistic
    }
}
