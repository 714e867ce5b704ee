using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// تراز شش ستوني: همان تراز هشت ستوني با نمايشگر شش ستوني
    /// </summary>
    public class FinRptBalance6 : FinRptBalance8
    {
        public FinRptBalance6()
        {
            // Only the report file and the viewer change here; everything else comes from
            // FinRptBalance8.
            this.ReportFileName = "Balance6.rdlc";
            winViewer = new RptWinViewerBalance6();
        }
    }
}
