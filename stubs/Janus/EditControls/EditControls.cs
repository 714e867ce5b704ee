// Stand-in for Janus.Windows.EditControls (Janus Systems): UIGroupBox and UIButton as plain WinForms controls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Janus.Windows.EditControls
{
    public enum BackgroundStyle
    {
        Default,
        TextBoxLabelItemGroup
    }

    public class UIGroupBox : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Kept but unused here; Janus paints the box by these styles.
        /// </summary>
        public BackgroundStyle BackgroundStyle { get; set; }
        public Janus.Windows.UI.Dock.PanelVisualStyle VisualStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class UIButton : Button
    {
        public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
    }
}
