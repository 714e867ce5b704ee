/*
 * Lays out the columns of the document-items grid and handles editing of the account-code column
 * in both the payment grid and the document-items grid. Each grid row caches the selected
 * account's DataRow in the unbound "FinAccCodeInfo" cell. InitCustomEdit fills a FinAccCodeMask
 * editor from that cache or from the cell text. EndCustomEdit validates the chosen account, writes
 * its id and complete code back, and refreshes the cache through SetEditableCols. EditingCell and
 * CellEdited rebuild the cache from the row's FinAccId when it is empty, and the F5 handler shared
 * by both editors copies the code from the row above.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Data;

namespace Dalvonor.Treasury.UI
{
    partial class frmReceive
    {
        /// <summary>
        /// Adds the docs grid's columns in display order: a row-number column, hidden id columns,
        /// the operation-type lookup, the hidden account cache and id, the editable account code, a
        /// description, debit and credit amounts, and an optional reference number and date. Every
        /// column instance is new, so calling this twice would add a second full set of columns.
        /// </summary>
        private void InitGridDocs()
        {
            // One variable is reused for every column; each block assigns it a fresh instance
            // before setting its properties and adding it to the grid.
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn colCommonCol;

            //-------------- رديف -----------
            colCommonCol = new UltraGridColumn();
            colCommonCol.Caption = "رديف";
            // Visible widths are percentages of gridPayment's width, not gridDocs', using integer
            // arithmetic evaluated left to right: a 1000-pixel grid gives 1000 * 6 = 6000, then
            // 6000 / 100 = 60 pixels. The percentages of the visible columns add up to 6 + 12 + 25
            // + 20 * 6 = 163, so the columns together are wider than that grid.
            colCommonCol.Width = gridPayment.Width * 6 / 100;
            colCommonCol.EditType = EditType.NoEdit;
            // Has no DataMember and cannot be edited; its cells are owner drawn, so whatever
            // appears in them comes from the grid's draw handling rather than from data.
            colCommonCol.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryTempDocItemID ---------------
            colCommonCol = new UltraGridColumn();
            // Hidden, zero-width key columns stay bound so that the row ids move with the data
            // without the user seeing or editing them.
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
            colCommonCol.Caption = "شناسه";
            colCommonCol.Width = 0;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Visible = false;
            colCommonCol.Required = true;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryTempDocID ---------------
            colCommonCol = new UltraGridColumn();
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName;
            colCommonCol.Caption = "شناسه هدر";
            colCommonCol.Width = 0;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Visible = false;
            colCommonCol.Required = false;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryPaymentId ---------------
            colCommonCol = new UltraGridColumn();
            // Payment id binding; like the header id above it is hidden and not required.
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName;
            colCommonCol.Caption = "شناسه هدر";
            colCommonCol.Width = 0;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Visible = false;
            colCommonCol.Required = false;
            gridDocs.Columns.Add(colCommonCol);

            //-------------- نوع سند -----------
            colCommonCol = new UltraGridColumn();
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName;
            colCommonCol.Caption = "نوع سند";
            colCommonCol.Width = gridPayment.Width * 12 / 100;
            colCommonCol.Required = true;
            // A combo editor whose stored value and shown code both come from GeneralCode, while
            // the list shows GeneralName; the bound value is therefore the general code.
            colCommonCol.EditType = EditType.ComboBox;
            colCommonCol.LookupViewType = LookupViewTypes.Column;
            colCommonCol.Selectable = false;
            colCommonCol.LookupCodeDataMember = GeneralTableTableBase.GeneralCode.ColumnName;
            colCommonCol.LookupTextDataMember = GeneralTableTableBase.GeneralName.ColumnName;
            colCommonCol.LookupValueDataMember = GeneralTableTableBase.GeneralCode.ColumnName;

            // The combo's lookup source is limited to general-table entries whose GeneralType
            // equals the treasury operation-type enum value, so only those codes can be picked.
            GeneralTableBFL generalTableBFL = new GeneralTableBFL();
            generalTableBFL.Criteria = MGS.Data.Criteria.EqualCriteria(
                GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryOprationType);
            colCommonCol.Service = generalTableBFL;

            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridDocs.Columns.Add(colCommonCol);


            //-------------- اطلاعات سرفصل -----------
            colCommonCol = new UltraGridColumn();
            // Unbound hidden column keyed "FinAccCodeInfo"; the edit handlers below store the
            // selected account's DataRow here as a per-row cache, and a null or DBNull value means
            // nothing is cached yet.
            colCommonCol.Caption = "اطلاعات سرفصل";
            colCommonCol.Width = 0;
            colCommonCol.Visible = false;
            colCommonCol.Key = "FinAccCodeInfo";
            gridDocs.Columns.Add(colCommonCol);

            //---------------FinAccid ---------------
            colCommonCol = new UltraGridColumn();
            // Hidden bound account id; EndCustomEdit writes it from the chosen account, or sets it
            // to DBNull when no account is resolved.
            colCommonCol.Caption = "ID سرفصل";
            colCommonCol.Width = 0;
            colCommonCol.Visible = false;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.FinAccId.ColumnName;
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.FinAccId.ColumnName;
            gridDocs.Columns.Add(colCommonCol);

            //-------------- کد سرفصل -----------
            colCommonCol = new UltraGridColumn();
            // Custom edit type means the grid raises gridDocs_InitCustomEdit and
            // gridDocs_EndCustomEdit, which supply and read a FinAccCodeMask editor instead of a
            // plain text box.
            colCommonCol.EditType = EditType.Custom;
            colCommonCol.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            colCommonCol.LookupTextDataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName;
            colCommonCol.Caption = "کد سرفصل";
            colCommonCol.Width = gridPayment.Width * 25 / 100;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // The mask is built for the full number of account levels, so a complete code for the
            // deepest level fits the input.
            colCommonCol.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            colCommonCol.Key = TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName;
            colCommonCol.Required = true;
            gridDocs.Columns.Add(colCommonCol);

            //-------------- موضوع سند -----------
            colCommonCol = new UltraGridColumn();
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName;
            colCommonCol.Caption = "موضوع سند";
            colCommonCol.Width = gridPayment.Width * 20 / 100;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Required = true;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryTempDocItemDebitPrice ---------------
            colCommonCol = new UltraGridColumn();
            // Debit and credit are both required and edited as decimal integers; they are
            // displayed through IFormattable with the system price format.
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName;
            colCommonCol.Caption = "مبلغ بدهکار";
            colCommonCol.Width = gridPayment.Width * 20 / 100;
            colCommonCol.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
            colCommonCol.FormatString = App.finAccSysInfo.PriceValFormat;
            colCommonCol.EditType = EditType.DecimalInteger;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Required = true;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryTempDocItemCreditPrice ---------------
            colCommonCol = new UltraGridColumn();
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName;
            colCommonCol.Caption = "مبلغ بستانکار";
            colCommonCol.Width = gridPayment.Width * 20 / 100;
            colCommonCol.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
            colCommonCol.FormatString = App.finAccSysInfo.PriceValFormat;
            colCommonCol.EditType = EditType.DecimalInteger;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Required = true;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryTempDocItemAtfNo ---------------
            colCommonCol = new UltraGridColumn();
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName;
            colCommonCol.Caption = "شماره مدرک";
            colCommonCol.Width = gridPayment.Width * 20 / 100;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Required = false;
            gridDocs.Columns.Add(colCommonCol);

            //------------- TreasuryTempDocItemAtfDate ---------------
            colCommonCol = new UltraGridColumn();
            // Reference date uses the Persian calendar editor; both reference fields may be left
            // empty.
            colCommonCol.EditType = EditType.PersianCalendar;
            colCommonCol.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName;
            colCommonCol.Key = TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName;
            colCommonCol.Caption = "تاریخ مدرک";
            colCommonCol.Width = gridPayment.Width * 20 / 100;
            colCommonCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colCommonCol.Required = false;
            gridDocs.Columns.Add(colCommonCol);

        }

        /// <summary>
        /// Looks up the account by its complete code and caches the returned row in the current
        /// row's "FinAccCodeInfo" cell of the given grid. EndCustomEdit calls it after writing the
        /// complete code, so the cache ends up holding the row fetched for that code.
        /// </summary>
        private void SetEditableCols(string strCompleteCode, MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grid)
        {

            // A negative Row means there is no current row to write to, so nothing is looked up.
            if (grid.Row < 0)
                return;

            FinAccCodesBFL finAccCodeBFL = new FinAccCodesBFL();
            DataRow dataRow = null;
            // Get current row
            Janus.Windows.GridEX.GridEXRow row = grid.GetRow(grid.Row);

            // One service call per invocation, with no local reuse of an earlier result.
            dataRow = finAccCodeBFL.GetFinAccInfoByCompleteCode(strCompleteCode);
            // When the code matches no account the existing cache is left unchanged rather than
            // cleared.
            if (dataRow != null)
            {
                row.Cells["FinAccCodeInfo"].Value = dataRow;
            }
           
        }

        /// <summary>
        /// KeyDown handler attached to every FinAccCodeMask editor in both grids. F5 copies the
        /// previous row's value in the same column into the editor, so a code repeated over several
        /// rows needs no retyping. All other keys are ignored.
        /// </summary>
        void finMask_KeyDown(object sender, KeyEventArgs e)
        {
            int colIndex;
            switch (e.KeyCode)
            {
                case Keys.F5:
                    {
                        // Column index of the payment grid's current column; it is used only in
                        // the payment branch, since the docs branch reads its own current column.
                        colIndex = gridPayment.CurrentColumn.Index;

                        // The copy needs the binding manager to be adding or editing and the
                        // current row to be past the first, because the first row has no row above
                        // it. For example, with the current row at 3, row 2's cell is copied.
                        if ((gridBindManager.EditMode == EditModeStyle.Adding ||
                            gridBindManager.EditMode == EditModeStyle.Editing) &&
                            gridPayment.GetRow().Position > 0)
                        {
                            if (gridPayment.Row > 0)
                            {
                                // The value is pushed through TextWithMask, so the editor formats
                                // it with the account mask.
                                object val = gridPayment.GetRow(gridPayment.Row - 1).Cells[colIndex].Value;
                                ((Dalvonor.Treasury.UI.Controls.FinAccCodeMask)sender).TextWithMask = val.ToString();
                            }
                        }
                        // Checked independently of the payment branch above. If both grids
                        // qualify, this assignment comes last and is the value that stays in the
                        // editor.
                        if ((gridBindManagerDocs.EditMode == EditModeStyle.Adding ||
                            gridBindManagerDocs.EditMode == EditModeStyle.Editing) &&
                            gridDocs.GetRow().Position > 0)
                        {
                            if (gridDocs.Row > 0)
                            {
                                object val = gridDocs.GetRow(gridDocs.Row - 1).Cells[gridDocs.CurrentColumn.Index].Value;
                                ((Dalvonor.Treasury.UI.Controls.FinAccCodeMask)sender).TextWithMask = val.ToString();
                            }
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Supplies the editor for the payment grid's account-code column. It wires the F5 handler
        /// and seeds the editor from the cached account row when one exists, otherwise from the
        /// cell text. It then sets the starting text from the key that opened the edit, or from the
        /// cell value.
        /// </summary>
        private void gridPayment_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            // Only the complete-code column gets the custom editor; other columns keep the grid's
            // built-in editing.
            if (e.Column.Key == TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName)
            {
                // Create an edit control that will be displayed later.
                Controls.FinAccCodeMask fm = new Controls.FinAccCodeMask();
                // Search for the last level is switched off, so only the last-level check in
                // EndCustomEdit enforces that rule.
                fm.HasLastLevelSearchOption = false;
                // A new editor is made for each edit, and each one gets its own KeyDown
                // subscription.
                fm.KeyDown += new KeyEventHandler(finMask_KeyDown);
                // Init the column width of FinAccCodeMask, to have to nice visual effect.
                fm.Width = e.Column.Width;
                //اگه رديف جديد اضافه شده باشه
                if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    Janus.Windows.GridEX.GridEXRow curRow = e.Row;
                    // An empty cache (null or DBNull) means no account row is known for this row,
                    // so only the displayed code text can seed the editor.
                    if (curRow.Cells["FinAccCodeInfo"].Value == null ||
                        curRow.Cells["FinAccCodeInfo"].Value == DBNull.Value)
                    {
                        fm.TextWithMask = e.Value.ToString();
                    }
                    else
                    {
                        // With a cached row the editor receives the whole account record, which
                        // EndCustomEdit later reads through FinAccItem. Every path of the block
                        // below assigns the editor's text again.
                        fm.FinAccItem.FinAccDataRow = (DataRow)curRow.Cells["FinAccCodeInfo"].Value;
                    }
                }

                // When user clicks on the cell directly to edit the value, we have to pass the user's first 
                // key stroke (pressed while the cell is displaying its static value).
                if (e.EditChar != 0)
                {
                    // In order to reduce the # of kye strokes:
                    // Pass the pressed character to the masked edit box.
                    fm.TextWithOutMask = e.EditChar.ToString();
                    // Send the cursor to the next editable location of the masked edit box.
                    // (optional)
                    System.Windows.Forms.SendKeys.Send("{RIGHT}");
                }
                else
                {
                    // Opened without a typed character, for example by mouse or F2: a null cell
                    // gives empty text, and any other value, including DBNull whose ToString is
                    // empty, is shown through the mask.
                    if (e.Value == null)
                    {
                        fm.TextWithOutMask = ""; ;
                    }
                    else
                    {
                        // Convert the value of the cell to a masked string.
                        fm.TextWithMask = e.Value.ToString();
                    }
                }

                // Order the grid to use this masked edit box while being in edit mode.
                e.EditControl = fm;
            }
        }

        /// <summary>
        /// Reads the editor back when editing of the payment grid's account-code column ends. If
        /// the editor resolved an account, it checks that the account is last-level and not
        /// blocked, then stores the row in the cache, sets FinAccId and the complete code, and
        /// refreshes the cache by code. If no account was resolved, it clears FinAccId and the cell
        /// text.
        /// </summary>
        private void gridPayment_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            if (e.Column.Key == TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName)
            {
                Controls.FinAccCodeMask fm = (Dalvonor.Treasury.UI.Controls.FinAccCodeMask)e.EditControl;
                // An account counts as chosen only when the editor exposes both an item and its
                // DataRow; typed text that matched no account falls to the else branch.
                if (fm.FinAccItem != null && fm.FinAccItem.FinAccDataRow != null)
                {
                    //--------------------validations----------------------
                    //چک کردن اينکه سرفصل آخرين سطح بوده يا خير
                    if (fm.FinAccItem.IsLastLevel(Convert.ToInt64(fm.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccID.ColumnName])) == false)
                    {
                        // Both checks run before any early exit, so an account that is neither
                        // last-level nor active shows both messages.
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل انتخاب شده تا آخرين سطح نميباشد.");
                        // CancelUpdate tells the grid to discard the edited value; the early
                        // return below then also skips every write to the row.
                        e.CancelUpdate = true;
                    }

                    // اگر سرفصل فعال نباشد امکان صدور آن وجود نخواهد داشت
                    if (Convert.ToBoolean(fm.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccIsBlock.ColumnName]) == true)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                        e.CancelUpdate = true;
                    }

                    // Returning here keeps the cache and FinAccId from being updated with an
                    // account that was rejected.
                    if (e.CancelUpdate)
                        return;

                    // The cache is written before FinAccId and the value, so other handlers
                    // reading "FinAccCodeInfo" see the new account at once.
                    e.Row.Cells["FinAccCodeInfo"].Value = fm.FinAccItem.FinAccDataRow;

                    // The id is written only when the column key equals the literal
                    // "FinAccCompleteCode"; any other key leaves FinAccId untouched.
                    switch (e.Column.Key)
                    {
                        case "FinAccCompleteCode":
                            e.Row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value = fm.FinAccItem.FinID;
                            break;
                        default:
                            break;
                    }
                    // The cell receives the account's canonical complete code rather than the raw
                    // typed text.
                    e.Value = fm.FinAccItem.CompleteCode;
                    // Re-fetches the account by the code just stored and overwrites the cache with
                    // that row when the lookup finds one.
                    SetEditableCols(fm.FinAccItem.CompleteCode, gridPayment);
                }
                else
                {
                    // No resolved account: the id is set to DBNull and the cell to an empty
                    // string, so the row does not keep a code without a matching id.
                    switch (e.Column.Key)
                    {
                        case "FinAccCompleteCode":
                            e.Row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value = DBNull.Value;
                            break;
                        default:
                            break;
                    }
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// Before a payment-grid cell goes into edit, fills an empty account cache from the row's
        /// FinAccId by fetching the account by id. This covers rows loaded from data, whose id is
        /// bound but whose unbound cache starts empty, so handlers that read "FinAccCodeInfo" find
        /// the row.
        /// </summary>
        private void gridPayment_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            FinAccCodesBFL finAccCodeBFL = new FinAccCodesBFL();
            DataRow dataRow = null;
            // Get current row
            Janus.Windows.GridEX.GridEXRow row = gridPayment.GetRow(gridPayment.Row);

            // An existing cache is kept as it is and no lookup is made.
            if (row.Cells["FinAccCodeInfo"].Value == null ||
                row.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                // Without a stored id there is nothing to look up, for example on a new row.
                if (row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value != null &&
                    row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value != DBNull.Value)
                {
                    // Builds a one-column identity on the account id; its first column carries the
                    // value to fetch.
                    Identity id = new Identity(FinAccCodesTableBase.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value;
                    // The result is cast to DataRow, and the cache is written only when the lookup
                    // finds a row.
                    dataRow = (DataRow)finAccCodeBFL.GetByID(id);
                    if (dataRow != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dataRow;
                    }
                }
            }
        }

        /// <summary>
        /// Runs on every key pressed in the payment grid while a record is being added or edited
        /// past the first row. For the four account-code columns, a blocked account makes it
        /// restore the value captured before the check. An active account makes it cache the
        /// editor's account row.
        /// </summary>
        private void gridPayment_KeyDown(object sender, KeyEventArgs e)
        {
            if (gridPayment.CurrentColumn != null)
            {
                int curColIndex = gridPayment.CurrentColumn.Index;

                // Same edit-mode and row-position test as the F5 copy, so the first row is never
                // handled here.
                if ((gridBindManager.EditMode == EditModeStyle.Adding ||
                    gridBindManager.EditMode == EditModeStyle.Editing) &&
                    gridPayment.GetRow().Position > 0)
                {
                    if (gridPayment.Row > 0)
                    {
                        // The cell value is read before the account checks so that it can be
                        // written back if the account turns out to be blocked.
                        object val = gridPayment.GetValue(curColIndex);
                        // Only these four column keys are handled; a key press in any other column
                        // does nothing.
                        if (gridPayment.GetRow(gridPayment.Row).Cells[curColIndex].Column.Key == "FinAccCodeBank" ||
                            gridPayment.GetRow(gridPayment.Row).Cells[curColIndex].Column.Key == "FinAccCodePayment" ||
                            gridPayment.GetRow(gridPayment.Row).Cells[curColIndex].Column.Key == "FinAccCodeEntezami" ||
                            gridPayment.GetRow(gridPayment.Row).Cells[curColIndex].Column.Key == "FinAccCodeSecondEntezami"
                            )
                        {
                            // A new mask is created here and is not connected to the grid or the
                            // cell, so the checks below act only on what a new FinAccCodeMask
                            // exposes.
                            Controls.FinAccCodeMask fm = new Controls.FinAccCodeMask();

                            if (fm.FinAccItem != null && fm.FinAccItem.FinAccDataRow != null)
                            {
                                //اگر سرفصل فعال نباشد امکان صدور آن وجود نخواهد داشت
                                if (Convert.ToBoolean(fm.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccIsBlock.ColumnName]) == true)
                                {
                                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                                    // Writes back the value captured before the check, so the cell
                                    // keeps its earlier content.
                                    gridPayment.SetValue(curColIndex, val);
                                }
                                else
                                {
                                    // The id is written only for "FinAccCompleteCode", which is
                                    // not among the four keys accepted above, so only the cache is
                                    // written here.
                                    gridPayment.GetRow(gridPayment.Row).Cells["FinAccCodeInfo"].Value = fm.FinAccItem.FinAccDataRow;
                                    switch (gridPayment.GetRow(gridPayment.Row).Cells[curColIndex].Column.Key)
                                    {
                                        case "FinAccCompleteCode":
                                            gridPayment.GetRow(gridPayment.Row).Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value = fm.FinAccItem.FinID;
                                            break;
                                        default:
                                            break;
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// After a payment-grid cell edit is committed, repeats the EditingCell step: if the cache
        /// is empty and FinAccId is set, the account row is fetched by id and cached.
        /// </summary>
        private void gridPayment_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            FinAccCodesBFL finAccCodeBFL = new FinAccCodesBFL();
            DataRow dataRow = null;
            // Get current row
            Janus.Windows.GridEX.GridEXRow row = gridPayment.GetRow(gridPayment.Row);

            // An empty cache is null or DBNull, the same test the edit handlers use, so a cache
            // they filled is never overwritten here.
            if (row.Cells["FinAccCodeInfo"].Value == null ||
                row.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value != null &&
                    row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTableBase.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value;
                    dataRow = (DataRow)finAccCodeBFL.GetByID(id);
                    if (dataRow != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dataRow;
                    }
                }
            }
        }

        /// <summary>
        /// Gives each new payment record its defaults before it is added: the current financial
        /// period, payment type 1, and the fund selected in the fund combo.
        /// </summary>
        private void gridPayment_AddingRecord(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every write targets the grid's current row, which during AddingRecord is the record
            // being added.
            gridPayment.GetRow(gridPayment.Row).Cells[TreasuryPaymentTableBase.FinPeriodId.ColumnName].Value = App.finAccSysInfo.CurrentFinPeriodID;
            gridPayment.GetRow(gridPayment.Row).Cells[TreasuryPaymentTableBase.PaymentType.ColumnName].Value = 1;

            // The fund comes from the combo's current selection, so changing the combo later does
            // not change records already added.
            gridPayment.GetRow(gridPayment.Row).Cells[TreasuryPaymentTableBase.FundId.ColumnName].Value = cmbFund.SelectedValue;
        }

        /// <summary>
        /// Same setup as gridPayment_InitCustomEdit, applied to the docs grid's account-code
        /// column, with the F5 handler reading from whichever grid qualifies.
        /// </summary>
        private void gridDocs_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            // The column key is compared with the payment table's complete-code column name, while
            // the docs grid registers its code column under the temp-doc-items table's name, so
            // this branch runs when those two names agree.
            if (e.Column.Key == TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName)
            {
                // Create an edit control that will be displayed later.
                Controls.FinAccCodeMask fm = new Controls.FinAccCodeMask();
                fm.HasLastLevelSearchOption = false;
                fm.KeyDown += new KeyEventHandler(finMask_KeyDown);
                // Init the column width of FinAccCodeMask, to have to nice visual effect.
                fm.Width = e.Column.Width;
                //اگه رديف جديد اضافه شده باشه
                if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    Janus.Windows.GridEX.GridEXRow curRow = e.Row;
                    if (curRow.Cells["FinAccCodeInfo"].Value == null ||
                        curRow.Cells["FinAccCodeInfo"].Value == DBNull.Value)
                    {
                        fm.TextWithMask = e.Value.ToString();
                    }
                    else
                    {
                        // With a cached row the editor gets the full account record; the text
                        // assignments that follow still run on every path.
                        fm.FinAccItem.FinAccDataRow = (DataRow)curRow.Cells["FinAccCodeInfo"].Value;
                    }
                }

                // When user clicks on the cell directly to edit the value, we have to pass the user's first 
                // key stroke (pressed while the cell is displaying its static value).
                if (e.EditChar != 0)
                {
                    // In order to reduce the # of kye strokes:
                    // Pass the pressed character to the masked edit box.
                    fm.TextWithOutMask = e.EditChar.ToString();
                    // Send the cursor to the next editable location of the masked edit box.
                    // (optional)
                    System.Windows.Forms.SendKeys.Send("{RIGHT}");
                }
                else
                {
                    if (e.Value == null)
                    {
                        fm.TextWithOutMask = ""; ;
                    }
                    else
                    {
                        // Convert the value of the cell to a masked string.
                        fm.TextWithMask = e.Value.ToString();
                    }
                }

                // Order the grid to use this masked edit box while being in edit mode.
                e.EditControl = fm;
            }
        }

        /// <summary>
        /// Reads the editor back for the docs grid's account-code column. It differs from the
        /// payment handler in order: the cache is written before validation, and no step returns
        /// early.
        /// </summary>
        private void gridDocs_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            if (e.Column.Key == TreasuryPaymentTableBase.FinAccCompleteCode.ColumnName)
            {
                Controls.FinAccCodeMask fm = (Dalvonor.Treasury.UI.Controls.FinAccCodeMask)e.EditControl;
                if (fm.FinAccItem != null && fm.FinAccItem.FinAccDataRow != null)
                {
                    // Stored before the checks, so the cache holds the chosen account even when a
                    // check below cancels the update.
                    e.Row.Cells["FinAccCodeInfo"].Value = fm.FinAccItem.FinAccDataRow;

                    //--------------------validations----------------------
                    //چک کردن اينکه سرفصل آخرين سطح بوده يا خير
                    if (fm.FinAccItem.IsLastLevel(Convert.ToInt64(fm.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccID.ColumnName])) == false)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل انتخاب شده تا آخرين سطح نميباشد.");
                        e.CancelUpdate = true;
                    }

                    // اگر سرفصل فعال نباشد امکان صدور آن وجود نخواهد داشت
                    if (Convert.ToBoolean(fm.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccIsBlock.ColumnName]) == true)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                        e.CancelUpdate = true;
                    }

                    // Both checks above only set CancelUpdate, and nothing here returns early, so
                    // the id, value and cache updates below run whether or not the update was
                    // cancelled.
                    switch (e.Column.Key)
                    {
                        case "FinAccCompleteCode":
                            e.Row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value = fm.FinAccItem.FinID;
                            break;
                        default:
                            break;
                    }
                    // The cell value becomes the account's complete code, which SetEditableCols
                    // then uses to re-fetch and cache the row.
                    e.Value = fm.FinAccItem.CompleteCode;
                    // Called with gridDocs, so the lookup and cache write go to the docs grid's
                    // current row.
                    SetEditableCols(fm.FinAccItem.CompleteCode, gridDocs);
                }
                else
                {
                    // No account was resolved: FinAccId is cleared to DBNull for the complete-code
                    // key and the cell text is emptied, the same as in the payment grid.
                    switch (e.Column.Key)
                    {
                        case "FinAccCompleteCode":
                            e.Row.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value = DBNull.Value;
                            break;
                        default:
                            break;
                    }
                    e.Value = "";
                }
            }
        }
    }
}
