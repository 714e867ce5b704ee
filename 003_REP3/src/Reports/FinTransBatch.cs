using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.UI.Reports.WinViewer;

namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Range-selection form with no report viewer attached.
    /// </summary>
    class FinTransBatch : FinRptTransBase
    {
        public FinTransBatch()
        {
            // winViewer stays null on this instance, so code reaching it here must allow for null.
            winViewer = null;
            RptItemsStatus.ShowFinAccLists = false;

            RptItemsStatus.ShowFinAccRemainderOption = false;
            RptItemsStatus.ShowRptConditions = false;
            FormTitle ="انتخاب محدوده اسناد";
            
            RptItemsStatus.ShowSetDefaultButton = false;

        }

    }
}
