// Stand-in for Janus.Windows.UI (Janus Systems): the enumerations of the docking panels and tabs.
namespace Janus.Windows.UI
{
    public enum InheritableBoolean
    {
        Default,
        True,
        False
    }

    public enum VisualStyle
    {
        Standard,
        ExtendOffice2007,
        Office2010
    }

    public enum BackgroundGradientMode
    {
        Solid,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }
}

namespace Janus.Windows.UI.Dock
{
    public enum PanelTextAlignment
    {
        Near,
        Center,
        Far
    }

    public enum PanelInnerAreaStyle
    {
        Window,
        ToolWindow3DBorder
    }

    public enum PanelGroupStyle
    {
        HorizontalTiles,
        VerticalTiles,
        Tab
    }

    public enum PanelDockStyle
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public enum PanelVisualStyle
    {
        Standard,
        Office2003
    }
}

namespace Janus.Windows.UI.Tab
{
    public enum TabVisualStyle
    {
        Standard,
        Office2003
    }
}
