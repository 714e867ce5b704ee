// Stand-in for SHShared.BaseCtrls (Shaar shared controls): a detail user control that joins its data-aware controls
// to the bind manager of the form that hosts it.
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Utils;

namespace SHShared
{
    public class BaseCtrls : UserControl
    {
        public virtual DataBindManager DetailsInitialize(DataBindManager bindManager)
        {
            AddBoundControls(this, bindManager);
            return bindManager;
        }

        private static void AddBoundControls(Control parent, DataBindManager bindManager)
        {
            foreach (Control child in parent.Controls)
            {
                IControl bound = child as IControl;
                if (bound != null && !string.IsNullOrEmpty(bound.DataMember))
                    bindManager.Controls.Add(bound);
                else
                    AddBoundControls(child, bindManager);
            }
        }
    }
}
