using System.Collections.Generic;
using MGS.Infra.UI;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Balance report bound to Balance8.rdlc. It adds a first-period-in-separate-column option to
    /// the shared balance options.
    /// </summary>
    public class FinRptBalance8 : FinRptBalance
    {
        public FinRptBalance8()
        {
            this.ReportFileName = "Balance8.rdlc";
            // This option is added before the viewer and the shared options, so it sits first in
            // RptOptionsList.
            RptOptionsList.Add(ReportOptionsInfo.GetFirstPeriodInSeprateColumn());

            RptWinViewerBalance8 ReportWinViewer = new RptWinViewerBalance8();
            winViewer = ReportWinViewer;
            RptOptionsList.Add(ReportOptionsInfo.GetShowSeprateForEveryAcc());
            RptOptionsList.Add(ReportOptionsInfo.GetShowInSepratePagesInfo());

        }

        /// <summary>
        /// These are the same six parameters as Balance2. The first-period option adds no parameter
        /// of its own here.
        /// </summary>
        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            Params.Add(new ReportParameter("ReportLevel", this.FinAccLevel.ToString()));
            Params.Add(new ReportParameter("StartDate", this.startDate.ToString()));
            Params.Add(new ReportParameter("FinishDate", this.endDate.ToString()));
            Params.Add(new ReportParameter("StartTransNo", this.startTransNo.ToString()));
            Params.Add(new ReportParameter("FinishTransNo", this.endTransNo.ToString()));
            Params.Add(new ReportParameter("HideDetailSummerize", repParamHideDetailSummerize.ToString()));
            return Params;

        }
    }
}
