using System.Collections.Generic;
using MGS.Infra.UI;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Transaction status report on TransStatus.rdlc, with the account lists and remainder option
    /// hidden.
    /// </summary>
    public class FinRptTransStatus : FinRptTransBase
    {
        public FinRptTransStatus()
        {
            this.ReportFileName = "TransStatus.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetPrintDateInfo());

            RptWinViewerFinRptTransStatus ReportWinViewer
                = new RptWinViewerFinRptTransStatus();
            winViewer = ReportWinViewer;

            RptItemsStatus.ShowFinAccLists = false;
            RptItemsStatus.ShowFinAccRemainderOption = false;
        }

        /// <summary>
        /// Sends only the date and transaction-number range, with no ReportLevel, unlike the
        /// balance and ledger reports.
        /// </summary>
        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            Params.Add(new ReportParameter("StartDate", this.startDate.ToString()));
            Params.Add(new ReportParameter("FinishDate", this.endDate.ToString()));
            Params.Add(new ReportParameter("StartTransNo", this.startTransNo.ToString()));
            Params.Add(new ReportParameter("FinishTransNo", this.endTransNo.ToString()));
            return Params;

        }
    }
}
