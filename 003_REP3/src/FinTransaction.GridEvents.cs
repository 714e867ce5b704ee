/*
 * Runs the transaction-item grid of the form: it decides which cells may be edited from the flags
 * of each row's account code, moves the cursor between the debit, credit and optional columns,
 * checks rows before saving, copies and pastes rows as tab-separated text, and totals the debit
 * and credit amounts. The account code row and center name looked up for a row are kept in that
 * row's FinAccCodeInfo and FinAccCenterInfo cells, so later handlers read them without querying
 * again. BindManager.EditMode gates most handlers, and View mode turns off editing and pasting.
 * Pasting inserts rows straight into the bound DataTable, gives them fractional
 * FinTransactionsDRow order values, rebinds the grid and then recomputes the totals shown in the
 * labels.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using Janus.Windows.GridEX;
using Stimulsoft.Report;

namespace Dalvonor.Treasury.UI
{
    public partial class FinTransaction : System.Windows.Forms.Form
    {
        private void gridRows_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Only in NewRow or Update mode does a double-click on the description column open the
            // modal standard-description picker; in View mode a double-click anywhere acts like
            // the detail button instead.
            if (BindManager.EditMode == EditModeStyle.NewRow || BindManager.EditMode == EditModeStyle.Update)
            {
                if (this.gridRows.CurrentColumn.Key == "FinTransactionsDDesc")
                {
                    FinGeneralStandardDesc frm = new FinGeneralStandardDesc();
                    frm.GSDescType = FinGeneralStandardDesc.FormShowType.TransDetailDesc;
                    frm.ShowDialog();
                    string desc = frm.GSText;
                    // A picker closed with no choice returns an empty or null text, which leaves
                    // the existing description untouched.
                    if (desc != "" && desc != null)
                        this.gridRows.GetRow().Cells["FinTransactionsDDesc"].Value = desc;
                }
            }
            else if (BindManager.EditMode == EditModeStyle.View)
            {
                btnDetail_Click(sender, new EventArgs());
            }
        }

        private void gridRows_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            // Decides whether the cell about to be edited may be edited, and cancels the edit
            // through e.Cancel when the row's account code does not allow it.
            FinAccCodesBFL FinAccCode = new FinAccCodesBFL();
            DataRow FinAccCodeRow = null;
            GridEXRow row = this.gridRows.GetRow(this.gridRows.Row);
            // Fills the FinAccCodeInfo cache from the database only when it is empty and the row
            // already has an account ID; a row with no account ID leaves FinAccCodeRow null, and
            // every account-based rule below is then skipped.
            if (row.Cells["FinAccCodeInfo"].Value == null || row.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (row.Cells["FinAccID"].Value != null && row.Cells["FinAccID"].Value != DBNull.Value)
                {
                    Identity criteria = new Identity(FinAccCodesTableBase.FinAccID);
                    criteria.Columns[0].Value = row.Cells["FinAccID"].Value;
                    FinAccCodeRow = (DataRow)FinAccCode.GetByID(criteria);
                    if (FinAccCodeRow != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = FinAccCodeRow;
                    }
                }
            }

            if (row.Cells["FinAccCodeInfo"].Value != null && row.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                FinAccCodeRow = (DataRow)row.Cells["FinAccCodeInfo"].Value;
                if (row.Cells["AccCenter"].Value != null && row.Cells["AccCenter"].Value != DBNull.Value)
                {
                    // The center name is looked up only when the row has a center and the name has
                    // not been cached yet, so each row queries the center table at most once.
                    if (!(row.Cells["FinAccCenterInfo"].Value != null && row.Cells["FinAccCenterInfo"].Value != DBNull.Value))
                    {
                        FinAccCentersBFL FinAccCenter = new FinAccCentersBFL();
                        Identity criteria = new Identity(FinAccCentersTableBase.FinAccCenterID);
                        criteria.Columns[0].Value = row.Cells["AccCenter"].Value;
                        DataRow FinAccCenterRow = (DataRow)FinAccCenter.GetByID(criteria);
                        if (FinAccCenterRow != null)
                            row.Cells["FinAccCenterInfo"].Value = FinAccCenterRow[FinAccCentersTableBase.FinAccCenterPersianName.ColumnName].ToString();
                    }
                }
            }
            SetEditableCols(FinAccCodeRow, e);
            UpdateMoreInfoBox(row);
            // If the calls above have already cancelled the edit, the column rules below are not
            // applied.
            if (e.Cancel == true)
                return;

            // Debit and credit are mutually exclusive on a row: with a debit of 500, the credit
            // cell cannot be entered. Null or blank cells count as zero, and DBNull also becomes
            // blank through ToString.
            if (e.Column.Key == "TreasuryTempDocItemCreditPrice")
            {
                if ((row.Cells["TreasuryTempDocItemDebitPrice"].Value != null && row.Cells["TreasuryTempDocItemDebitPrice"].Value.ToString().Trim() != "" ? Convert.ToDecimal(row.Cells["TreasuryTempDocItemDebitPrice"].Value) : Decimal.Zero) > Decimal.Zero)
                {
                    e.Cancel = true;
                }
            }

            if (e.Column.Key == "TreasuryTempDocItemDebitPrice")
            {
                if ((row.Cells["TreasuryTempDocItemCreditPrice"].Value != null && row.Cells["TreasuryTempDocItemCreditPrice"].Value.ToString().Trim() != "" ? Convert.ToDecimal(row.Cells["TreasuryTempDocItemCreditPrice"].Value) : Decimal.Zero) > Decimal.Zero)
                {
                    e.Cancel = true;
                }
            }

            if (e.Column.Key == "AccCenter")
            {
                // When the account's center flag is DBNull the center cell stays editable; only an
                // explicit false blocks it.
                if (FinAccCodeRow != null)
                {
                    if (FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] != System.DBNull.Value)
                    {
                        if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]) == false)
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }

            // Document number and date, quantity, and currency price and ID are each editable only
            // when the matching flag of the account code is true.
            if (e.Column.Key == "DocNo" || e.Column.Key == "DocDate")
            {
                if (FinAccCodeRow != null)
                {
                    if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]) == false)
                    {
                        e.Cancel = true;
                    }
                }
            }

            if (e.Column.Key == "DocQty")
            {
                if (FinAccCodeRow != null)
                {
                    if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveQty.ColumnName]) == false)
                    {
                        e.Cancel = true;
                    }
                }
            }

            if (e.Column.Key == "CurrencyPrice" || e.Column.Key == "CurrencyID")
            {
                if (FinAccCodeRow != null)
                {
                    if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]) == false)
                    {
                        e.Cancel = true;
                    }
                }
            }
        }

        private void gridRows_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {
            // Draws account code cells centered. An empty cell keeps the grid's default drawing,
            // because Handled is set only after the custom text is drawn.
            if (e.Column.Key == "FinAccCode")
            {
                if (e.Row.Cells[e.Column].Value != null && e.Row.Cells[e.Column].Value != DBNull.Value)
                {
                    StringFormat sf = new StringFormat();
                    sf.Alignment = StringAlignment.Center;
                    sf.LineAlignment = StringAlignment.Center;
                    string strValue = e.Row.Cells[e.Column].Value.ToString();
                    // Paints the background first so the centered text is not drawn over the old
                    // cell contents.
                    e.PaintBackground();
                    e.Graphics.DrawString(strValue, e.Font, e.ForeBrush, e.Bounds, sf);
                    sf.Dispose();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Moves the cursor past cells that the current row cannot use, so keyboard entry flows
        /// from one meaningful cell to the next.
        /// </summary>
        private void gridRows_CurrentCellChanged(object sender, EventArgs e)
        {
            if (BindManager.EditMode == EditModeStyle.View)
                return;

            if (this.gridRows.CurrentColumn == null)
                return;

            // Runs before the row's FinAccCodeInfo cell is read below.
            LoadCurrentRowFinAccInfo();
            GridEXRow row = this.gridRows.GetRow(this.gridRows.Row);
            DataRow FinAccCodeRow = (DataRow)row.Cells["FinAccCodeInfo"].Value;
            // An account without centers sends the cursor from the center column to the
            // description column.
            if (this.gridRows.CurrentColumn.Key == "AccCenter")
            {
                if (FinAccCodeRow != null && FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] != System.DBNull.Value)
                {
                    if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]) == false)
                    {
                        this.gridRows.CurrentColumn = (GridEXColumn)this.gridRows.Columns.GetColumnInPosition(this.gridRows.Columns.ThisKeyPosition("FinTransactionsDDesc"));
                    }
                }
            }

            // If the row already has a non-zero credit, entering the debit column is redirected to
            // the credit column.
            if (this.gridRows.CurrentColumn.Key == "TreasuryTempDocItemDebitPrice")
            {
                if (row.Cells["TreasuryTempDocItemCreditPrice"].Value != System.DBNull.Value && Convert.ToDouble(row.Cells["TreasuryTempDocItemCreditPrice"].Value) != 0)
                {
                    this.gridRows.CurrentColumn = (GridEXColumn)this.gridRows.Columns.GetColumnInPosition(this.gridRows.Columns.ThisKeyPosition("TreasuryTempDocItemCreditPrice"));
                }
            }

            if (this.gridRows.CurrentColumn.Key == "TreasuryTempDocItemCreditPrice")
            {
                if (FinAccCodeRow != null && row.Cells["TreasuryTempDocItemDebitPrice"].Value != System.DBNull.Value && Convert.ToDouble(row.Cells["TreasuryTempDocItemDebitPrice"].Value) != 0)
                    if (row.Cells["TreasuryTempDocItemDebitPrice"].Value != System.DBNull.Value && Convert.ToDouble(row.Cells["TreasuryTempDocItemDebitPrice"].Value) != 0)
                    {
                        // After a non-zero debit, the cursor skips the credit cell and goes to the
                        // first optional column that both the system settings and the account
                        // allow, in this order: document number, quantity, currency price. If none
                        // applies, it goes to the account code column of the next row.
                        if (App.finAccSysInfo.HaveDocInfo && Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]))
                            this.gridRows.CurrentColumn = (GridEXColumn)this.gridRows.Columns.GetColumnInPosition(this.gridRows.Columns.ThisKeyPosition("DocNo"));
                        else if (App.finAccSysInfo.HaveQtyNoInfo && Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveQty.ColumnName]))
                            this.gridRows.CurrentColumn = (GridEXColumn)this.gridRows.Columns.GetColumnInPosition(this.gridRows.Columns.ThisKeyPosition("DocQty"));
                        else if (App.finAccSysInfo.IsMultiCurrency && Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName]))
                            this.gridRows.CurrentColumn = (GridEXColumn)this.gridRows.Columns.GetColumnInPosition(this.gridRows.Columns.ThisKeyPosition("CurrencyPrice"));
                        else
                        {
                            this.gridRows.CurrentColumn = (GridEXColumn)this.gridRows.Columns.GetColumnInPosition(this.gridRows.Columns.ThisKeyPosition("FinAccCode"));
                            if (this.gridRows.Row < this.gridRows.RowCount)
                                this.gridRows.Row++;
                        }
                    }
            }
        }

        /// <summary>
        /// Outside View mode, a selection change refreshes which of debit and credit is editable;
        /// the extra-information box is cleared in every mode.
        /// </summary>
        private void gridRows_SelectionChanged(object sender, EventArgs e)
        {
            if (BindManager.EditMode != EditModeStyle.View)
                SetDebitCreditEditable();
            this.txtShowMoreInfo.Text = "";
        }

        private void gridRows_CellUpdated(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // A center value of "0" is stored as null, so a zero center counts as no center in the
            // checks that require one.
            if (e.Column.Key == "AccCenter")
                if (this.gridRows.GetRow(this.gridRows.Row).Cells[e.Column].Value.ToString() == "0")
                    this.gridRows.GetRow(this.gridRows.Row).Cells[e.Column].Value = null;
        }
        private void gridRows_CurrentCellChanging(object sender, CurrentCellChangingEventArgs e)
        {
            // ArrowKey is a one-shot flag: it cancels exactly one cell change and is then reset,
            // so the next change goes through.
            if (this.ArrowKey)
            {
                e.Cancel = true;
                this.ArrowKey = false;
            }
        }

        private void gridRows_UpdatingRecord(object sender, CancelEventArgs e)
        {
        }

        private void gridRows_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            // These flags only record that the currency price or currency ID was edited; the code
            // that reads and resets them is elsewhere in the form.
            if (e.Column.Key == "CurrencyPrice")
                this.currencyPriceColChanged = true;
            if (e.Column.Key == "CurrencyID")
                this.currencyIDColChanged = true;
        }
        /// <summary>
        /// Checks only the current row, using the cached account row; a row with no cached account
        /// passes. It warns and returns false at the first failing rule: a center is required but
        /// missing, then a document number is required but missing. Unlike IsValid, the document
        /// rule here does not depend on the system's HaveDocInfo setting.
        /// </summary>
        private bool CurrentRowRequireFieldsIsValid()
        {
            GridEXRow row = this.gridRows.GetRow();
            if (row.Cells["FinAccCodeInfo"].Value != null && row.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                DataRow FinAccCodeRow = (DataRow)row.Cells["FinAccCodeInfo"].Value;
                if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]) == true
                    && (row.Cells["AccCenter"].Value == null || row.Cells["AccCenter"].Value == DBNull.Value))
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل انتخاب شده مرکز پذير ميباشد. لطفا مرکز آنرا مشخص نماييد.", "يادآوري", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            if (row.Cells["FinAccCodeInfo"].Value != null && row.Cells["FinAccCodeInfo"].Value != DBNull.Value)
            {
                DataRow FinAccCodeRow = (DataRow)row.Cells["FinAccCodeInfo"].Value;
                if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]) == true
                    && (row.Cells["DocNo"].Value == null || row.Cells["DocNo"].Value == DBNull.Value)
                    )
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل انتخاب شده مدرک پذير ميباشد. لطفا شماره مدرک آنرا مشخص نماييد.", "يادآوري", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks every record row before saving and stops at the first problem: it shows a
        /// reminder, selects that row and focuses the grid, then returns false. Rows that are not
        /// records, such as the new-record row, are skipped.
        /// </summary>
        private bool IsValid()
        {
            FinAccCodesBFL FinAccCode = new FinAccCodesBFL();
            for (int i = 0; i < this.gridRows.RowCount; i++)
            {
                GridEXRow row = this.gridRows.GetRow(i);
                if (row.RowType != Janus.Windows.GridEX.RowType.Record)
                    continue;

                // A row needs either a debit or a credit value; only null and DBNull count as
                // missing, so an explicit zero passes.
                if ((row.Cells["TreasuryTempDocItemCreditPrice"].Value == null || row.Cells["TreasuryTempDocItemCreditPrice"].Value == DBNull.Value)
                    && (row.Cells["TreasuryTempDocItemDebitPrice"].Value == null || row.Cells["TreasuryTempDocItemDebitPrice"].Value == DBNull.Value))
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("مبلغ بدهکار یا بستانکار مشخص نشده است.", "يادآوري", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.gridRows.Row = i;
                    this.gridRows.Focus();
                    return false;
                }

                // The account is fetched again from the database for each row rather than taken
                // from the FinAccCodeInfo cache, so rows never visited in the editor are checked
                // as well. A row whose account is not found skips the center and document rules.
                Identity criteria = new Identity(FinAccCodesTableBase.FinAccID);
                criteria.Columns[0].Value = row.Cells["FinAccID"].Value;
                DataRow FinAccCodeRow = (DataRow)FinAccCode.GetByID(criteria);
                if (FinAccCodeRow != null)
                {
                    if (FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] != System.DBNull.Value
                        && Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveCenter.ColumnName]) == true
                        && (row.Cells["AccCenter"].Value == null || row.Cells["AccCenter"].Value == DBNull.Value))
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل انتخاب شده مرکز پذير ميباشد. لطفا مرکز آنرا مشخص نماييد.", "يادآوري", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.gridRows.Row = i;
                        this.gridRows.Focus();
                        return false;
                    }

                    // The document number is required only when the system keeps document
                    // information and the account is marked as document-based.
                    if (App.finAccSysInfo.HaveDocInfo)
                        if (Convert.ToBoolean(FinAccCodeRow[FinAccCodesTableBase.FinAccHaveDocument.ColumnName]) == true
                            && (row.Cells["DocNo"].Value == null || row.Cells["DocNo"].Value == DBNull.Value)
                            )
                        {
                            MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل انتخاب شده مدرک پذير ميباشد. لطفا شماره مدرک آنرا مشخص نماييد.", "يادآوري", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            this.gridRows.Row = i;
                            this.gridRows.Focus();
                            return false;
                        }
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the selected rows into the shared dtClipboard table, which has the grid's column
        /// schema, and puts them on the system clipboard as tab-separated text.
        /// </summary>
        private void CopySelectedRowToClipboard()
        {
            dtClipboard = gridRows.GetDataSource().Clone();
            dtClipboard.Clear();

            DataRow dr;
            DataRowView drv;

            foreach (GridEXSelectedItem item in this.gridRows.SelectedItems)
            {
                dr = dtClipboard.NewRow();
                drv = (DataRowView)item.GetRow().DataRow;
                if (drv == null) return;
                dr.ItemArray = drv.Row.ItemArray;
                dtClipboard.Rows.Add(dr);
            }

            CopyToClipboard(dtClipboard);
        }

        /// <summary>
        /// Pastes clipboard rows into the bound table just above the current grid row. Each new row
        /// gets a FinTransactionsDRow order value between those of the rows around it, so the
        /// pasted block sorts into that position.
        /// </summary>
        private void PasteFromClipboard()
        {
            if (BindManager.EditMode == EditModeStyle.View)
                return;
            // The cloned grid schema tells the parser below which type each pasted column must be
            // converted to; a null result means nothing usable was pasted.
            dtClipboard = gridRows.GetDataSource().Clone();

            dtClipboard = PasteFromClipboard(dtClipboard);
            if (dtClipboard == null) return;

            int currRow = this.gridRows.Row;
            DataTable dt = gridRows.GetDataSource();
            DataRow dr;
            double preRow = 0, postRow = 0, currRowDValue = 0;
            int currRealRow = this.gridRows.Row;

            // Grid row indexes skip deleted DataRows, but dt.Rows still holds them, so deleted
            // rows are counted to turn grid indexes into table indexes. Example: with rows A, B
            // (deleted), C, D and the cursor on grid row 2 (D), the previous row maps to table
            // index 2 (C) and the current row to table index 3.
            int preRealRow = currRealRow - 1;
            if (BindManager.EditMode == EditModeStyle.Update)
            {
                // When pasting at the new-record row, preRow is set to -1 as a marker meaning
                // append: order values then count up from the floor of the previous row's value,
                // so after 5.5 the pasted rows get 6, 7 and so on. With no previous row they start
                // at 1.
                if (currRow == 0 && this.gridRows.GetRow(currRow).RowType == Janus.Windows.GridEX.RowType.NewRecord)
                {
                    preRow = -1;
                    currRowDValue = 0;
                }
                else
                {
                    int delRow = 0;
                    if (preRealRow >= 0)
                        for (int i = 0; i < dt.Rows.Count; i++)
                            if (dt.Rows[i].RowState == DataRowState.Deleted)
                                delRow++;
                            else if (i - delRow == preRealRow)
                                break;
                    preRealRow += delRow;

                    for (int i = preRealRow + 1; i < dt.Rows.Count; i++)
                        if (dt.Rows[i].RowState == DataRowState.Deleted)
                            delRow++;
                        else if (i - delRow == currRealRow)
                            break;
                    currRealRow += delRow;

                    if (this.gridRows.GetRow(currRow).RowType == Janus.Windows.GridEX.RowType.NewRecord)
                    {
                        preRow = -1;
                        currRowDValue = Math.Floor(Convert.ToDouble(dt.Rows[preRealRow][FinTransactionRowTableBase.FinTransactionsDRow.ColumnName]));
                    }
                    else if (currRow == 0)
                    {
                        preRow = 0;
                        postRow = Convert.ToDouble(dt.Rows[currRealRow][FinTransactionRowTableBase.FinTransactionsDRow.ColumnName]);
                    }
                    else
                    {
                        preRow = Convert.ToDouble(dt.Rows[preRealRow][FinTransactionRowTableBase.FinTransactionsDRow.ColumnName]);
                        postRow = Convert.ToDouble(dt.Rows[currRealRow][FinTransactionRowTableBase.FinTransactionsDRow.ColumnName]);
                    }
                }
            }

            for (int i = 0; i < dtClipboard.Rows.Count; i++)
            {
                long fid = -1;
                dr = dt.NewRow();

                if (preRow == -1)
                {
                    currRowDValue += 1;
                }
                else
                {
                    // Repeated halving toward postRow keeps the order values rising and below
                    // postRow. Example: between 3 and 4, three pasted rows get 3.5, 3.75 and
                    // 3.875.
                    currRowDValue = (preRow + postRow) / 2;
                    preRow = currRowDValue;
                }

                // Keeps the item ID that the table gives a new row, because assigning ItemArray
                // next overwrites every column with the copied values, including the source row's
                // ID.
                fid = Convert.ToInt64(dr[TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName]);
                dr.ItemArray = dtClipboard.Rows[i].ItemArray;
                dr[TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName] = fid;
                dr[FinTransactionRowTableBase.FinTransactionsDRow.ColumnName] = currRowDValue;
                // A new header has no ID yet, so pasted rows get DBNull for it; otherwise they
                // take the ID of the header being edited.
                if (BindManager.EditMode == EditModeStyle.NewRow)
                    dr[FinTransactionRowTableBase.FinTransactionsHID.ColumnName] = DBNull.Value;
                else
                    dr[FinTransactionRowTableBase.FinTransactionsHID.ColumnName] = BindManager.CurrentRow[FinTransactionsHTableBase.FinTransactionsHID.ColumnName];

                // Pre-incrementing inserts each row right after the one before it, so the pasted
                // rows keep their clipboard order.
                dt.Rows.InsertAt(dr, ++preRealRow);
            }
            gridRows.SetDataSource(dt);
            // Moves the cursor to the row that followed the paste point, or to the new-record row
            // if the paste ended there.
            if (currRow < this.gridRows.RecordCount)
                if (this.gridRows.GetRow(currRow + dtClipboard.Rows.Count).RowType == Janus.Windows.GridEX.RowType.NewRecord)
                    this.gridRows.MoveToNewRecord();
                else
                    this.gridRows.MoveToRowIndex(currRow + dtClipboard.Rows.Count);

            CalculateSumDebitCreditPrice();
        }

        /// <summary>
        /// Parses clipboard text into rows: with a typed template each cell is converted to the
        /// column's type, and with no template every column is text and named col0, col1 and so on.
        /// Empty lines are dropped by the split, and a null result means there was nothing to
        /// parse.
        /// </summary>
        private DataTable PasteFromClipboard(DataTable dataTable)
        {
            //check if the dataformat of the data inside 
            //the clipboard can be handled
            if (!Clipboard.ContainsText())
                return null;

            //retrieve the clipboard data
            string clipboardData = Clipboard.GetText(TextDataFormat.UnicodeText);

            //split it into lines
            string[] rowsInClipboard = clipboardData.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

            if (rowsInClipboard.Length == 0)
                return null;

            //split it into cells according to the formatting of the data
            //that has been inserted in the clipboard
            DataTable newDataTable;
            if (dataTable == null)
            {
                newDataTable = new DataTable("Clipboard");
            }
            else
                newDataTable = dataTable.Clone();


            char[] cellDelimiter = { '\t' };
            int maxColums = 0;
            for (int i = 0; i < rowsInClipboard.Length; i++)
            {
                string[] columnsInRow = rowsInClipboard[i].Split(cellDelimiter);
                if (dataTable == null)
                {
                    //insert values into the datatable and 
                    //add new columns if necessary
                    if (columnsInRow.Length > maxColums)
                    {
                        // Columns are added as wider lines appear. If the first line has 2 cells
                        // and the third has 4, col2 and col3 are added on the third line, and
                        // earlier rows keep nulls there.
                        for (int cellIndex = maxColums; cellIndex < columnsInRow.Length; cellIndex++)
                        {
                            DataColumn newDataColum = new DataColumn(String.Format("col{0}", cellIndex));
                            newDataTable.Columns.Add(newDataColum);
                        }
                        maxColums = columnsInRow.Length;
                    }
                    // Passing true accepts the loaded row at once, so it is not marked as added.
                    newDataTable.LoadDataRow(columnsInRow, true);   //add one row to the datatable
                }
                else
                {
                    DataRow dr = newDataTable.NewRow();
                    for (int j = 0; j < newDataTable.Columns.Count; j++)
                    {
                        // Cells are matched to columns by position. Extra cells are ignored,
                        // missing trailing cells and empty strings keep the column default, and
                        // any cell that cannot be converted drops the whole paste by returning
                        // null.
                        if (j < columnsInRow.Length)
                        {
                            try
                            {
                                if (columnsInRow[j] == string.Empty)
                                    continue;
                                dr[j] = Convert.ChangeType(columnsInRow[j], newDataTable.Columns[j].DataType);
                            }
                            catch (Exception)
                            {

                                return null;
                            }
                        }
                        else
                            break;
                    }
                    newDataTable.Rows.Add(dr);
                }
            }
            return newDataTable;
        }

        /// <summary>
        /// Writes each row as cell texts joined by tabs and ended with CRLF, the layout
        /// PasteFromClipboard splits on. DBNull cells become empty strings, which read back as
        /// column defaults.
        /// </summary>
        private void CopyToClipboard(DataTable dataTable)
        {
            StringBuilder sb = new StringBuilder();
            for (int row = 0; row < dataTable.Rows.Count; row++)
            {
                for (int col = 0; col < dataTable.Columns.Count; col++)
                    sb.Append(String.Format("{0}\t", dataTable.Rows[row][col].ToString()));
                sb.Remove(sb.Length - 1, 1);    //remove last tab
                sb.Append("\r\n");                //add a new line      
            }

            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Sums debit and credit over all grid rows, with blank or null cells counted as zero, and
        /// shows the difference only on the larger side. Example: debit 1000 and credit 700 show a
        /// debit remainder of 300 and an empty credit remainder; equal totals show a zero debit
        /// remainder.
        /// </summary>
        private void CalculateSumDebitCreditPrice()
        {
            decimal DebitPrice = 0;
            decimal CreditPrice = 0;

            for (int i = 0; i < this.gridRows.RowCount; i++)
            {
                DebitPrice += this.gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value != null && this.gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value.ToString().Trim() != "" ? Convert.ToDecimal(this.gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value) : Decimal.Zero;
                CreditPrice += this.gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value != null && this.gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value.ToString().Trim() != "" ? Convert.ToDecimal(this.gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value) : Decimal.Zero;
            }

            lblTotalDebitPrice.Text = DebitPrice.ToString(App.finAccSysInfo.PriceValFormat);
            lblTotalCreditPrice.Text = CreditPrice.ToString(App.finAccSysInfo.PriceValFormat);
            
            if (DebitPrice >= CreditPrice)
            {
                lblRemainderDebit.Text = (DebitPrice - CreditPrice).ToString(App.finAccSysInfo.PriceValFormat);
                lblRemainderCredit.Text = "";
            }
            else
            {
                lblRemainderDebit.Text = "";
                lblRemainderCredit.Text = (CreditPrice - DebitPrice).ToString(App.finAccSysInfo.PriceValFormat);
            }
        }

        /// <summary>
        /// Returns -2 when both totals are zero, 0 when debit equals credit, and -1 otherwise.
        /// Example: debit 500 and credit 500 returns 0, and debit 500 with credit 400 returns -1.
        /// The sums are computed the same way as in CalculateSumDebitCreditPrice.
        /// </summary>
        public int TransactionIsBalance()
        {
            decimal DebitPrice = 0;
            decimal CreditPrice = 0;

            for (int i = 0; i < this.gridRows.RowCount; i++)
            {
                DebitPrice += this.gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value != null && this.gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value.ToString().Trim() != "" ? Convert.ToDecimal(this.gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value) : Decimal.Zero;
                CreditPrice += this.gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value != null && this.gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value.ToString().Trim() != "" ? Convert.ToDecimal(this.gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value) : Decimal.Zero;
            }
            if (CreditPrice == Decimal.Zero && DebitPrice == Decimal.Zero)
                return -2;
            else if (CreditPrice == DebitPrice)
                return 0;
            else
                return -1;
        }
    }
}
