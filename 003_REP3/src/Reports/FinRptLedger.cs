using System;
using System.Collections.Generic;
using System.Windows.Forms;
using MGS.Infra.UI;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Dalvonor.Treasury.UI.Reports.WinViewer;
namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// Ledger report on Ledger.rdlc in three layouts. RptLedgerType picks the viewer and is sent to
    /// the report as LedgerType.
    /// </summary>
    public class FinRptLedger : FinRptTransBase
    {
        public enum LedgerType
        {
            Normal = 1,
            Center =2,
            Independent = 3
        }

        /// <summary>
        /// Stays Normal unless the typed constructor sets it.
        /// </summary>
        public LedgerType RptLedgerType = LedgerType.Normal;

        /// <summary>
        /// Normal layout, offering the centre column and the count and currency options.
        /// </summary>
        public FinRptLedger()
        {
            this.ReportFileName = "Ledger.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetAccWithoutTransactionInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetHaveCenterColInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowDocColumns());
            RptOptionsList.Add(ReportOptionsInfo.GetHaveRecognizeColInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowInSepratePagesInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetPrintDateInfo());

            RptItemsStatus.ShowFinAccRemainderOption = false;

            RptOptionsList.Add(ReportOptionsInfo.GetShowCountColumn());
            RptOptionsList.Add(ReportOptionsInfo.GetShowCurrencyColumn());

            RptWinViewerFinRptLedger ReportWinViewer = new RptWinViewerFinRptLedger();
            winViewer = ReportWinViewer;
        }

        /// <summary>
        /// Builds the viewer for one layout. Unlike the parameterless constructor, this one does
        /// not offer the count and currency options.
        /// </summary>
        public FinRptLedger(LedgerType ledgerType)
        {
            this.ReportFileName = "Ledger.rdlc";
            RptOptionsList.Add(ReportOptionsInfo.GetAccWithoutTransactionInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowDocColumns());
            RptOptionsList.Add(ReportOptionsInfo.GetHaveRecognizeColInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetShowInSepratePagesInfo());
            RptOptionsList.Add(ReportOptionsInfo.GetPrintDateInfo());

            RptItemsStatus.ShowFinAccRemainderOption = false;

            // This is the default viewer, and each named case replaces it. A value outside the
            // enum keeps this viewer without the centre-column option.
            RptWinViewerFinRptLedger ReportWinViewer = new RptWinViewerFinRptLedger();

            this.RptLedgerType = ledgerType;
            switch (this.RptLedgerType)
            {
                case LedgerType.Normal:
                    ReportWinViewer = new RptWinViewerFinRptLedger();
                    // Only the Normal layout offers the centre column.
                    RptOptionsList.Add(ReportOptionsInfo.GetHaveCenterColInfo());
                    break;
                case LedgerType.Center:
                    ReportWinViewer = new RptWinViewerFinRptLedgerCenter();
                    break;
                case LedgerType.Independent:
                    ReportWinViewer = new RptWinViewerFinRptLedgerIndep();
                    // The independent layout swaps the ordinary account list for the
                    // independent-account list.
                    this.RptItemsStatus.ShowFinAccIndepList = true;
                    this.RptItemsStatus.ShowFinAccList = false;
                    break;
                default:
                    break;
                
            }

            winViewer = ReportWinViewer;
            
        }

        public override List<ReportParameter> GetReportParameters()
        {
            List<ReportParameter> Params = new List<ReportParameter>();
            Params.Add(new ReportParameter("ReportLevel", this.FinAccLevel.ToString()));
            Params.Add(new ReportParameter("StartDate", this.startDate.ToString()));
            Params.Add(new ReportParameter("FinishDate", this.endDate.ToString()));
            Params.Add(new ReportParameter("StartTransNo", this.startTransNo.ToString()));
            Params.Add(new ReportParameter("FinishTransNo", this.endTransNo.ToString()));
            // Sends the same numbers as the enum members: Normal 1, Center 2, Independent 3. A
            // value outside the enum sends 0.
            int intReportLedgerType=0;
            switch (this.RptLedgerType)
            {
                case LedgerType.Normal:
                    intReportLedgerType = 1;
                    break;
                case LedgerType.Center:
                    intReportLedgerType = 2;
                    break;
                case LedgerType.Independent:
                    intReportLedgerType = 3;
                    break;
            }
            Params.Add(new ReportParameter("LedgerType",intReportLedgerType.ToString()));

            // Each column flag is "True" only when its option key is in SelectedOptionsKey.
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
