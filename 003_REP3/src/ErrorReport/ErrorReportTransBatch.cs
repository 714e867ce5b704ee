/*
 * Lays out the error report grid for transaction batches. InitGrid appends five columns to the
 * given grid in this order: an unbound row column, two hidden columns bound to transaction header
 * fields, the transaction number, and the ErrorDesc text.
 */
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.Treasury.UI.ErrorReport
{
    internal class ErrorReportTransBatch : Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom.ErrorFormType
    {
        
        public override void InitGrid(UltraGrid gr)
        {
            UltraGridColumn cc = new UltraGridColumn();

            cc.Caption = "رديف";
            cc.EditType = EditType.NoEdit;
            cc.OwnerDrawnMode = ColumnOwnerDrawnMode.CellOnly;
            // The visible widths add up to 95% of the grid. For a 1000-pixel grid they come out as
            // 50, 150 and 750.
            cc.Width = gr.Width * 5 / 100;
            cc.HeaderAlignment = TextAlignment.Center;
            cc.DataMember = "";
            cc.Key = "GRIDROW";

            gr.Columns.Add(cc);

            cc = new UltraGridColumn();
            cc.Caption = "ID سند";
            // Zero width together with Visible false keeps the transaction header ID in each row
            // without showing it, under the key ROWKEY.
            cc.Width = 0;
            cc.Visible = false;
            cc.Key = "ROWKEY";
            cc.DataMember = Data.Base.FinTransactionsHTableBase.FinTransactionsHID.ColumnName;

            gr.Columns.Add(cc);

            cc = new UltraGridColumn();
            cc.Caption = "دوره";
            cc.Width = 0;
            cc.Visible = false; ;
            cc.DataMember = Data.Base.FinTransactionsHTableBase.FinPeriodID.ColumnName;
            cc.Key = "FinPeriodID";
            cc.OwnerDrawnMode = ColumnOwnerDrawnMode.RowOnly;

            gr.Columns.Add(cc);

            cc = new UltraGridColumn();
            cc.Caption = "شماره سند";
            cc.Width = gr.Width * 15 / 100;
            // Unlike the other columns, this column and the next set no Key.
            cc.DataMember = Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName;

            gr.Columns.Add(cc);

            cc = new UltraGridColumn();
            cc.Caption = "شرح خطا";
            cc.Width = gr.Width * 75 / 100;
            cc.DataMember = "ErrorDesc";

            gr.Columns.Add(cc);

        }
    }
}
