using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MGS.Data;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Utils;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI
{
    // رويدادهاي فرم سند که InitializeComponent و Initialize به آن ها وصل مي کنند
    public partial class FinTransaction : System.Windows.Forms.Form
    {
        private void FinTransaction_Load(object sender, EventArgs e)
        {
            GeneralModules.LoadFormPos(this);

            OrderBy orderBy = new OrderBy(new OrderByItem(TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName, OrderingType.Ascending));
            orderBy.Add(new OrderByItem(TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName, OrderingType.Ascending));
            Initialize(orderBy, Criteria.EqualCriteria(TreasuryTempDocsTableBase.FinPeriodId.ColumnName, App.finAccSysInfo.CurrentFinPeriodID));
            CalculateSumDebitCreditPrice();
        }

        private void FinTransaction_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (BindManager != null && BindManager.EditMode != EditModeStyle.View)
            {
                if (MGS.Infra.UI.Messages.MessageBox.ShowMessage("تغييرات سند ذخيره نشده است. آيا از فرم خارج مي شويد؟", "پيغام",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                BindManager.RejectChanges();
            }
            GeneralModules.SaveFormPos(this);
        }

        /// <summary>
        /// مانده سرفصل رديف جاري: گردش بدهکار و بستانکار سرفصل پيش از اين رديف در دوره جاري
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            if (gridRows.Row < 0 || gridRows.GetRow() == null || gridRows.GetRow().RowType != RowType.Record)
                return;
            if (!LoadCurrentRowFinAccInfo())
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل اين رديف مشخص نشده است.");
                return;
            }

            GridEXRow row = gridRows.GetRow();
            UpdateMoreInfoBox(row);
            DataRow finAcc = (DataRow)row.Cells["FinAccCodeInfo"].Value;
            long transNo;
            long.TryParse(txtTransactionNo.Text, out transNo);
            DataTable sums = new FinTransactionRowBFL().GetTransRowMoreInfo(transNo, row.Position + 1,
                finAcc[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString(), App.finAccSysInfo.CurrentFinPeriodID);

            decimal debit = 0, credit = 0;
            if (sums.Rows.Count > 0)
            {
                if (sums.Rows[0]["SumDebitPriceBeforeThisRow"] != DBNull.Value)
                    debit = Convert.ToDecimal(sums.Rows[0]["SumDebitPriceBeforeThisRow"]);
                if (sums.Rows[0]["SumCreditPriceBeforeThisRow"] != DBNull.Value)
                    credit = Convert.ToDecimal(sums.Rows[0]["SumCreditPriceBeforeThisRow"]);
            }
            string format = App.finAccSysInfo.PriceValFormat;
            decimal remainder = debit - credit;
            txtShowMoreInfo.Text += Environment.NewLine + "گردش بدهکار پيش از اين رديف: " + debit.ToString(format)
                + Environment.NewLine + "گردش بستانکار پيش از اين رديف: " + credit.ToString(format)
                + Environment.NewLine + "مانده: " + Math.Abs(remainder).ToString(format) + (remainder >= 0 ? " بدهکار" : " بستانکار");
        }

        private void ultraNavigator_AfterButtonClick(object sender, ButtonClickEventArgs e)
        {
            CalculateSumDebitCreditPrice();
        }

        private void BindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command != CommandExecTypes.Save)
                return;

            gridRows.UpdateData();
            if (!IsValid())
            {
                e.Cancel = true;
                return;
            }
            int balance = TransactionIsBalance();
            if (balance == -2)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("مبلغي در سند وارد نشده است.");
                e.Cancel = true;
                return;
            }
            if (balance == -1 && MGS.Infra.UI.Messages.MessageBox.ShowMessage("سند تراز نيست. آيا ذخيره شود؟", "پيغام",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }

            // سرفصل هر رديف از کد سرفصل آن
            FinAccCodesBFL finAccCodes = new FinAccCodesBFL();
            DataTable items = gridRows.GetDataSource();
            if (items == null)
                return;
            foreach (DataRow item in items.Rows)
            {
                if (item.RowState == DataRowState.Deleted)
                    continue;
                DataRow finAcc = finAccCodes.GetFinAccInfoByCompleteCode(item[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName].ToString());
                if (finAcc == null)
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("کد سرفصل «" + item[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] + "» در سرفصل ها يافت نشد.");
                    e.Cancel = true;
                    return;
                }
                if (!Equals(item[TreasuryTempDocItemsTableBase.FinAccId.ColumnName], finAcc[FinAccCodesTableBase.FinAccID.ColumnName]))
                    item[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = finAcc[FinAccCodesTableBase.FinAccID.ColumnName];
            }
        }

        private void BindManager_AfterCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command == CommandExecTypes.AddNew)
            {
                if (!AddNewTransQuastion())
                {
                    BindManager.RejectChanges();
                    return;
                }
                if (cmbDocType.SelectedIndex < 0 && cmbDocType.Items.Count > 1)
                    cmbDocType.SelectedIndex = 1;
            }
            CalculateSumDebitCreditPrice();
        }

        private void BindManager_EditModeChanged(object sender, EditModeChangedEventArgs e)
        {
            bool editing = e.EditMode == EditModeStyle.AddNew || e.EditMode == EditModeStyle.Edit;
            btnMoveTrans.Enabled = !editing;
            btnSearchTransaction.Enabled = !editing;
            if (editing)
                SetEditableCols();
            txtShowMoreInfo.Text = "";
        }

        #region Context menu of the rows
        private void menuCutSelectedRows_Click(object sender, EventArgs e)
        {
            CopySelectedRowToClipboard();
            DeleteSelectedRows();
        }

        private void menuCopySelectedRows_Click(object sender, EventArgs e)
        {
            CopySelectedRowToClipboard();
        }

        private void menuPasteRows_Click(object sender, EventArgs e)
        {
            PasteFromClipboard();
        }

        private void menuDeleteSelectedRows_Click(object sender, EventArgs e)
        {
            DeleteSelectedRows();
        }

        private void menuInsertRows_Click(object sender, EventArgs e)
        {
            InsertNewRows();
        }

        private void menuSelectAllRows_Click(object sender, EventArgs e)
        {
            gridRows.SelectedItems.Clear();
            for (int i = 0; i < gridRows.RowCount; i++)
                if (gridRows.GetRow(i).RowType == RowType.Record)
                    gridRows.SelectedItems.Add(i);
        }

        private void menuReIndexRows_Click(object sender, EventArgs e)
        {
            ReBuildRowIndexs(true);
        }
        #endregion
    }
}
