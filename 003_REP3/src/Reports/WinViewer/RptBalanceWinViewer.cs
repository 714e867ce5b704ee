using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.UI;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// Viewer for balance reports with user sorting and filtering. Drill-down opens a general
    /// ledger.
    /// </summary>
    public class RptBalanceWinViewer : RptTransBaseWinViewer
    {
        public bool SeprateForEveryIndepAcc = false;
        public bool SeprateForEveryCenterAcc = false;
        public RptBalanceWinViewer()
        {
            AllowUserSorting = true;
            AllowUserFiltering = true;
        }

        /// <summary>
        /// Opens a Normal-layout ledger as an MDI child of frmParent. It passes this viewer's
        /// options, FinAccLevel, accounts, centres, transaction types, period and range. frmParent
        /// must be an MDI container, or setting MdiParent throws.
        /// </summary>
        public override void GoGeneralLedger(ArrayList SelectedFinCodes,
            System.Collections.ArrayList SelectedFinCenters,
            long FinPeriod,
            long StartTransNo,
            long EndTransNo,
            System.Windows.Forms.Form frmParent,
            System.Collections.ArrayList SelectedFinTypes,
                bool IncludeFinTypes)
        {
            FinRptLedger rptLegder = new FinRptLedger();
            FinReportViewerWin ledgerRptViewer = new FinReportViewerWin();
            rptLegder.winViewer.SelectedOptionsKey = SelectedOptionsKey;
            ledgerRptViewer.MdiParent = frmParent;
            rptLegder.FinAccLevel = this.FinAccLevel;
            ledgerRptViewer.rptTrans = rptLegder;
            ledgerRptViewer.SelectedFinCenters = SelectedFinCenters;
            ledgerRptViewer.SelectedFinTransType = SelectedFinTypes;
            ledgerRptViewer.IncludeTransType = IncludeFinTypes;
            ledgerRptViewer.SelectedFinCodes = SelectedFinCodes;
            ledgerRptViewer.FinPeriod = FinPeriod;
            ledgerRptViewer.StartTransNo = StartTransNo;
            ledgerRptViewer.EndTransNo = EndTransNo;
            ledgerRptViewer.Show();
        }

        public override string IsValidReportOptions()
        {
            // Grouping by centres and the centre column cannot be chosen together. The text is
            // returned as the error, and an empty string means the options are valid.
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey) &&
                SelectedOptionsKey.Contains(ReportOptionsInfo.GetHaveCenterColInfo().strKey)) return "گروه بندي به تفکيک مراکز حساب و داراي مرکز حساب با هم معتبر نيست لطفا يکي از آيتم ها را حذف کنيد. ";

            return "";
        }

        /// <summary>
        /// Balance viewers build no centre tree. The tree is left untouched and false is returned.
        /// </summary>
        public override bool FillNavigationTreeByCentersList(TreeView tvwNavigation,
            ArrayList Codes)
        {
            return false;
        }
    }
}
