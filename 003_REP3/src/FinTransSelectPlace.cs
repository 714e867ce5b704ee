/*
 * Lists the transactions of one day in the current financial period and returns where a new one
 * should go: before the selected transaction, or after the day's last one. The caller sets
 * selectedDate before showing the dialog and reads insertBeforeTransID after an OK result.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// اسناد يک روز را نشان مي دهد تا جاي سند در آن روز انتخاب شود: پيش از سند انتخاب شده، يا پس از آخرين سند روز
    /// </summary>
    public partial class FinTransSelectPlace : Form
    {
        public DateTime selectedDate = DateTime.Today;
        /// <summary>
        /// -1 means after the day's last transaction. Any other value is the header ID of the
        /// transaction to insert before.
        /// </summary>
        public long insertBeforeTransID = -1;

        public FinTransSelectPlace()
        {
            InitializeComponent();
        }

        private void FinTransSelectPlace_Load(object sender, EventArgs e)
        {
            lblDate.Text = "اسناد تاريخ " + MGS.Infra.Common.Utils.DateHelper.ToShortDateString(selectedDate);
            // The range runs from midnight up to, but not including, the next midnight, so it
            // catches every time on that day.
            Criteria criteria = Criteria.AndCriteria(
                Criteria.EqualCriteria(FinTransactionsHTableBase.FinPeriodID.ColumnName, App.finAccSysInfo.CurrentFinPeriodID),
                Criteria.AndCriteria(
                    Criteria.GreaterThanOrEqualCriteria(FinTransactionsHTableBase.FinTransactionsDate.ColumnName, selectedDate.Date),
                    Criteria.LessThanCriteria(FinTransactionsHTableBase.FinTransactionsDate.ColumnName, selectedDate.Date.AddDays(1))));
            OrderBy orderBy = new OrderBy(new OrderByItem(FinTransactionsHTableBase.FinTransactionsNo.ColumnName, OrderingType.Ascending));
            DataTable trans = (DataTable)new FinTransactionsHBFL().GetByCriteria(criteria, orderBy);

            // Without generated columns, only the number and title columns show, each bound by
            // column name.
            gridTrans.AutoGenerateColumns = false;
            colTransNo.DataPropertyName = FinTransactionsHTableBase.FinTransactionsNo.ColumnName;
            colTransTitle.DataPropertyName = FinTransactionsHTableBase.FinTransactionsHTitle.ColumnName;
            gridTrans.DataSource = trans;
            // Nothing is preselected, so OK without a click returns -1.
            gridTrans.ClearSelection();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataRowView selected = gridTrans.SelectedRows.Count == 0 ? null : gridTrans.SelectedRows[0].DataBoundItem as DataRowView;
            insertBeforeTransID = selected == null ? -1 : Convert.ToInt64(selected[FinTransactionsHTableBase.FinTransactionsHID.ColumnName]);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnLastOfDay_Click(object sender, EventArgs e)
        {
            insertBeforeTransID = -1;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void gridTrans_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header row (index -1) is ignored.
            if (e.RowIndex >= 0)
                btnOK_Click(sender, e);
        }
    }
}
