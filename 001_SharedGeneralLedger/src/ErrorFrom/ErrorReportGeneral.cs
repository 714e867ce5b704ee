/*
 * Lays out the error grid for faults in temporary vouchers. A row-number column comes first,
 * followed by five read-only bound columns. Each column's width is a share of the grid's width
 * when the form loads, and the six shares add up to 98 percent.
 */
using Dalvonor.Treasury.Data.Base;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom
{
    // The faults found in temporary vouchers (FinTransactionsTempHBFL.TransferFinTransactionsTemp): the voucher, its
    // row, the account and center codes of the row and the description of the fault (ErrorDesc).
    public class ErrorReportGeneral : ErrorFormType
    {
        public override void InitGrid(UltraGrid gr)
        {
            // The row-number column has no data member, so its key is given explicitly. Setting
            // RowNo here replaces the NoEdit that AddColumn set.
            AddColumn(gr, "رديف", "", "GRIDROW", 7).EditType = EditType.RowNo;
            AddColumn(gr, "سند موقت", FinTransactionsTempRowTableBase.FinTransactionsTempHID.ColumnName, null, 11);
            AddColumn(gr, "ردیف سند", FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName, null, 9);
            AddColumn(gr, "کد سرفصل", FinTransactionsTempRowTableBase.FinAccCode.ColumnName, null, 16);
            AddColumn(gr, "کد مرکز", FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName, null, 11);
            AddColumn(gr, "شرح خطا", "ErrorDesc", null, 44);
        }

        private static UltraGridColumn AddColumn(UltraGrid gr, string caption, string dataMember, string key, int widthPercent)
        {
            UltraGridColumn column = new UltraGridColumn();
            column.Caption = caption;
            column.DataMember = dataMember;
            column.Key = key ?? dataMember;
            column.EditType = EditType.NoEdit;
            // Multiplying before dividing keeps the integer share. A width of 800 at 11 percent
            // gives 8800 / 100 = 88, whereas 11 / 100 would give 0.
            column.Width = gr.Width * widthPercent / 100;
            column.HeaderAlignment = TextAlignment.Center;
            gr.Columns.Add(column);
            return column;
        }
    }
}
