using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom
{
    // How the error dialog lays out its grid for one kind of error list. A kind that adds no columns shows every
    // column of the error table.
    public class ErrorFormType
    {
        public virtual void InitGrid(UltraGrid gr)
        {
        }
    }
}
