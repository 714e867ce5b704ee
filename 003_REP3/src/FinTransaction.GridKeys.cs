/*
 * Handles keys and cell edits in FinTransaction's gridRows, the grid of voucher rows with account
 * code, debit, credit and currency columns. Most keys change data only while BindManager is in
 * AddNew or Edit mode: they copy values between rows, swap rows, balance or convert amounts, and
 * open the quick search and standard description forms. After a change to an amount,
 * CalculateSumDebitCreditPrice is called to keep the totals current. Cell edits look up the
 * account row for FinAccCodeInfo, take the account's currency and reprice it at the last rate. The
 * currencyIDColChanged and currencyPriceColChanged flags are form fields shared with other
 * handlers of this form, and the currency block clears both.
 */
#region Name Space Region
using System;
using System.Data;
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
#endregion


namespace Dalvonor.Treasury.UI
{
	public partial class FinTransaction : System.Windows.Forms.Form
	{
		#region Grid Key Down Methods

		/// <summary>
		/// Runs once for each key press on the grid and dispatches on the key code; keys that are
		/// not listed fall through with no effect.
		/// </summary>
		private void gridRows_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// tempRow holds a copy of one row's cell values for the F11 and F12 swaps; it is sized
			// from the current row, or left empty when the grid has no rows.
			GridEXRow rw, tr;
			object[] tempRow;

			// کپي کردن آرايه از اشيا زير که نشان دهنده سطر هاي متوالي هستند
			if (gridRows.RowCount > 0)
				tempRow = new object[gridRows.GetRow().Cells.Count];
			else
				tempRow = new object[0];

