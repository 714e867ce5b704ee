using System;
using System.Collections.Generic;
using MGS.Infra.UI;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Balance report bound to Balance4.rdlc. Besides the shared balance options, it lets the user
    /// add quantity and currency columns.
    /// </summary>
    public class FinRptBalance4 : FinRptBalance
    {
        public FinRptBalance4()
        {
            this.ReportFileName = "Balance4.rdlc";
            RptWinViewerBalance4 ReportWinViewer = new RptWinViewerBalance4();
            winViewer = ReportWinViewer;
            RptOptionsList.Add(ReportOptionsInfo.GetShowSeprateForEveryAcc());
            RptOptionsList.Add(ReportOptionsInfo.GetShowInSepratePagesInfo());

            // These two options drive QtyColumn and CurrencyColumn below. Dropping them here
            // removes the choice, but the parameters are still sent as "False".
            RptOptionsList.Add(ReportOptionsInfo.GetShowCountColumn());
            RptOptionsList.Add(ReportOptionsInfo.GetShowCurrencyColumn());

        }

        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            Params.Add(new ReportParameter("ReportLevel", this.FinAccLevel.ToString()));
            Params.Add(new ReportParameter("StartDate", this.startDate.ToString()));
            Params.Add(new ReportParameter("FinishDate", this.endDate.ToString()));
            Params.Add(new ReportParameter("StartTransNo", this.startTransNo.ToString()));
            Params.Add(new ReportParameter("FinishTransNo", this.endTransNo.ToString()));
            Params.Add(new ReportParameter("HideDetailSummerize", repParamHideDetailSummerize.ToString()));
            // The flag is the literal "True" or "False", the same text bool.ToString gives. It is
            // "False" whenever the key is missing from SelectedOptionsKey.
            string QtyColumn = "False";
            if (winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowCountColumn().strKey)) QtyColumn = "True";
            Params.Add(new ReportParameter("QtyColumn", QtyColumn));
            string CurrencyColumn = "False";
            if (winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowCurrencyColumn().strKey)) CurrencyColumn = "True";
            Params.Add(new ReportParameter("CurrencyColumn", CurrencyColumn));

            return Params;

        }

    }
}
