using System.Collections.Generic;
using MGS.Infra.UI;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Document analysis report on TransDocAnalyze.rdlc. It offers open and close document items,
    /// print date and separate pages.
    /// </summary>
    public class FinRptTransDocAnalyze : FinRptTransBase
    {
        public FinRptTransDocAnalyze()
        {
            this.ReportFileName = "TransDocAnalyze.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetDocItemsOpenInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetDocItemsCloseInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetPrintDateInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowInSepratePagesInfo());
            RptItemsStatus.ShowFinAccRemainderOption = false;

            RptWinViewerFinTrasDocAnalyze ReportWinViewer = new RptWinViewerFinTrasDocAnalyze();
            winViewer = ReportWinViewer;

        }

        /// <summary>
        /// Unlike the transaction lists, it sends ReportLevel. The open and close document options
        /// add no parameter here.
        /// </summary>
        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            Params.Add(new ReportParameter("ReportLevel", this.FinAccLevel.ToString()));
            Params.Add(new ReportParameter("StartDate", this.startDate.ToString()));
            Params.Add(new ReportParameter("FinishDate", this.endDate.ToString()));
            Params.Add(new ReportParameter("StartTransNo", this.startTransNo.ToString()));
            Params.Add(new ReportParameter("FinishTransNo", this.endTransNo.ToString()));
            return Params;

        }
    }
}
