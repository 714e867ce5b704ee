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
    /// Transaction detail report with optional center and document columns, driven by
    /// RptWinViewerFinRptTransViewDetailCol.
    /// </summary>
    public class FinRptTransViewDetailCol : FinRptTransBase
    {
        public FinRptTransViewDetailCol()
        {
            ReportFileName = "TransViewDetailCol.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetHaveCenterColInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowDocColumns());
            ReportOptionInfo RptOptionInfoPrintDateInfo = ReportOptionsInfo.GetPrintDateInfo();
            // Each factory call returns a new ReportOptionInfo, so setting its default here does
            // not affect other reports using the print-date option.
            RptOptionInfoPrintDateInfo.DefaultValue = false;
            RptOptionsList.Add(RptOptionInfoPrintDateInfo);
            RptWinViewerFinRptTransViewDetailCol ReportWinViewer = new RptWinViewerFinRptTransViewDetailCol();
            winViewer = ReportWinViewer;
            // The filter form for this report hides the account lists and the remainder-type
            // choice.
            RptItemsStatus.ShowFinAccLists = false;
            RptItemsStatus.ShowFinAccRemainderOption = false;
        }

        /// <summary>
        /// The RDLC file receives both flags as the strings "True" or "False", taken from whether
        /// the option key is selected.
        /// </summary>
        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            // The factory returns a new instance on every call, so presence is tested by the key
            // string, not by object.
            Params.Add(new ReportParameter("ShowCenters", winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetHaveCenterColInfo().strKey).ToString()));
            Params.Add(new ReportParameter("ShowDocs", winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey).ToString()));
            return Params;

        }

    }
}
