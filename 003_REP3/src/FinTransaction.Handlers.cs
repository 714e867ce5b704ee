/*
 * Handles the events of the voucher form. On load it lists the documents of the current financial
 * period and rebuilds the row grid with detail columns. The account-code cell is edited through a
 * masked control that checks the chosen account. The Save command is checked for validity, balance
 * and per-row rules before it runs. Closing asks before dropping unsaved edits. The handlers share
 * gridRows, BindManager and the settings in App.finAccSysInfo. On load, Initialize runs first,
 * then InitDetailColumns, then the totals.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using MGS.Data;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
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

            // Documents are ordered by date, and documents with the same date by their ID, so the
            // order is stable.
            OrderBy orderBy = new OrderBy(new OrderByItem(TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName, OrderingType.Ascending));
            orderBy.Add(new OrderByItem(TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName, OrderingType.Ascending));
            // Only documents whose FinPeriodId equals the current financial period are loaded.
            Initialize(orderBy, Criteria.EqualCriteria(TreasuryTempDocsTableBase.FinPeriodId.ColumnName, App.finAccSysInfo.CurrentFinPeriodID));
            InitDetailColumns();
            // The totals are computed last, once the documents and the grid columns are in place.
            CalculateSumDebitCreditPrice();
        }

        /// <summary>
        /// ستون هاي مرکز، شماره و تاريخ مدرک، مقدار، مبلغ ارزي و ارز سرفصل (هر کدام که سيستم نگه مي دارد) کنار ستون هاي سند
        /// مي آيند: مرکز پيش از شرح رديف و بقيه پس از مبالغ
        /// </summary>
        private void InitDetailColumns()
        {
            // Every column after FinAccCode is taken out in order, the center column is added, and
            // the removed columns are put back after it. For example, with FinAccCode at position
            // 2 and three columns after it, position 3 is removed three times, AccCenter lands at
            // 3 and the three return at 4 to 6.
            int codePosition = gridRows.Columns.ThisKeyPosition("FinAccCode");
            gridRows.BeginInit();
            List<UltraGridColumn> amounts = new List<UltraGridColumn>();
            while (gridRows.Columns.Count > codePosition + 1)
            {
                amounts.Add(gridRows.Columns.GetColumnInPosition(codePosition + 1));
                gridRows.Columns.RemoveAt(codePosition + 1);
            }
            // Each detail column is always added and bound to its field; the system setting only
            // decides whether it is visible.
            AddDetailColumn("AccCenter", "مرکز", "FinAccCenterID", EditType.Combo, 10, App.finAccSysInfo.HaveCenter,
                new FinAccCentersBFL(), FinAccCentersTableBase.FinAccCenterID.ColumnName, FinAccCentersTableBase.FinAccCenterPersianName.ColumnName);
            foreach (UltraGridColumn column in amounts)
                gridRows.Columns.Add(column);
            AddDetailColumn("DocNo", "شماره مدرک", TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName, EditType.TextBox, 10,
                App.finAccSysInfo.HaveDocInfo, null, null, null);
            AddDetailColumn("DocDate", "تاريخ مدرک", TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName, EditType.Date, 10,
                App.finAccSysInfo.HaveDocInfo, null, null, null);
            AddDetailColumn("DocQty", "مقدار", "FinTransactionsDQty", EditType.Numeric, 8, App.finAccSysInfo.HaveQtyNoInfo, null, null, null);
            // The currency amount uses the system's currency format instead of the default number
            // format.
            AddDetailColumn("CurrencyPrice", "مبلغ ارزي", "FinTransactionsDCurrencyPrice", EditType.Numeric, 10, App.finAccSysInfo.IsMultiCurrency,
                null, null, null).FormatString = App.finAccSysInfo.CurrencyFormat;
            // This column is read-only, and its lookup shows the currency's Persian name for the
            // stored ID.
            AddDetailColumn("CurrencyID", "ارز", GeneralCurrencyInfoTableBase.CurrencyID.ColumnName, EditType.NoEdit, 8, App.finAccSysInfo.IsMultiCurrency,
                new GeneralCurrencyInfoBFL(), GeneralCurrencyInfoTableBase.CurrencyID.ColumnName, GeneralCurrencyInfoTableBase.CurrencyPersianName.ColumnName);
            gridRows.EndInit();
        }

        /// <summary>
        /// Builds one grid column and appends it at the end of gridRows. When lookup is null the
        /// column is a plain field with no lookup. The column is returned so the caller can set
        /// more properties.
        /// </summary>
        private UltraGridColumn AddDetailColumn(string key, string caption, string dataMember, EditType editType, int widthPercent, bool visible,
            MGS.Infra.Tiers.Interfaces.IBusinessFacadeLayerBase lookup, string lookupValue, string lookupText)
        {
            UltraGridColumn column = new UltraGridColumn();
            column.Key = key;
            column.Caption = caption;
            column.DataMember = dataMember;
            column.EditType = editType;
            // The width is a share of the grid's current width in whole-number arithmetic. For
            // example, 905 * 8 = 7240, and 7240 / 100 = 72 after truncation.
            column.Width = gridRows.Width * widthPercent / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.Visible = visible;
            column.Selectable = true;
            column.LookupValueDataMember = lookupValue;
            column.LookupTextDataMember = lookupText;
            gridRows.Columns.Add(column);
            column.Service = lookup;
            return column;
        }

        /// <summary>
        /// Only the FinAccCode cell gets the masked account editor; every other column keeps its
        /// standard editor.
        /// </summary>
        private void gridRows_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            if (e.Column.Key != "FinAccCode")
                return;
            Controls.FinAccCodeMask finAccCodeMask = new Controls.FinAccCodeMask();
            finAccCodeMask.Width = e.Column.Width;
            // A non-zero EditChar is the key that started the edit, so it seeds the text.
            // Otherwise the stored code is shown with its mask.
            if (e.EditChar != 0)
                finAccCodeMask.TextWithOutMask = e.EditChar.ToString();
            else if (e.Value != null && e.Value != DBNull.Value)
                finAccCodeMask.TextWithMask = e.Value.ToString();
            e.EditControl = finAccCodeMask;
        }

        /// <summary>
        /// سرفصل کد وارد شده: بايد در آخرين سطح و فعال باشد؛ ويژگي هاي آن ستون هاي قابل ويرايش رديف را تعيين مي کنند
        /// </summary>
        private void gridRows_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            if (e.Column.Key != "FinAccCode")
                return;
            Controls.FinAccCodeMask finAccCodeMask = (Controls.FinAccCodeMask)e.EditControl;
            // Separator dashes are trimmed from both ends, so a mask left as only dashes counts as
            // empty. An empty code clears the cell to DBNull.
            string code = finAccCodeMask.TextWithMask.Trim('-');
            if (code == "")
            {
                e.Value = DBNull.Value;
                return;
            }
            // The account row comes from the item the mask control resolved, not from a new lookup
            // here.
            DataRow finAcc = finAccCodeMask.FinAccItem == null ? null : finAccCodeMask.FinAccItem.FinAccDataRow;
            string refusal = null;
            // The checks run in order (not defined, not last level, blocked), and only the first
            // failure is reported.
            if (finAcc == null)
                refusal = "سرفصل با کد " + code + " تعريف نشده است.";
            else if (!new FinAccCodesBFL().IsLastLevel(Convert.ToInt64(finAcc[FinAccCodesTableBase.FinAccID.ColumnName])))
                refusal = "سرفصل انتخاب شده تا آخرين سطح نميباشد.";
            else if (Convert.ToBoolean(finAcc[FinAccCodesTableBase.FinAccIsBlock.ColumnName]))
                refusal = "سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.";
            if (refusal != null)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(refusal);
                // Cancelling the update rejects the typed code.
                e.CancelUpdate = true;
                return;
            }
            // The whole account row is kept in FinAccCodeInfo; btnDetail_Click reads it back from
            // there.
            e.Row.Cells["FinAccCodeInfo"].Value = finAcc;
            e.Row.Cells["FinAccID"].Value = finAcc[FinAccCodesTableBase.FinAccID.ColumnName];
            // The cell receives the account's complete code from the account row rather than the
            // text as typed.
            e.Value = finAcc[FinAccCodesTableBase.FinAccCompleteCode.ColumnName];
            SetEditableCols(e.Value.ToString());
        }

        private void FinTransaction_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only while a record is being added or edited. Its default button
            // is No, and answering No keeps the form open.
            if (BindManager != null && BindManager.EditMode != EditModeStyle.View)
            {
                if (MGS.Infra.UI.Messages.MessageBox.ShowMessage("تغييرات سند ذخيره نشده است. آيا از فرم خارج مي شويد؟", "پيغام",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
                // After Yes, pending edits are discarded before the form closes. The form position
                // is saved only when the close goes ahead.
                BindManager.RejectChanges();
            }
            GeneralModules.SaveFormPos(this);
        }

        /// <summary>
        /// مانده سرفصل رديف جاري: گردش بدهکار و بستانکار سرفصل پيش از اين رديف در دوره جاري
        /// </summary>
        private void btnDetail_Click(object sender, EventArgs e)
        {
            // The button does nothing unless the current row is a data record, not a group or
            // total row.
            if (gridRows.Row < 0 || gridRows.GetRow() == null || gridRows.GetRow().RowType != RowType.Record)
                return;
            // The FinAccCodeInfo cell is cast to a DataRow below, so the row must have an account
            // first.
            if (!LoadCurrentRowFinAccInfo())
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل اين رديف مشخص نشده است.");
                return;
            }

            GridEXRow row = gridRows.GetRow();
            // The balance lines are appended to whatever UpdateMoreInfoBox wrote.
            UpdateMoreInfoBox(row);
            DataRow finAcc = (DataRow)row.Cells["FinAccCodeInfo"].Value;
            long transNo;
            // A transaction number that cannot be parsed becomes 0.
            long.TryParse(txtTransactionNo.Text, out transNo);
            // row.Position is zero-based, so adding 1 gives the row number that the sums stop
            // before.
            DataTable sums = new FinTransactionRowBFL().GetTransRowMoreInfo(transNo, row.Position + 1,
                finAcc[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString(), App.finAccSysInfo.CurrentFinPeriodID);

            // A missing result row or a DBNull sum counts as zero.
            decimal debit = 0, credit = 0;
            if (sums.Rows.Count > 0)
            {
                if (sums.Rows[0]["SumDebitPriceBeforeThisRow"] != DBNull.Value)
                    debit = Convert.ToDecimal(sums.Rows[0]["SumDebitPriceBeforeThisRow"]);
                if (sums.Rows[0]["SumCreditPriceBeforeThisRow"] != DBNull.Value)
                    credit = Convert.ToDecimal(sums.Rows[0]["SumCreditPriceBeforeThisRow"]);
            }
            string format = App.finAccSysInfo.PriceValFormat;
            // The sign picks the label and the absolute value is shown. For example, debit 1500
            // and credit 2000 give -500, shown as 500 credit; a zero remainder is labelled debit.
            decimal remainder = debit - credit;
            txtShowMoreInfo.Text += Environment.NewLine + "گردش بدهکار پيش از اين رديف: " + debit.ToString(format)
                + Environment.NewLine + "گردش بستانکار پيش از اين رديف: " + credit.ToString(format)
                + Environment.NewLine + "مانده: " + Math.Abs(remainder).ToString(format) + (remainder >= 0 ? " بدهکار" : " بستانکار");
        }

        private void ultraNavigator_AfterButtonClick(object sender, ButtonClickEventArgs e)
        {
            // The totals are recomputed after every navigator button, since moving between records
            // changes the document shown.
            CalculateSumDebitCreditPrice();
        }

        private void BindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
            // Only the Save command is checked; every other command passes through unchanged.
            if (e.Command != CommandExecTypes.Save)
                return;

            // Commits the cell being edited to the data source, so the checks see its value.
            gridRows.UpdateData();
            if (!IsValid())
            {
                e.Cancel = true;
                return;
            }
            // The result -2 means no amount was entered and -1 means the voucher is unbalanced;
            // any other value lets the save continue.
            int balance = TransactionIsBalance();
            if (balance == -2)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("مبلغي در سند وارد نشده است.");
                e.Cancel = true;
                return;
            }
            if (balance == -1)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("سند تراز نيست. جمع بدهکار و بستانکار سند بايد برابر باشد.");
                e.Cancel = true;
                return;
            }

            // سرفصل هر رديف از کد سرفصل آن؛ هر رديف يا بدهکار است يا بستانکار، و مرکز فقط براي سرفصل مرکز پذير
            FinAccCodesBFL finAccCodes = new FinAccCodesBFL();
            DataTable items = gridRows.GetDataSource();
            // Without a data source the per-row checks are skipped and the save goes ahead.
            if (items == null)
                return;
            int rowNo = 0;
            foreach (DataRow item in items.Rows)
            {
                // a row left empty is dropped when the voucher is saved
                if (item.RowState == DataRowState.Deleted || item[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName].ToString().Trim() == ""
                    && Amount(item[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName]) == 0
                    && Amount(item[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName]) == 0)
                    continue;
                // rowNo counts only checked rows, so the number in a message can differ from the
                // grid position when skipped rows come before it.
                rowNo++;
                DataRow finAcc = finAccCodes.GetFinAccInfoByCompleteCode(item[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName].ToString());
                string refusal = null;
                // The order is: account found, then not both debit and credit, then center
                // allowed. A center is accepted only when FinAccHaveCenter is a true boolean, so
                // DBNull counts as no center.
                if (finAcc == null)
                    refusal = "کد سرفصل «" + item[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] + "» در سرفصل ها يافت نشد.";
                else if (Amount(item[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName]) > 0
                    && Amount(item[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName]) > 0)
                    refusal = "رديف " + rowNo + " هم مبلغ بدهکار دارد و هم مبلغ بستانکار. هر رديف فقط بدهکار يا بستانکار است.";
                else if (item.Table.Columns.Contains("FinAccCenterID") && item["FinAccCenterID"] != DBNull.Value
                    && !(finAcc[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] is bool && (bool)finAcc[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]))
                    refusal = "سرفصل رديف " + rowNo + " مرکز پذير نيست. مرکز اين رديف را حذف نماييد.";
                // The first refused row stops the save; later rows are not checked.
                if (refusal != null)
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage(refusal);
                    e.Cancel = true;
                    return;
                }
                // The stored account ID is brought in line with the account found by code, and
                // written only when the two differ.
                if (!Equals(item[TreasuryTempDocItemsTableBase.FinAccId.ColumnName], finAcc[FinAccCodesTableBase.FinAccID.ColumnName]))
                    item[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = finAcc[FinAccCodesTableBase.FinAccID.ColumnName];
            }
        }

        private static decimal Amount(object value)
        {
            // Null and DBNull both count as a zero amount.
            return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        private void BindManager_AfterCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command == CommandExecTypes.AddNew)
            {
                // If the new-document question is declined, the new record is discarded and the
                // totals are not recomputed.
                if (!AddNewTransQuastion())
                {
                    BindManager.RejectChanges();
                    return;
                }
                // When no document type, or the first entry, is selected and at least two entries
                // exist, the second entry is chosen.
                if (cmbDocType.SelectedIndex <= 0 && cmbDocType.Items.Count > 1)
                    cmbDocType.SelectedIndex = 1;
            }
            CalculateSumDebitCreditPrice();
        }

        private void BindManager_EditModeChanged(object sender, EditModeChangedEventArgs e)
        {
            // Moving or searching documents is disabled while a record is being added or edited.
            // The info box is cleared on every mode change.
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
            // The rows are copied before they are deleted, so the clipboard holds them afterwards.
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
            // The selection is cleared first, then every data record is selected; group and total
            // rows are left out.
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
