/*
 * Loading builds the grid columns, fetches the unblocked codes sorted by code, binds them and
 * moves to any preset row. Typing then narrows the table's default view, and the grid shows only
 * the matching rows. Enter in the search box or the grid, a double-click, or OK all go through
 * Choose. Choose stores the current record row and closes the dialog with OK. Cancel closes it
 * without touching SelectedRow.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using Janus.Windows.GridEX;
using MGS.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    // Picks an independent (detail) account: the unblocked independent codes, filtered by a part of the code or name.
    public partial class FinAccSelectIndepAcc : Form
    {
        /// <summary>
        /// Loaded once in the Load handler; searching never reloads it and only changes the
        /// RowFilter of its DefaultView.
        /// </summary>
        private DataTable _Codes;
        private DataRow _SelectedRow;

        public FinAccSelectIndepAcc()
        {
            InitializeComponent();
        }

        // The chosen code's row (FinAccIndependentCodes columns); set beforehand, it is the row first selected.
        public DataRow SelectedRow
        {
            get { return _SelectedRow; }
            set { _SelectedRow = value; }
        }

        private void InitGrid()
        {
            UltraGridColumn column = new UltraGridColumn();
            column.Caption = "رديف";
            column.EditType = EditType.RowNo;
            column.Width = 40;
            column.HeaderAlignment = TextAlignment.Center;
            column.Key = "GRIDROW";
            grdCodes.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "کد حساب مستقل";
            column.DataMember = FinAccIndependentCodesTableBase.FinInDepCode.ColumnName;
            column.Key = FinAccIndependentCodesTableBase.FinInDepCode.ColumnName;
            column.Width = 110;
            column.HeaderAlignment = TextAlignment.Center;
            grdCodes.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "نام فارسی";
            column.DataMember = FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
            column.Key = FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
            column.Width = 220;
            column.HeaderAlignment = TextAlignment.Center;
            grdCodes.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "نام لاتین";
            column.DataMember = FinAccIndependentCodesTableBase.FinInDepEnglishName.ColumnName;
            column.Key = FinAccIndependentCodesTableBase.FinInDepEnglishName.ColumnName;
            column.Width = 160;
            column.HeaderAlignment = TextAlignment.Center;
            grdCodes.Columns.Add(column);
        }

        private void FinAccSelectIndepAcc_Load(object sender, EventArgs e)
        {
            InitGrid();
            OrderBy orderBy = new OrderBy();
            orderBy.Add(new OrderByItem(FinAccIndependentCodesTableBase.FinInDepCode.ColumnName, OrderingType.Ascending));
            Criteria criteria = Criteria.EqualCriteria(FinAccIndependentCodesTableBase.FinInDepIsBlock.ColumnName, false);
            _Codes = (DataTable)new FinAccIndependentCodesBFL().GetByCriteria(criteria, orderBy);
            grdCodes.SetDataSource(_Codes);
            // The preset row is matched only by its code value, so it needs just that column; if
            // no loaded row has that code, the grid's own current row stays as it is.
            if (_SelectedRow != null)
                grdCodes.FindThisRow(FinAccIndependentCodesTableBase.FinInDepCode.ColumnName, _SelectedRow[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName]);
            txtSearch.Focus();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Quotes are doubled to fit the filter's string literal, and [, * and % are put in
            // brackets so LIKE reads them as plain characters, e.g. "10%" becomes "10[%]". '['
            // must be replaced first, or the brackets added for * and % would be escaped again.
            string text = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
            // An empty search clears the filter and shows every loaded code. Otherwise "ab"
            // matches codes or Farsi names containing "ab"; the English name is not searched.
            _Codes.DefaultView.RowFilter = text.Length == 0 ? string.Empty : string.Format("{0} LIKE '%{2}%' OR {1} LIKE '%{2}%'",
                FinAccIndependentCodesTableBase.FinInDepCode.ColumnName, FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName, text);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Down hands focus to the grid so the arrow keys walk its rows, and Handled keeps the
            // text box from acting on the key too.
            if (e.KeyCode == Keys.Down)
            {
                grdCodes.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                Choose();
                e.Handled = true;
            }
        }

        private void grdCodes_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            Choose();
        }

        private void grdCodes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Choose();
                e.Handled = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void Choose()
        {
            GridEXRow row = grdCodes.GetRow();
            // With no current row, or a row that is not a data record (such as a group header),
            // there is nothing to take.
            DataRowView code = row == null || row.RowType != RowType.Record ? null : row.DataRow as DataRowView;
            // The dialog stays open and SelectedRow keeps its earlier value.
            if (code == null)
                return;
            _SelectedRow = code.Row;
            // Setting DialogResult on a modal form closes it, so the caller reads SelectedRow
            // after ShowDialog returns OK.
            DialogResult = DialogResult.OK;
        }
    }
}