			// مشخص کردن کلیدهاي عملیاتی در گرید
			switch (e.KeyCode)
			{
				case System.Windows.Forms.Keys.Return:
					{
						if (gridRows.CurrentColumn.Key == "FinAccCode")
						{
							return;
						}
						break;
					}

				// In a right-to-left grid, with the caret at position 0 and the text not fully
				// selected, moves the caret one place and sets the form's ArrowKey flag.
				case System.Windows.Forms.Keys.Left:
					{
						if (gridRows.EditTextBox != null)
							if (gridRows.EditTextBox.SelectionStart == 0 && gridRows.RightToLeft == System.Windows.Forms.RightToLeft.Yes && gridRows.EditTextBox.SelectionLength != gridRows.EditTextBox.Text.Length)
							{
								gridRows.EditTextBox.SelectionStart += 1;
								ArrowKey = true;
							}
					}
					break;

				// The mirror of Left: with the caret at the end of non-empty text in a
				// right-to-left grid, it steps back one place and sets ArrowKey.
				case System.Windows.Forms.Keys.Right:
					{
						if (gridRows.EditTextBox != null)
							if (gridRows.EditTextBox.Text.Length == gridRows.EditTextBox.SelectionStart)
								if (gridRows.EditTextBox.SelectionStart != 0 && gridRows.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
								{
									gridRows.EditTextBox.SelectionStart -= 1;
									ArrowKey = true;
								}
					}
					break;

				case System.Windows.Forms.Keys.F3:
					{
						#region  جستجو
						// Reuses the quick search form until it is closed. Each handler is removed
						// before it is added, so pressing the key again does not attach it twice.
						if (frmQuickSrch == null || frmQuickSrch.IsDisposed)
							frmQuickSrch = new FrmQuickSearch();
						frmQuickSrch.FindNext -= new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
						frmQuickSrch.FindFirst -= new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
						frmQuickSrch.Replace -= new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
						frmQuickSrch.Goto -= new FrmQuickSearch.GotoEventHandler(frmQuickSrch_Goto);
						frmQuickSrch.FindNext += new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
						frmQuickSrch.FindFirst += new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
						// Replace is offered only while editing; in other modes the form hides it.
						if (BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit)
						{
							frmQuickSrch.Replace += new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
						}
						else
						{
							frmQuickSrch.HiddenReplace = true;
						}
						frmQuickSrch.Goto += new FrmQuickSearch.GotoEventHandler(frmQuickSrch_Goto);
						frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Find;

						// The current cell's value becomes the default search text; an empty cell
						// gives "".
						if (gridRows.GetValue(gridRows.CurrentColumn.Key) != null &&
							gridRows.GetValue(gridRows.CurrentColumn.Key) != DBNull.Value)
							frmQuickSrch.DefaultSearchText = gridRows.GetValue(gridRows.CurrentColumn.Key).ToString();
						else
							frmQuickSrch.DefaultSearchText = "";
						frmQuickSrch.Show();
						#endregion

						break;
					}
				case System.Windows.Forms.Keys.F4:
					{
						if (BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit)
						{
							// Only in the FinTransactionsDDesc column: a picker of standard row
							// descriptions is shown modally, and a non-empty choice replaces the
							// cell's text.
							if (gridRows
							.GetRow(gridRows.Row)
							.Cells[((Janus.Data.JanusCollectionElement)gridRows.CurrentColumn).Index].Column.Key == "FinTransactionsDDesc")
							{
								FinGeneralStandardDesc F = new FinGeneralStandardDesc();
								F.GSDescType = FinGeneralStandardDesc.FormShowType.TransDetailDesc;
								F.ShowDialog();
								string gsText = F.GSText;
								if (gsText != "")
									gridRows.GetRow().Cells["FinTransactionsDDesc"].Value = gsText;
							}
						}
						break;
					}
				case System.Windows.Forms.Keys.F5:
					{
						if (gridRows.CurrentColumn == null)
							return;

						// F5 copies into the current cell the value of the same column in the row
						// above. It acts only while editing and not on the first row.
						int CurrentcoluIndex = ((Janus.Data.JanusCollectionElement)gridRows.CurrentColumn).Index;

						if ((BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit)
						&& gridRows.GetRow().Position > 0)
						{
							if (gridRows.Row > 0)
							{
								object val = gridRows.GetRow(gridRows.Row - 1).Cells[CurrentcoluIndex].Value;
								// For the amount columns, an empty or zero amount above falls back
								// to that row's other side. For example, above debit 0, credit
								// 500: F5 in the debit column gives 500.
								if (gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "TreasuryTempDocItemDebitPrice" && val == DBNull.Value)
									val = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemCreditPrice"].Value;
								if (gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "TreasuryTempDocItemCreditPrice" && val == DBNull.Value)
									val = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemDebitPrice"].Value;

								if (gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "TreasuryTempDocItemDebitPrice" && val != DBNull.Value && Convert.ToDouble(val) == 0)
									val = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemCreditPrice"].Value;
								if (gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "TreasuryTempDocItemCreditPrice" && val != DBNull.Value && Convert.ToDouble(val) == 0)
									val = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemDebitPrice"].Value;

								// The old value is kept so it can be put back when the copied
								// account turns out to be blocked.
								object bckVal = gridRows.GetValue(CurrentcoluIndex);
								gridRows.SetValue(CurrentcoluIndex, val);

								if (gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "TreasuryTempDocItemDebitPrice" || gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "TreasuryTempDocItemCreditPrice")
									CalculateSumDebitCreditPrice();

								// بررسی مقدار ستون سرفصل وارد شده ، در صورتی که سرفصل جدید باشد ، سطر معادل آن همگام سازی می شود


								if (gridRows.GetRow(gridRows.Row).Cells[CurrentcoluIndex].Column.Key == "FinAccCode")
								{
									// The copied code is parsed by a FinAccCodeMask. A blocked
									// account brings a message and the old value back; otherwise
									// its row and FinID go into the FinAccCodeInfo and FinAccID
									// cells.
									Dalvonor.Treasury.UI.Controls.FinAccCodeMask E = new Dalvonor.Treasury.UI.Controls.FinAccCodeMask();
									E.TextWithMask = val.ToString();
									if (E.FinAccItem != null && E.FinAccItem.FinAccDataRow != null)
									{
										if (Convert.ToBoolean(E.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccIsBlock.ColumnName]))
										{
											MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
											gridRows.SetValue(CurrentcoluIndex, bckVal);
										}
										else
										{
											gridRows.GetRow(gridRows.Row).Cells["FinAccCodeInfo"].Value = E.FinAccItem.FinAccDataRow;
											gridRows.GetRow(gridRows.Row).Cells["FinAccID"].Value = E.FinAccItem.FinID;
										}

									}
								}
							}
							// Runs in edit mode even when nothing was copied on the first row.
							SetEditableCols();
						}
						break;
					}
				case System.Windows.Forms.Keys.F6:
					{
						if (BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit)
						{
							// F6 moves to the next row and copies into it every cell of the
							// current row but the last one.
							GridEXRow r = gridRows.GetRow();
							gridRows.MoveNext();
							for (int i = 0; i < r.Cells.Count - 1; i++)
								gridRows.SetValue(i, r.Cells[i].Value);
						}
						break;
					}
				case System.Windows.Forms.Keys.F7:
					{
						if ((BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit) && (gridRows.CurrentColumn.Key == "TreasuryTempDocItemDebitPrice" || gridRows.CurrentColumn.Key == "TreasuryTempDocItemCreditPrice"))
						{
							// F7 exchanges the current row's debit and credit. Both are set to 0
							// first. The current column then moves to the other amount column, so
							// the cursor stays on the same amount.
							object dPrice = gridRows.GetValue("TreasuryTempDocItemDebitPrice");
							object cPrice = gridRows.GetValue("TreasuryTempDocItemCreditPrice");
							gridRows.SetValue("TreasuryTempDocItemDebitPrice", 0);
							gridRows.SetValue("TreasuryTempDocItemCreditPrice", 0);
							gridRows.SetValue("TreasuryTempDocItemDebitPrice", cPrice);
							gridRows.SetValue("TreasuryTempDocItemCreditPrice", dPrice);
							SetEditableCols();
							if (gridRows.CurrentColumn.Key == "TreasuryTempDocItemDebitPrice")
								gridRows.Col++;
							else if (gridRows.CurrentColumn.Key == "TreasuryTempDocItemCreditPrice")
								gridRows.Col--;
						}
						break;
					}
				case System.Windows.Forms.Keys.F8:
					{
						#region  مانده حساب
						// F8 fills the current row with the amount that balances the voucher. It
						// first zeroes the row, then sums the other rows, leaving out the last
						// grid row.
						decimal sumDebit = 0, sumCredit = 0;

						if ((BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit) &&
							(gridRows.CurrentColumn.Key == "TreasuryTempDocItemCreditPrice" ||
							gridRows.CurrentColumn.Key == "TreasuryTempDocItemDebitPrice"))
						{
							gridRows.SetValue("TreasuryTempDocItemCreditPrice", 0);
							gridRows.SetValue("TreasuryTempDocItemDebitPrice", 0);

							for (int i = 0; i < gridRows.RowCount - 1; i++)
							{
								if (!(gridRows.GetRow(i).RowIndex == gridRows.GetRow().RowIndex))
								{
									if (!(gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value == DBNull.Value))
										sumDebit += Convert.ToDecimal(gridRows.GetRow(i).Cells["TreasuryTempDocItemDebitPrice"].Value);
									if (!(gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value == DBNull.Value))
										sumCredit += Convert.ToDecimal(gridRows.GetRow(i).Cells["TreasuryTempDocItemCreditPrice"].Value);
								}
							}
							// The difference goes to the smaller side and the other side is
							// emptied. For example, other debits 1000 and credits 1500 give debit
							// 500. Equal sums go to the else branch and give credit 0.
							if (sumDebit < sumCredit)
							{
								decimal price = (sumCredit - sumDebit);
								// The column's edit control shows only the integer part of the
								// amount; the cell gets the full decimal value.
								gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("TreasuryTempDocItemDebitPrice"))
									.CustomEditControl.Text = price.ToString().Split('.')[0];
								gridRows.SetValue("TreasuryTempDocItemDebitPrice", price);

								gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("TreasuryTempDocItemCreditPrice"))
									.CustomEditControl.Text = String.Empty;
								gridRows.SetValue("TreasuryTempDocItemCreditPrice", DBNull.Value);
							}
							else
							{
								decimal price = (sumDebit - sumCredit);
								gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("TreasuryTempDocItemCreditPrice"))
									.CustomEditControl.Text = price.ToString().Split('.')[0];
								gridRows.SetValue("TreasuryTempDocItemCreditPrice", price);

								gridRows.Columns.GetColumnInPosition(gridRows.Columns.ThisKeyPosition("TreasuryTempDocItemDebitPrice"))
									.CustomEditControl.Text = String.Empty;
								gridRows.SetValue("TreasuryTempDocItemDebitPrice", DBNull.Value);
							}
						}

