/*
 * Sets up a journal report viewer. It defines the grid's columns, loads the summarized transaction
 * rows from the reports facade, and opens a chosen transaction in its own window. InitGrid adds a
 * row-number column, two hidden key columns holding the account ID and the transaction header ID,
 * and visible columns for transaction number, date, account code, account name, debit and credit.
 * GetData runs the base class's GetData with the same arguments, then replaces its result with the
 * facade's summary table and returns that table's default view. GoToTransaction uses the
 * transaction and row IDs to open the matching transaction form.
 */
using Dalvonor.Treasury.BizFacadeLayer;
using System.Collections;
using System.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerFinRptJornal :RptTransBaseWinViewer
    {

        public RptWinViewerFinRptJornal()
        {
            this.ReportTitle = "دفتر روزنامه";
        }


        public  override void InitGrid(UltraGrid gr)
        {
            #region Id Column

            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف";
            col.EditType = EditType.NoEdit;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomDraw;
            // Each width is a share of the grid's width when InitGrid runs, using integer
            // division. A 1000-pixel grid gives this column 100. The shares in this method add up
            // to 100.
            col.Width = gr.Width * 10 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // This column is bound to no data field. Code finds it only through its key, GRIDROW.
            col.DataMember = "";
            col.Key = "GRIDROW";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "ID سرفصل";
            // Zero-width hidden columns keep each row's IDs in the grid, where they can be read by
            // key (ROWKEY, TransID) but are never shown.
            col.Width = 0;
            col.Visible = false;
            col.Key = "ROWKEY";
            col.DataMember = "FinAccID";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "ID سند";
            col.Width = 0;
            col.Visible = false;
            col.Key = "TransID";
            col.DataMember = "FinTransactionsHID";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "شماره سند";
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "FinTransactionsNo";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "تاریخ سند";
            col.EditType = EditType.DateTime_;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomDraw;
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "FinTransactionsDate";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "کد سرفصل";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "FinAccCode";
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomDraw;

            gr.Columns.Add(col);
            col = new UltraGridColumn();
            col.Caption = "شرح سرفصل";
            col.Width = gr.Width * 20 / 100;
            col.DataMember = "FinAccPersianName";
            col.Key = "FinAccPersianName";
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.DefaultDraw;
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "بدهکار";
            col.Width = gr.Width * 15 / 100;
            col.DataMember ="SummaryDebitPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
            // Amounts are formatted with the application-wide price format, so this report matches
            // the rest of the system.
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            // The Sum aggregate totals the debit column over the shown rows. The credit column
            // below does the same.
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "بستانکار";
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "SummaryCreditPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum; 
            gr.Columns.Add(col);

            #endregion
        }


        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncludeTransType)
        {

            DataTable SearchFields = new DataTable();
            Cursor.Current = Cursors.WaitCursor;
            // The base class's GetData runs first, but its returned view is discarded. Only the
            // summary table fetched below reaches the caller.
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncludeTransType);
            FinReportsBFL FinReportsBFLIns = new FinReportsBFL();
            // Account codes are first reduced to their last-level codes and then turned into a
            // code list. Centers are turned into a list as given. The literals 1, false and true
            // are passed to the facade unchanged.
            SearchFields = FinReportsBFLIns.GetSummaryTrans(this.GetCodesList(this.GetSelectedFinCodesLastLevel(FinCodes)), this.GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, 1, false, true);

            Cursor.Current = Cursors.Default;
            return SearchFields.DefaultView;
        }

        public override void GoToTransaction(long transID, long transRowID, Form frmParent)
        {
            // The form is shown under the MDI parent before the transaction loads. The row is
            // selected only after LoadTransaction, inside the loaded transaction.
            FinTransaction frmTrans = new FinTransaction();
            frmTrans.MdiParent = frmParent;
            frmTrans.Show();
            frmTrans.LoadTransaction(transID);
            frmTrans.SelectThisTransRow(transRowID);
        }
    }
}
