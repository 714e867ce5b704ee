/*
 * Lists transactions that do not balance, for one period and transaction-number range. InitGrid
 * defines grid columns whose DataMember names must match the table from GetData, including a
 * remainder and a nature description per transaction. GetData fetches that table from
 * FinReportsBFL.GetTransStatus with the UnBalList report type and returns its default view.
 * GoToTransaction opens a selected header in a transaction form under the given parent window, so
 * an unbalanced transaction can be inspected.
 */
using System.Collections;
using System.Data;
using System.Windows.Forms;


using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Security.Common;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Utils;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerFinRptTransUnBalanceList : RptTransBaseWinViewer
    {
        public RptWinViewerFinRptTransUnBalanceList()
            : base()
        {
            ReportTitle = "نمايش ليست اسنادي که تراز نميباشند";

            // Users may sort and filter the grid rows.
            this.AllowUserSorting = true;
            this.AllowUserFiltering = true;
        }

        public override void InitGrid(UltraGrid gr)
        {
            // The row-number column has an empty DataMember and owner-drawn cells, so its content
            // comes from drawing rather than from a field. Each width is a truncated integer
            // percentage, e.g. 999*5/100 = 49.
            UltraGridColumn gColumn = new UltraGridColumn();
            gColumn.Caption = "رديف";
            gColumn.EditType = EditType.NoEdit;
            gColumn.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            gColumn.Width = gr.Width * 5 / 100;
            gColumn.HeaderAlignment = TextAlignment.Center;
            gColumn.DataMember = "";
            gColumn.Key = "GRIDROW";
            gr.Columns.Add(gColumn);

            // Hidden at zero width, the TRANSID-keyed column holds the transaction header id
            // behind each row.
            gColumn = new UltraGridColumn();
            gColumn.Caption = "مشخصه سند";
            gColumn.Width = 0;
            gColumn.Visible = false;
            gColumn.DataMember = "FinTransactionsHID";
            gColumn.Key = "TRANSID";
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "شماره سند";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "FinTransactionsNo";
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            // The ShamsiDate edit type renders dates in the Persian solar calendar.
            gColumn.EditType = EditType.ShamsiDate;
            gColumn.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
            gColumn.Caption = "تاريخ سند";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "FinTransactionsDate";
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "عنوان سند";
            // The title takes 30 percent here, leaving room for the nature column, e.g. 300 on a
            // grid 1000 wide.
            gColumn.Width = gr.Width * 30 / 100;
            gColumn.DataMember = "FinTransactionsHTitle";
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "شماره عطف";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "FinTransactionsHReferNo";
            gr.Columns.Add(gColumn);


            gColumn = new UltraGridColumn();
            gColumn.Caption = "تعداد رديف";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "CountOfRow";
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "بدهکار";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "SumDebitPrice";
            // Money columns are formatted through IFormattable with the system price pattern and
            // summed in the total row, which uses the same pattern.
            gColumn.FormatMode = FormatMode.UseIFormattable;
            gColumn.FormatString = App.finAccSysInfo.PriceValFormat;
            gColumn.AggregateFunction = AggregateFunction.Sum;
            gColumn.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "بستانکار";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "SumCreditPrice";
            gColumn.FormatMode = FormatMode.UseIFormattable;
            gColumn.FormatString = App.finAccSysInfo.PriceValFormat;
            gColumn.AggregateFunction = AggregateFunction.Sum;
            gColumn.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "مانده";
            gColumn.Width = gr.Width * 10 / 100;
            // Remainder is the column that makes an imbalance visible for each row. It is summed
            // and formatted like the debit and credit columns, including in the total row.
            gColumn.DataMember = "RemainderPrice";
            gColumn.FormatMode = FormatMode.UseIFormattable;
            gColumn.FormatString = App.finAccSysInfo.PriceValFormat;
            gColumn.AggregateFunction = AggregateFunction.Sum;
            gColumn.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(gColumn);

            gColumn = new UltraGridColumn();
            gColumn.Caption = "ماهيت";
            gColumn.Width = gr.Width * 10 / 100;
            // EssenceDesc gives a description of each row's nature, which appears only in this
            // report.
            gColumn.DataMember = "EssenceDesc";
            gr.Columns.Add(gColumn);


            gColumn = new UltraGridColumn();
            gColumn.Caption = "نوع سند";
            gColumn.Width = gr.Width * 10 / 100;
            gColumn.DataMember = "FinTransactionsTypeDesc";
            gr.Columns.Add(gColumn);
        }

        /// <summary>
        /// Only the period id and the start and end numbers reach this report's query. The code
        /// lists, centers, types and flag are passed only to base.GetData, and its return value is
        /// not used.
        /// </summary>
        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncludeTransType)
        {
            DataTable dt = new DataTable();
            // The wait cursor stays on from the base call until the query returns, then goes back
            // to default.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncludeTransType);

            FinReportsBFL fb = new FinReportsBFL();
            // UnBalList selects the unbalanced-transactions variant of the GetTransStatus query
            // used by all three viewers.
            dt = fb.GetTransStatus(PeriodID, StartTransNo, EndTransNo, FinReportsBFL.TransReportType.UnBalList);

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // The DefaultView of the result table goes to the grid, and grid sorting and filtering
            // work through that view.
            return dt.DefaultView;
        }

        public override void GoToTransaction(long transID, long transRowID, Form frmParent)
        {
            FinTransaction frmTrans = new FinTransaction();
            // The form is attached to frmParent before Show, so it opens as an MDI child. It then
            // loads the transaction with header id transID.
            frmTrans.MdiParent = frmParent;
            frmTrans.Show();
            frmTrans.LoadTransaction(transID);
        }
    }
}
