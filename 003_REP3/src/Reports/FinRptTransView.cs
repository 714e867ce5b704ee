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
    /// Transaction view on TransView.rdlc. The centre and document columns are optional.
    /// </summary>
    public class FinRptTransView : FinRptTransBase
    {
        public FinRptTransView()
        {
            this.ReportFileName = "TransView.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetHaveCenterColInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowDocColumns());
            RptOptionsList.Add(ReportOptionsInfo.GetPrintDateInfo());

            RptWinViewerFinRptTransView ReportWinViewer
                = new RptWinViewerFinRptTransView();
            winViewer = ReportWinViewer;

            RptItemsStatus.ShowFinAccLists = false;
            RptItemsStatus.ShowFinAccRemainderOption = false;
        }

        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            Params.Add(new ReportParameter("StartDate", this.startDate.ToString()));
            Params.Add(new ReportParameter("FinishDate", this.endDate.ToString()));
            Params.Add(new ReportParameter("StartTransNo", this.startTransNo.ToString()));
            Params.Add(new ReportParameter("FinishTransNo", this.endTransNo.ToString()));
            // bool.ToString yields "True" or "False", the same text the balance and ledger reports
            // build by hand for their column flags.
            Params.Add(new ReportParameter("ShowCenters", winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetHaveCenterColInfo().strKey).ToString()));
            Params.Add(new ReportParameter("ShowDocs", winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey).ToString()));
            return Params;

        }
    }
}