						// Outside editing, F8 opens the row detail through btnDetail_Click
						// instead.
						if (BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Normal)
						{
							btnDetail_Click(btnDetail, EventArgs.Empty);
						}
						#endregion

						break;
					}

				case System.Windows.Forms.Keys.F9:
					{
						// F9 converts the row's currency amount at the last rate of its
						// CurrencyID. It does nothing in the FinAccCode column, when either
						// currency column is missing, or when CurrencyPrice is empty.
						if ((BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew
							|| BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit)
							&& gridRows.CurrentColumn.Key != "FinAccCode")
						{
							if (gridRows.Columns.ThisKeyPosition("CurrencyPrice") >= 0
								&& gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
							{
								if (gridRows.GetRow().Cells["CurrencyPrice"].Value != null
								&& gridRows.GetRow().Cells["CurrencyPrice"].Value != DBNull.Value)
								{
									GeneralCurrencyRateBFL oRateBFL = new GeneralCurrencyRateBFL();
									// An empty debit sends the result to credit, otherwise it goes
									// to debit, and the other side is emptied. For example, rate
									// 3.5 and currency amount 100 give 350. A rate of 0 leaves the
									// amount as it was but still empties the other side.
									if (gridRows.GetRow().Cells["TreasuryTempDocItemDebitPrice"].Value == DBNull.Value
										|| gridRows.GetRow().Cells["TreasuryTempDocItemDebitPrice"].Value == null)
									{
										float rate = oRateBFL.GetLastRate(gridRows.GetRow().Cells["CurrencyID"].Value);
										if (rate != 0)
											gridRows.GetRow().Cells["TreasuryTempDocItemCreditPrice"].Value
											= rate * Convert.ToSingle(gridRows.GetRow().Cells["CurrencyPrice"].Value);
										gridRows.GetRow().Cells["TreasuryTempDocItemDebitPrice"].Value = System.DBNull.Value;
									}
									else
									{
										float rate = oRateBFL.GetLastRate(gridRows.GetRow().Cells["CurrencyID"].Value);
										if (rate != 0)
											gridRows.GetRow().Cells["TreasuryTempDocItemDebitPrice"].Value
											= rate * Convert.ToSingle(gridRows.GetRow().Cells["CurrencyPrice"].Value);
										gridRows.GetRow().Cells["TreasuryTempDocItemCreditPrice"].Value = System.DBNull.Value;
									}
									CalculateSumDebitCreditPrice();
								}
							}
						}
						break;
					}

				case System.Windows.Forms.Keys.F11:
					rw = gridRows.GetRow();
					// F11 swaps the current row with the next one. The position limit keeps the
					// last two grid rows out of the swap.
					if ((BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit) && rw.Position < gridRows.RowCount - 2)
					{
						try
						{
							// The next row's values are saved in tempRow and overwritten with the
							// current row's, then the saved values are written back one row up.
							// The last cell is not swapped.
							gridRows.MoveNext();
							tr = gridRows.GetRow();
							for (int i = 0; i < rw.Cells.Count - 1; i++)
							{
								tempRow[i] = tr.Cells[i].Value;
								tr.Cells[i].Value = rw.Cells[i].Value;
							}
							gridRows.MovePrevious();
							for (int i = 0; i < rw.Cells.Count - 1; i++)
							{
								gridRows.SetValue(i, tempRow[i]);
							}
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("براي تعويض سطر ها بايد مقدار ستونهاي سطر تثبيت شده باشد.");
							break;
						}
						// Moving down again keeps the cursor on the row that was moved.
						gridRows.MoveNext();
					}
					break;

				case System.Windows.Forms.Keys.F12:
					rw = gridRows.GetRow();
					// F12 mirrors F11 with the row above; it does nothing on the first row.
					if ((BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit) && rw.Position > 0)
					{
						try
						{
							gridRows.MovePrevious();
							tr = gridRows.GetRow();
							for (int i = 0; i < rw.Cells.Count - 1; i++)
							{
								tempRow[i] = tr.Cells[i].Value;
								tr.Cells[i].Value = rw.Cells[i].Value;
							}
							gridRows.MoveNext();
							for (int i = 0; i < rw.Cells.Count - 1; i++)
							{
								gridRows.SetValue(i, tempRow[i]);
							}
						}
						catch
						{
							System.Windows.Forms.MessageBox.Show("براي تعويض سطر ها بايد مقدار ستونهاي سطر تثبيت شده باشد.");
							break;
						}
						gridRows.MovePrevious();
					}
					break;

				// Ctrl+F opens the same search as F3. The default text is set only when there is a
				// current column and its value is not null; otherwise the text from the last
				// search stays.
				case System.Windows.Forms.Keys.F:
					if (e.Control)
					{
						#region  جستجو
						if (frmQuickSrch == null || frmQuickSrch.IsDisposed)
							frmQuickSrch = new FrmQuickSearch();
						frmQuickSrch.FindNext -= new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
						frmQuickSrch.FindFirst -= new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
						frmQuickSrch.Replace -= new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
						frmQuickSrch.Goto -= new FrmQuickSearch.GotoEventHandler(frmQuickSrch_Goto);
						frmQuickSrch.FindNext += new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
						frmQuickSrch.FindFirst += new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
						if (BindManager.EditMode == MGS.Infra.UI.EditModeStyle.AddNew || BindManager.EditMode == MGS.Infra.UI.EditModeStyle.Edit)
						{
							frmQuickSrch.Replace += new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
						}
						else
						{
							frmQuickSrch.HiddenReplace = true;
						}
						frmQuickSrch.Goto += new FrmQuickSearch.GotoEventHandler(frmQuickSrch_Goto);
						frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Find;

						if (gridRows.CurrentColumn != null && gridRows.GetValue(gridRows.CurrentColumn.Key) != null)
							frmQuickSrch.DefaultSearchText = gridRows.GetValue(
								gridRows.CurrentColumn.Key).ToString();

						frmQuickSrch.Show();
						#endregion
					}
					break;

				// Ctrl+H opens the search on its Replace page with Replace attached in any mode.
				// The Goto handler is neither removed nor added here.
				case System.Windows.Forms.Keys.H:
					if (e.Control)
					{
						#region  جستجو و جایگزینی
						if (frmQuickSrch == null || frmQuickSrch.IsDisposed)
							frmQuickSrch = new FrmQuickSearch();
						frmQuickSrch.FindNext -= new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
						frmQuickSrch.FindFirst -= new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
						frmQuickSrch.Replace -= new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
						frmQuickSrch.FindNext += new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
						frmQuickSrch.FindFirst += new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
						frmQuickSrch.Replace += new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
						frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Replace;

						if (gridRows.CurrentColumn != null && gridRows.GetValue(gridRows.CurrentColumn.Key) != null)
							frmQuickSrch.DefaultSearchText = gridRows.GetValue(
								gridRows.CurrentColumn.Key).ToString();

						frmQuickSrch.Show();
						#endregion
					}
					break;

				// Clipboard and insert keys act only while the grid itself is in EditOn mode;
				// Ctrl+X copies the selected rows and then deletes them.
				case System.Windows.Forms.Keys.C:
					if (e.Control && gridRows.EditMode == Janus.Windows.GridEX.EditMode.EditOn)
					{
						CopySelectedRowToClipboard();
					}
					break;

				case System.Windows.Forms.Keys.V:
					if (e.Control && gridRows.EditMode == Janus.Windows.GridEX.EditMode.EditOn)
					{
						PasteFromClipboard();
					}
					break;

				case System.Windows.Forms.Keys.X:
					if (e.Control && gridRows.EditMode == Janus.Windows.GridEX.EditMode.EditOn)
					{
						CopySelectedRowToClipboard();
						DeleteSelectedRows();
					}
					break;

				case System.Windows.Forms.Keys.Insert:
					if (gridRows.EditMode == Janus.Windows.GridEX.EditMode.EditOn)
					{
						// کلید مستقیم برای سطر جدید در پایین یک سطر
						InsertNewRows();
					}
					break;
			}
		}

		/// <summary>
		/// Runs after each committed cell edit. It first makes sure FinAccCodeInfo holds the
		/// account row: when that cell is empty and FinAccID is set, the row is loaded by ID.
		/// </summary>
		private void gridRows_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
			FinAccCodesBFL fBFL = new FinAccCodesBFL();
			DataRow fRow = null;
			GridEXRow gRow = gridRows.GetRow(gridRows.Row);

			if (gRow.Cells["FinAccCodeInfo"].Value == null || gRow.Cells["FinAccCodeInfo"].Value == DBNull.Value)
			{
				if (gRow.Cells["FinAccID"].Value != null && gRow.Cells["FinAccID"].Value != DBNull.Value)
				{
					Identity ID = new Identity(FinAccCodesTableBase.FinAccID);
					ID.Columns[0].Value = gRow.Cells["FinAccID"].Value;
					fRow = (DataRow)fBFL.GetByID(ID);
					if (fRow != null)
					{
						gRow.Cells["FinAccCodeInfo"].Value = fRow;
					}
				}
			}

			#region  سرفصل
			// After the account code is edited, and only when the grid has a CurrencyID column, a
			// currency account gives its CurrencyID to the row. The flag is raised when that value
			// differs from the row's current one. A non-currency account, or a missing or
			// non-positive FinAccID, clears both currency cells.
			if (e.Column.Key == "FinAccCode")
			{
				if (gridRows.Columns.ThisKeyPosition("CurrencyID") >= 0)
				{
					// اگر سرفصل انتخاب شده سرفصل تفصیلی باشد
					if (gRow.Cells["FinAccID"].Value != null &&
						gRow.Cells["FinAccID"].Value != DBNull.Value)
					{
						if (Convert.ToInt64(gRow.Cells["FinAccID"].Value) > 0)
						{
							if (gRow.Cells["FinAccCodeInfo"].Value != null && gRow.Cells["FinAccCodeInfo"].Value != DBNull.Value)
							{
								fRow = (DataRow)gRow.Cells["FinAccCodeInfo"].Value;

								// اگر سرفصل ارزي باشد
								if ((bool)fRow[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName])
								{
									if (gRow.Cells["CurrencyID"].Value != null)
									{
										if (!gRow.Cells["CurrencyID"].Value.Equals(fRow[FinAccCodesTableBase.CurrencyID.ColumnName]))
											currencyIDColChanged = true;
									}
									else
									{
										currencyIDColChanged = true;
									}
									gRow.Cells["CurrencyID"].Value = fRow[FinAccCodesTableBase.CurrencyID.ColumnName];

								}
								else
								{
									gRow.Cells["CurrencyID"].Value = DBNull.Value;
									gRow.Cells["CurrencyPrice"].Value = DBNull.Value;
								}
							}
						}
						else
						{
							gRow.Cells["CurrencyID"].Value = DBNull.Value;
							gRow.Cells["CurrencyPrice"].Value = DBNull.Value;
						}
					}
					else
					{
						gRow.Cells["CurrencyID"].Value = DBNull.Value;
						gRow.Cells["CurrencyPrice"].Value = DBNull.Value;
					}
				}
			}
			#endregion

			#region  محاسبه ي قيمت تسويه ارز بر اساس نرخ برابري ارز و نرخ رسمي آن
			// The amount is repriced only when a flag is set: the flag raised above, or one set
			// for this form elsewhere. A row with a debit gets rate times currency amount as
			// debit, otherwise as credit, and the other side is emptied. Both flags are cleared
			// whenever this block is entered.
			if ((e.Column.Key == "CurrencyPrice"
				|| e.Column.Key == "CurrencyID") || currencyIDColChanged
				)
			{
				if (currencyPriceColChanged || currencyIDColChanged)
				{
					if (gRow.Cells["CurrencyPrice"].Value != null && gRow.Cells["CurrencyPrice"].Value != DBNull.Value)
					{
						GeneralCurrencyRateBFL oRateBFL = new GeneralCurrencyRateBFL();
						if (gRow.Cells["TreasuryTempDocItemDebitPrice"].Value != DBNull.Value &&
							gRow.Cells["TreasuryTempDocItemDebitPrice"].Value != null)
						{
							float rate = oRateBFL.GetLastRate(gridRows.GetRow().Cells["CurrencyID"].Value);
							if (rate != 0)
								gRow.Cells["TreasuryTempDocItemDebitPrice"].Value
								= rate * Convert.ToSingle(gRow.Cells["CurrencyPrice"].Value);
							gRow.Cells["TreasuryTempDocItemCreditPrice"].Value = System.DBNull.Value;
						}
						else
						{
							float rate = oRateBFL.GetLastRate(gridRows.GetRow().Cells["CurrencyID"].Value);
							if (rate != 0)
								gridRows.GetRow().Cells["TreasuryTempDocItemCreditPrice"].Value
								= rate * Convert.ToSingle(gRow.Cells["CurrencyPrice"].Value);
							gridRows.GetRow().Cells["TreasuryTempDocItemDebitPrice"].Value = System.DBNull.Value;
						}
						CalculateSumDebitCreditPrice();
					}
				}
				currencyPriceColChanged = false;
				currencyIDColChanged = false;
			}
			#endregion

			#region  بررسی حداقل و حداکثر
			// After a debit or credit edit the totals are recomputed, and then the row's maximum
			// and minimum are checked. Both checks only show a message; the entered value stays.
			if (e.Column.Key == "TreasuryTempDocItemCreditPrice"
				|| e.Column.Key == "TreasuryTempDocItemDebitPrice")
			{
				CalculateSumDebitCreditPrice();
				if (!IsMaxRowValValid(gRow))
				{
					MGS.Infra.UI.Messages.MessageBox.ShowMessage(".مقدار وارد شده از حداکثر مقدار معتبر براي رديف وارد شده بيشتر است");
				}
				{
					if (!IsMinRowValValid(gRow))
					{
						MGS.Infra.UI.Messages.MessageBox.ShowMessage(".مقدار وارد شده از حداقل مقدار معتبر براي رديف وارد شده کمتر است");
					}
				}
			}
			#endregion

			#region  بررسی مانده حساب
			// The limit check matches the edited side: debit against IsDebitLimitValValid, credit
			// against IsCreditLimitValValid. It too only warns and keeps the value.
			if (e.Column.Key == "TreasuryTempDocItemDebitPrice")
			{
				if (!IsDebitLimitValValid(gRow))
				{
					MGS.Infra.UI.Messages.MessageBox.ShowMessage(".مانده اين سرفصل از حداکثر مقدار تعيين شده بيشتر است");
				}
			}
			if (e.Column.Key == "TreasuryTempDocItemCreditPrice")
			{
				if (!IsCreditLimitValValid(gRow))
				{
					MGS.Infra.UI.Messages.MessageBox.ShowMessage(".مانده اين سرفصل از حداکثر مقدار تعيين شده بيشتر است");
				}
			}
			#endregion
		}



		#endregion
	}
}
