/*
 * Sets up and drives a form that edits one header record with a grid of item rows. Initialize
 * creates a DataBindManager over the header service, binds four header controls, builds the item
 * grid columns through InitGrid, links items to the header with a FacadeRelation on an Int32
 * TreasuryTempDocID column, fills the document type combo, then loads data and moves to the last
 * record. Key handlers on the grid editors copy values from the row above with F5 and move an
 * amount between debit and credit with F7; they look up grid columns by the key strings set in
 * InitGrid. The quick search handlers share the SearchRowPos and SearchColPos fields and call
 * TextSearch, which returns -1 when nothing is found. The remaining handlers open helper dialogs
 * and forms, and each works only in the edit modes or record states it checks.
 */
using System;
using System.Windows.Forms;

using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.UI;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Controls;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.Treasury.UI
{
    public partial class FinTransaction : Form
    {
        /// <summary>
        /// Order matters here: handlers are hooked before any command runs, and the grid and
        /// navigator are registered before LoadData, so they are already in place when data is
        /// loaded.
        /// </summary>
        public void Initialize(OrderBy orderBy, Criteria crPeriod)
        {
            #region Initialize BindManager
            // A new bind manager is created on every call, and the three handlers are attached to
            // that new instance.
            BindManager = new DataBindManager();
            BindManager.Service = new TreasuryTempDocsBFL();
            BindManager.AfterCommandExec += new CommandExecEventHandler(BindManager_AfterCommandExec);
            BindManager.EditModeChanged += new EditModeChangedEventHandler(BindManager_EditModeChanged);
            BindManager.BeforeCommandExec += new CommandExecEventHandler(BindManager_BeforeCommandExec);

            #region TreasuryTempDocs
            // Each header control gets a column name of the header table as its DataMember, which
            // ties the control to that column once it is added to BindManager.Controls.
            txtTransactionNo.DataMember = TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
            dtTransactionDate.DataMember = TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName;
            txtTransactionTitle.DataMember = TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName;
            cmbDocType.DataMember = TreasuryTempDocsTableBase.DocType.ColumnName;

            BindManager.Controls.Add((IControl)txtTransactionNo);
            BindManager.Controls.Add((IControl)dtTransactionDate);
            BindManager.Controls.Add((IControl)txtTransactionTitle);
            BindManager.Controls.Add((IControl)cmbDocType);
            #endregion

            #region TreasuryTempDoc items
            InitGrid();
            // Resolves to the Int32 type, so the identity column of the relation is typed int.
            Type orType = Type.GetType("System.Int32");
            // The items facade is related to the header through an identity built on the
            // TreasuryTempDocID column name; the same relation object is added to the service and
            // given to the grid.
            FacadeRelation fr1 = new FacadeRelation(new TreasuryTempDocItemsBFL(), new Identity(new System.Data.DataColumn(TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName, orType)));
            BindManager.Service.Relations.Add(fr1);
            gridRows.Relation = fr1;
            #endregion

            FillComboes();

            BindManager.Grids.Add((IGrid)gridRows);
            BindManager.Navigator = (IDataNavigator)ultraNavigator;
            BindManager.LoadData(crPeriod, orderBy);
            // Moves to the last loaded record only when the load returned rows; on an empty result
            // no move is made.
            if (!BindManager.EOF)
                BindManager.MoveLast();
            
            #endregion
        }

        /// <summary>
        /// Builds the grid columns in display order. Widths are percentages of the grid width at
        /// call time with integer division, e.g. width 790 gives 790*5/100 = 39 for the row column
        /// and 790*15/100 = 118 for the code column.
        /// </summary>
        private void InitGrid()
        {
            #region Initialize Columns

            #region grid row
            // Row number column: it cannot be edited or selected and is bound to the row number
            // column of the row table.
            UltraGridColumn uc = new UltraGridColumn();
            uc.Caption = "رديف";
            uc.EditType = EditType.NoEdit;
            uc.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Header;
            uc.Width = gridRows.Width * 5 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.DataMember = FinTransactionRowTableBase.FinTransactionsDRow.ColumnName;
            uc.Key = "GRIDROW";
            uc.Selectable = false;
            gridRows.Columns.Add(uc);
            #endregion

            #region hidden column ID TreasuryTempDocItemID
            // Hidden columns use width 0 and Visible false; this one is bound to the item ID so
            // the row keeps its identity.
            uc = new UltraGridColumn();
            uc.Caption = "مشخصه رديف";
            uc.Width = 0;
            uc.Visible = false;
            uc.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
            uc.Key = "TreasuryTempDocItemID";
            gridRows.Columns.Add(uc);
            #endregion

            #region hidden column FinAccCodeInfo
            // No DataMember is set, so this hidden column and the next one are not bound to any
            // data column.
            uc = new UltraGridColumn();
            uc.Caption = "اطلاعات سرفصل";
            uc.Width = 0;
            uc.Visible = false;
            uc.Key = "FinAccCodeInfo";
            gridRows.Columns.Add(uc);
            #endregion

            #region hidden column FinAccCenterInfo
            uc = new UltraGridColumn();
            uc.Caption = "اطلاعات مرکز";
            uc.Width = 0;
            uc.Visible = false;
            uc.Key = "FinAccCenterInfo";
            gridRows.Columns.Add(uc);
            #endregion

            #region hidden column FinAccID
            uc = new UltraGridColumn();
            uc.Caption = "ID سرفصل";
            uc.Width = 0;
            uc.Visible = false;
            uc.Key = "FinAccID";
            // Holds the account ID bound to the item's FinAccId column, alongside the visible code
            // column below.
            uc.DataMember = TreasuryTempDocItemsTableBase.FinAccId.ColumnName;
            gridRows.Columns.Add(uc);
            #endregion

            #region Custom dropdown lookup column FinAccTitle
            // Lookup column: its value is bound to the complete account code, its shown text comes
            // from the codes table, and its input mask is built from App.finAccSysInfo for
            // LevelCount levels; a value is required.
            uc = new UltraGridColumn();
            uc.EditType = EditType.Lookup;
            uc.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Header;
            uc.LookupTextDataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            uc.DataMember = FinTransactionRowTableBase.FinAccCompleteCode.ColumnName;
            uc.Caption = "کد سرفصل";
            uc.Width = gridRows.Width * 15 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            uc.Key = "FinAccCode";
            uc.Required = true;
            gridRows.Columns.Add(uc);
            #endregion


            #region column 'شرح سند'
            uc = new UltraGridColumn();
            uc.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName;
            uc.Caption = "شرح سند";
            uc.Width = gridRows.Width * 50 / 100;
            // The key here is taken from a column name, unlike the literal keys of the other
            // columns.
            uc.Key = FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.Required = true;
            gridRows.Columns.Add(uc);
            #endregion


            #region column 'بدهکار'
            // The keys of the debit and credit columns are the same literal strings that
            // txtDebitCreditPrice_KeyDown looks up, so changing either key stops the F5 and F7
            // handling from matching.
            uc = new UltraGridColumn();
            uc.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName;
            uc.Caption = "بدهکار";
            uc.Width = gridRows.Width * 20 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.FormatMode = Janus.Windows.GridEX.FormatMode.UseIfAttached;
            // PriceValFormat is also the format the F5 handler uses when it writes a copied amount
            // into the editor.
            uc.FormatString = App.finAccSysInfo.PriceValFormat;
            uc.EditType = EditType.DecimalPositive;
            uc.Key = "TreasuryTempDocItemDebitPrice";
            gridRows.Columns.Add(uc);
            #endregion

            #region column 'بستانکار'
            // The credit column is added straight after the debit column, which the F7 handler
            // relies on when it moves one column right from debit.
            uc = new UltraGridColumn();
            uc.DataMember = TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName;
            uc.Caption = "بستانکار";
            uc.Width = gridRows.Width * 20 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.Key = "TreasuryTempDocItemCreditPrice";
            uc.FormatMode = Janus.Windows.GridEX.FormatMode.UseIfAttached;
            uc.FormatString = App.finAccSysInfo.PriceValFormat;
            uc.EditType = EditType.DecimalPositive;
            gridRows.Columns.Add(uc);
            #endregion

            #endregion
        }

        /// <summary>
        /// Creates a right-to-left context menu for gridRows with seven items, each with a Name and
        /// its own click handler; ctMenu_Popup runs each time the menu opens.
        /// </summary>
        private void InitialContextMenu()
        {
            #region Initialize ContextMenu
            ctMenu = new ContextMenu();
            ctMenu.Popup += new EventHandler(ctMenu_Popup);
            ctMenu.RightToLeft = RightToLeft.Yes;
            gridRows.ContextMenu = ctMenu;

            MenuItem mi = new MenuItem();
            mi.Name = "Cut";
            mi.Text = "حذف و ذخيره در حافظه";
            mi.Click += new EventHandler(menuCutSelectedRows_Click);
            ctMenu.MenuItems.Add(mi);

            mi = new MenuItem();
            mi.Name = "Copy";
            mi.Text = "ذخيره در حافظه";
            mi.Click += new EventHandler(menuCopySelectedRows_Click);
            ctMenu.MenuItems.Add(mi);

            mi = new MenuItem();
            mi.Name = "Paste";
            mi.Text = "فراخواني از حافظه";
            mi.Click += new EventHandler(menuPasteRows_Click);
            ctMenu.MenuItems.Add(mi);

            mi = new MenuItem();
            mi.Name = "Delete";
            mi.Text = "حذف رديفهاي انتخاب شده";
            mi.Click += new EventHandler(menuDeleteSelectedRows_Click);
            ctMenu.MenuItems.Add(mi);

            mi = new MenuItem();
            mi.Name = "Insert";
            mi.Text = "درج رديف";
            mi.Click += new EventHandler(menuInsertRows_Click);
            ctMenu.MenuItems.Add(mi);

            mi = new MenuItem();
            mi.Name = "SelectAll";
            mi.Text = "انتخاب تمامي رديف ها";
            mi.Click += new EventHandler(menuSelectAllRows_Click);
            ctMenu.MenuItems.Add(mi);

            mi = new MenuItem();
            mi.Name = "Sort";
            mi.Text = "مرتب سازي رديف ها";
            mi.Click += new EventHandler(menuReIndexRows_Click);
            ctMenu.MenuItems.Add(mi);
            #endregion
        }

        /// <summary>
        /// The combo stores GeneralCode and shows GeneralName, loading only general table rows
        /// whose GeneralType equals the int value of FinTransType.
        /// </summary>
        private void FillComboes()
        {
            #region Initialize cmbDocType
            cmbDocType.ValueMember = GeneralTableTableBase.GeneralCode.ColumnName;
            cmbDocType.DisplayMember = GeneralTableTableBase.GeneralName.ColumnName;
            // Same DataMember value that Initialize already assigned.
            cmbDocType.DataMember = TreasuryTempDocsTableBase.DocType.ColumnName;
            cmbDocType.Service = new GeneralTableBFL();
            cmbDocType.Criteria = Criteria.EqualCriteria(GeneralTableTableBase.GeneralType.ColumnName, (int)GeneralType.FinTransType);
            // Selects the second item only when there are at least two; with zero or one item the
            // selection is left unchanged.
            if (cmbDocType.Items.Count > 1) cmbDocType.SelectedIndex = 1;
            #endregion
        }

        void CreateStatusList()
        {
        }

        /// <summary>
        /// F5 copies the same column's value from the row above into the date editor. Nothing is
        /// copied on the first row or outside AddNew and Edit modes, and a null value is skipped.
        /// </summary>
        private void txtDocDate_KeyDown(object sender, KeyEventArgs e)
        {
            // Other keys stay unhandled; F5 is always marked handled below, even when nothing was
            // copied.
            e.Handled = false;
            if (e.KeyCode == Keys.F5)
            {
                int colIndex = gridRows.CurrentColumn.Index;
                if ((BindManager.EditMode == EditModeStyle.AddNew || BindManager.EditMode == EditModeStyle.Edit) &&
                    (gridRows.GetRow().Position > 0))
                {
                    if (gridRows.Row > 0)
                    {
                        object objValue = gridRows.GetRow(gridRows.Row - 1).Cells[colIndex].Value;
                        if (objValue != null)
                            ((MGS.Infra.UI.Controls.DateTimePicker)sender).GregorianValue = Convert.ToDateTime(objValue);
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// F5 and F7 handling for the debit and credit editors, working on the current grid row and
        /// column.
        /// </summary>
        private void txtDebitCreditPrice_KeyDown(object sender, KeyEventArgs e)
        {
            e.Handled = false;
            if (e.KeyCode == Keys.F5)
            {
                int colIndex = gridRows.CurrentColumn.Index;
                if ((BindManager.EditMode == EditModeStyle.AddNew || BindManager.EditMode == EditModeStyle.Edit) &&
                    (gridRows.GetRow().Position > 0))
                {
                    if (gridRows.Row > 0)
                    {
                        // Starts from the previous row's value in the current column; the checks
                        // below fall back to the other amount column.
                        object objValue = gridRows.GetRow(gridRows.Row - 1).Cells[colIndex].Value;
                        // An empty previous debit takes the previous credit instead. Example:
                        // previous row debit empty and credit 1500, current column debit, so 1500
                        // is taken; the zero check below then keeps it because 1500 is not 0.
                        if (gridRows.GetRow(gridRows.Row).Cells[colIndex].Column.Key == "TreasuryTempDocItemDebitPrice" &&
                            objValue == DBNull.Value)
                            objValue = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemCreditPrice"].Value;

                        if (gridRows.GetRow(gridRows.Row).Cells[colIndex].Column.Key == "TreasuryTempDocItemCreditPrice" &&
                            objValue == DBNull.Value)
                            objValue = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemDebitPrice"].Value;

                        // A zero previous amount also falls back. Example: previous debit 0 and
                        // credit 1500 give 1500; if both are empty nothing is written.
                        if (gridRows.GetRow(gridRows.Row).Cells[colIndex].Column.Key == "TreasuryTempDocItemDebitPrice" &&
                            objValue != DBNull.Value && Convert.ToDouble(objValue) == 0)
                            objValue = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemCreditPrice"].Value;

                        if (gridRows.GetRow(gridRows.Row).Cells[colIndex].Column.Key == "TreasuryTempDocItemCreditPrice" &&
                            objValue != DBNull.Value && Convert.ToDouble(objValue) == 0)
                            objValue = gridRows.GetRow(gridRows.Row - 1).Cells["TreasuryTempDocItemDebitPrice"].Value;

                        // Writes only a real value, formatted with PriceValFormat, so an empty
                        // pair leaves the editor text unchanged.
                        if (objValue != null && objValue != DBNull.Value)
                            ((MGS.Infra.UI.Controls.TextBox)sender).Text = Convert.ToDouble(objValue).ToString(App.finAccSysInfo.PriceValFormat);
                    }
                }

                e.Handled = true;
            }

            // F7 moves the typed amount to the other side of the same row. Unlike F5, it also
            // works on the first row because it checks Position and Row against zero inclusive.
            if (e.KeyCode == Keys.F7)
            {
                int colIndex = gridRows.CurrentColumn.Index;
                if ((BindManager.EditMode == EditModeStyle.AddNew || BindManager.EditMode == EditModeStyle.Edit) &&
                    (gridRows.GetRow().Position >= 0))
                {
                    if (gridRows.Row >= 0)
                    {
                        // This is the stored cell value, used only to test for DBNull; the amount
                        // written across is the editor's current text.
                        object objValue = gridRows.GetRow(gridRows.Row).Cells[colIndex].Value;
                        // From debit: the text goes to credit, debit is cleared, and the caret
                        // moves one column right onto credit. The next check does not also fire,
                        // because colIndex still points at the debit column.
                        if (gridRows.GetRow(gridRows.Row).Cells[colIndex].Column.Key == "TreasuryTempDocItemDebitPrice" &&
                            objValue != DBNull.Value)
                        {
                            gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemCreditPrice"].Value = ((MGS.Infra.UI.Controls.TextBox)sender).Text;
                            gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemDebitPrice"].Value = DBNull.Value;
                            ((MGS.Infra.UI.Controls.TextBox)sender).Text = "";
                            gridRows.Col++;
                        }

                        // From credit: the text goes to debit, credit is cleared, and an Enter key
                        // is sent to the grid instead of a column move.
                        if (gridRows.GetRow(gridRows.Row).Cells[colIndex].Column.Key == "TreasuryTempDocItemCreditPrice" &&
                            objValue != DBNull.Value)
                        {
                            gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemDebitPrice"].Value = ((MGS.Infra.UI.Controls.TextBox)sender).Text;
                            gridRows.GetRow(gridRows.Row).Cells["TreasuryTempDocItemCreditPrice"].Value = DBNull.Value;
                            ((MGS.Infra.UI.Controls.TextBox)sender).Text = "";
                            SendKeys.Send("{Enter}");
                        }
                    }
                }

                e.Handled = true;
            }
        }

        /// <summary>
        /// Moves the search cursor before searching. Down with nextrow goes to the next row at
        /// column 0, and Down without it goes to the next column. Up with nextrow goes to the
        /// previous row at the last cell index, so 6 cells give column 5; Up without it goes to the
        /// previous column.
        /// </summary>
        private void frmQuickSrch_FindNext(object sender, FrmQuickSearch.FindEventArgs e)
        {
            if (e.direction == (FrmQuickSearch.Direct.Down) && nextrow)
            {
                SearchRowPos++;
                SearchColPos = 0;
            }
            else if (e.direction == FrmQuickSearch.Direct.Down && !nextrow)
                SearchColPos++;

            if (e.direction == FrmQuickSearch.Direct.UP && nextrow)
            {
                SearchRowPos--;
                SearchColPos = gridRows.GetRow().Cells.Count - 1;
            }
            else if (e.direction == FrmQuickSearch.Direct.UP && !nextrow)
                SearchColPos--;

            int i = TextSearch(e.FindString, e.ReplaceString,
                SearchRowPos, e.wholetextSearch, e.direction);
            // A hit keeps the current page. A miss in Replace mode shows the message and stays on
            // Replace, while a miss in FindNext mode shows it and returns to the Find page.
            if (i != -1 && e.mode == FrmQuickSearch.ActiveTabPage.Replace)
                this.frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Replace;
            else if (i == -1 && e.mode == FrmQuickSearch.ActiveTabPage.Replace)
            {
                System.Windows.Forms.MessageBox.Show("عبارت مورد نظر يافت نشد.", "پايان جستجو");
                this.frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Replace;
            }
            else if (i != -1 && e.mode == FrmQuickSearch.ActiveTabPage.FindNext)
                this.frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.FindNext;
            else if (i == -1 && e.mode == FrmQuickSearch.ActiveTabPage.FindNext)
            {
                System.Windows.Forms.MessageBox.Show("عبارت مورد نظر يافت نشد.", "پايان جستجو");
                this.frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Find;
            }
            gridRows.Focus();
        }

        private void frmQuickSrch_FindFirst(object sender, FrmQuickSearch.FindEventArgs e)
        {
            // The first search always starts from the grid's current row; a hit switches the
            // dialog to its FindNext page.
            this.SearchRowPos = gridRows.GetRow().Position;
            int i = TextSearch(e.FindString, e.ReplaceString, SearchRowPos, e.wholetextSearch, e.direction);
            if (i != -1)
                this.frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.FindNext;
            else
                System.Windows.Forms.MessageBox.Show("عبارت مورد نظر يافت نشد.", "پايان جستجو");

            gridRows.Focus();
        }

        /// <summary>
        /// Replaces in the current cell, then searches from the current row for the next hit and
        /// moves there.
        /// </summary>
        private void frmQuickSrch_Replace(object sender, FrmQuickSearch.FindEventArgs e)
        {
            SearchRowPos = gridRows.GetRow().Position;
            int tmp;
            string st = "";
            // Whole text mode replaces the cell only when its whole string equals FindString.
            if (e.wholetextSearch && gridRows.GetValue(gridRows.CurrentColumn.Index).ToString() == e.FindString)
            {
                gridRows.SetValue(gridRows.CurrentColumn.Index, e.ReplaceString);
                tmp = TextSearch(e.FindString, e.ReplaceString, SearchRowPos, e.wholetextSearch, e.direction);
                // After a replacement, a failed search for the next hit returns with no message.
                if (tmp == -1)
                    return;
            }
            else if (e.wholetextSearch == false &&
                     gridRows.GetValue(gridRows.CurrentColumn.Index).ToString().Trim().IndexOf(e.FindString) != -1)
            {
                int start = gridRows.GetValue(gridRows.CurrentColumn.Index).ToString().IndexOf(e.FindString);
                int all = gridRows.GetValue(gridRows.CurrentColumn.Index).ToString().Trim().Length;
                st = gridRows.GetValue(gridRows.CurrentColumn.Index).ToString().Substring(start + e.FindString.Length,
                                                                                          all - start - e.FindString.Length);

                gridRows.SetValue(gridRows.CurrentColumn.Index, gridRows.GetValue(gridRows.CurrentColumn.Index).ToString().Substring(0, start) + e.ReplaceString + st);
                tmp = TextSearch(e.FindString, e.ReplaceString, SearchRowPos, e.wholetextSearch, e.direction);
                if (tmp == -1)
                    return;
            }
            else
            {
                // The current cell did not match, so it only searches; a miss here shows the
                // not-found message below.
                tmp = TextSearch(e.FindString, e.ReplaceString, SearchRowPos, e.wholetextSearch, e.direction);
            }

            if (tmp == -1)
                System.Windows.Forms.MessageBox.Show("عبارت مورد نظر يافت نشد.", "پايان جستجو");
            else
            {
                // Moves the grid to the row index TextSearch returned.
                gridRows.MoveTo(tmp);
                gridRows.Focus();
            }
        }

        private void frmQuickSrch_Goto(object sender, FrmQuickSearch.FindEventArgs e)
        {
            GotoTransactionByFrmGoto(e);
        }

        private void FinTransaction_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form from any focused control that lets the key reach the form
            // handler.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Title picker: only in AddNew or Edit mode it shows the header description dialog
        /// modally. A non-empty result replaces the title, while an empty one leaves it as it is.
        /// </summary>
        private void txtTransactionTitle_DoubleClick(object sender, EventArgs e)
        {
            if (BindManager.EditMode == EditModeStyle.AddNew ||
                BindManager.EditMode == EditModeStyle.Edit)
            {
                {
                    FinGeneralStandardDesc frmGSD = new FinGeneralStandardDesc();
                    frmGSD.GSDescType = FinGeneralStandardDesc.FormShowType.TransHeaderDesc;
                    frmGSD.ShowDialog();
                    string temp = frmGSD.GSText;
                    if (temp != "")
                        txtTransactionTitle.Text = temp;
                }
            }
        }

        private void txtTransactionTitle_KeyDown(object sender, KeyEventArgs e)
        {
            // The same picker is opened with F4.
            if (e.KeyCode == Keys.F4)
            {
                if (BindManager.EditMode == EditModeStyle.AddNew ||
                    BindManager.EditMode == EditModeStyle.Edit)
                {
                    FinGeneralStandardDesc frmGSD = new FinGeneralStandardDesc();
                    frmGSD.GSDescType = FinGeneralStandardDesc.FormShowType.TransHeaderDesc;
                    frmGSD.ShowDialog();
                    string temp = frmGSD.GSText;
                    if (temp != "")
                        txtTransactionTitle.Text = temp;
                }
            }
        }

        /// <summary>
        /// Same picker on a mouse double click, which has its own handler next to the plain
        /// DoubleClick one.
        /// </summary>
        private void txtTransactionTitle_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (BindManager.EditMode == EditModeStyle.AddNew ||
                BindManager.EditMode == EditModeStyle.Edit)
            {
                {
                    FinGeneralStandardDesc frmGSD = new FinGeneralStandardDesc();
                    frmGSD.GSDescType = FinGeneralStandardDesc.FormShowType.TransHeaderDesc;
                    frmGSD.ShowDialog();
                    string temp = frmGSD.GSText;
                    if (temp != "")
                        txtTransactionTitle.Text = temp;
                }
            }
        }

        /// <summary>
        /// Reuses one search form kept in App.frmSerachTransaction and creates a new one only when
        /// none exists or the old one was disposed. It is shown as a child of this form's MDI
        /// parent and brought to focus.
        /// </summary>
        private void btnSearchTransaction_Click(object sender, EventArgs e)
        {
            if (App.frmSerachTransaction == null || App.frmSerachTransaction.IsDisposed)
                App.frmSerachTransaction = new FrmSearchTransaction();

            App.frmSerachTransaction.MdiParent = this.MdiParent;
            App.frmSerachTransaction.Show();
            App.frmSerachTransaction.Focus();
        }

        /// <summary>
        /// A move needs a selected document that is already saved: no current row shows one message
        /// and AddNew or Edit mode shows another; only otherwise is MoveTransToNewPlace called.
        /// </summary>
        private void btnMoveTrans_Click(object sender, EventArgs e)
        {
            if (BindManager.CurrentRow == null)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا سند مورد نظر را جهت جابجايي انتخاب نماييد.",
                    "پيغام", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (BindManager.EditMode == EditModeStyle.AddNew || BindManager.EditMode == EditModeStyle.Edit)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("قبل از جابجايي سند لطفا سند مورد نظر را ذخيره نماييد.");
            }
            else
                MoveTransToNewPlace();

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
