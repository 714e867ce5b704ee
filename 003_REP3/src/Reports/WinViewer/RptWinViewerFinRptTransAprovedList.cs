/*
 * Defines a report viewer listing the transaction documents that GetTransStatus returns for the
 * Aproved report type, limited to one period and a range of transaction numbers. Construction sets
 * the title and enables sorting and filtering by the user. InitGrid builds the columns, and
 * GetData queries the facade. GoToTransaction opens one document by its header id in an MDI child
 * form.
 */
using System.Windows.Forms;
using System.Collections;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerFinRptTransAprovedList : RptTransBaseWinViewer
    {
        public RptWinViewerFinRptTransAprovedList()
        {
            ReportTitle = "نمايش ليست اسناد قطعي شده";
            AllowUserSorting = true;
            AllowUserFiltering = true;
        }
        
        /// <summary>
        /// Column widths are integer percentages of the grid width at the moment InitGrid runs. A
        /// 1000-pixel grid gives 50 for the row column, 100 for each 10% column and 400 for the
        /// title. A later change to the grid's size is not recomputed here.
        /// </summary>
        public override void InitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gr)
        {
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn col;
            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "رديف";
            col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Label;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            col.Width = gr.Width * 5 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // This row column carries the GRIDROW key and no DataMember, so it shows no field of
            // the table. Its cells are set to owner-drawn mode and its header is centered.
            col.DataMember = "";
            col.Key = "GRIDROW";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "مشخصه سند";
            col.Width = 0;
            // The header id FinTransactionsHID stays in each row under the key TRANSID but is
            // hidden with zero width.
            col.Visible = false;
            col.DataMember = "FinTransactionsHID";
            col.Key = "TRANSID";

            gr.Columns.Add(col);


            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "شماره سند";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "FinTransactionsNo";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Date;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            col.Caption = "تاريخ سند";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "FinTransactionsDate";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "عنوان سند";
            col.Width = gr.Width * 40 / 100;
            col.DataMember = "FinTransactionsHTitle";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "شماره عطف";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "FinTransactionsHReferNo";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "تعداد رديف";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "CountOfRow";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "بدهکار";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "SumDebitPrice";
            // The debit and credit sums share the price format from App.finAccSysInfo, and each
            // gets a Sum aggregate so the grid can total them over the listed documents.
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "بستانکار";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "SumCreditPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            gr.Columns.Add(col);
            
            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "نوع سند";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "FinTransactionsTypeDesc";
            gr.Columns.Add(col);
        }

        public override System.Data.DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo,ArrayList FinTransTypes,bool IncludeTransType)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // All filter arguments go to the base GetData first. This query itself uses only
            // PeriodID, StartTransNo and EndTransNo, with TransReportType.Aproved selecting the
            // document status. Code, center and type selections are not passed to it.
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncludeTransType);
            FinReportsBFL BFL = new FinReportsBFL();

            dt = BFL.GetTransStatus(PeriodID, StartTransNo, EndTransNo, FinReportsBFL.TransReportType.Aproved);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // The wait cursor set above is cleared after the facade returns, and the DataTable's
            // default view is returned.
            return dt.DefaultView;
        }

        public override void GoToTransaction(long transID, long transRowID, System.Windows.Forms.Form frmParent)
        {
            // The form is attached to frmParent as an MDI child and shown, and then
            // LoadTransaction reads the document by transID; transRowID plays no part here.
            FinTransaction frm = new FinTransaction();
            frm.MdiParent = frmParent;
            frm.Show();
            frm.LoadTransaction(transID);
        }

    }
}
