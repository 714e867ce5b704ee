using System.Windows.Forms;
using MGS.Infra.UI;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Summary report on TransSummery.rdlc with the account lists hidden. It has no
    /// GetReportParameters override, so it uses the inherited list.
    /// </summary>
    public class FinRptSummaryTrans : FinRptTransBase
    {
        public FinRptSummaryTrans()
        {
            this.ReportFileName = "TransSummery.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetPrintDateInfo());

            RptWinViewerFinRptSummaryTrans ReportWinViewer = new RptWinViewerFinRptSummaryTrans();
            winViewer = ReportWinViewer;

            RptItemsStatus.ShowFinAccLists = false;
            RptItemsStatus.ShowFinAccRemainderOption = false;

        }
    }
}
