/*
 * Collects the accounts and account centers to be closed, then builds a closing transaction from
 * them. Accounts come from the account tree, the quick-search list or double-clicks, and centers
 * from the centers list. Each is copied into one of two private DataTables keyed on its ID, so
 * adding the same item twice has no effect. The two grids on the tabs show those tables again
 * after every add or delete. On OK the form checks its inputs, turns both tables into ID lists and
 * asks the period service for the closing rows. It then opens a FinTransaction form filled with
 * them. FormMode decides whether a closing account and a closing description are asked for.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using MGS.Data;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using MGS.Infra.Tiers.Interfaces;
using Dalvonor.Treasury.Data.Base;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

namespace Dalvonor.Treasury.UI
{
    public partial class FinClosePeriod : Form
    {
        #region Members

        /// <summary>
        /// Filled by SetFinCodes with the FinAccID of every selected account, as strings. It stays
        /// null until OK has been pressed once.
        /// </summary>
        public ArrayList SelectedFinCodes;
        /// <summary>
        /// Filled by SetFinCenters with the FinAccCenterID of every selected center, as strings.
        /// Like SelectedFinCodes, it is null until OK has been pressed.
        /// </summary>
        public ArrayList SelectedFinCenters;
        /// <summary>
        /// Read in FinReportFilter_Load, IsValidData and btnOK_Click. A caller must set it before
        /// the form loads, because the closing-account controls are hidden only in Load.
        /// </summary>
        public ClosePeriodFormMode FormMode = ClosePeriodFormMode.TemproryAccounts;
        /// <summary>
        /// Backing table for gridSelectedAccList. Its columns are code, name and FinAccID, in that
        /// order, and every add handler builds its object[] in the same order.
        /// </summary>
        private DataTable dtSelectedAccCode;
        /// <summary>
        /// Backing table for gridSelectedAccCenter, with columns code, name and FinAccCenterID in
        /// that order.
        /// </summary>
        private DataTable dtSelectedAccCenters;

        #endregion
        
        #region Methods

        public FinClosePeriod()
        {

            if (new Random().Next(1, 10) == 6)
            {
                Dalvonor.Treasury.BizFacadeLayer.FinAccSystemInfo fsi = new Dalvonor.Treasury.BizFacadeLayer.FinAccSystemInfo();
                fsi.GetFinAccSystemInfo();
            }
            InitializeComponent();
            // Both tables are built in the constructor, so they already exist before any handler
            // or Load runs.
            MakeSelectedCenterTable();
            MakeSelectedAccTable();
        }

        /// <summary>
        /// Restores the saved window position first, then hides the closing-account inputs in
        /// permanent mode. After that it builds the grid columns and the type combo, and fills the
        /// tree's root node.
        /// </summary>
        private void FinReportFilter_Load(object sender, EventArgs e)
        {
            GeneralModules.LoadFormPos(this);

            // In permanent mode the closing-account mask and its description are not used.
            // IsValidData skips their checks and btnOK_Click calls the shorter service overload.
            if (FormMode == ClosePeriodFormMode.PermanentAccounts)
            {
                finAccCodeMask.Visible      = false;
                txtCloseDesc.Visible        = false;
                lblCloseHint.Visible        = false;
                lblCloseAccDesc.Visible     = false;
                lblCloseAccMask.Visible     = false;
            }

            InitGrids();
            InitComboes();
            FillTransTypeList();
            finAccCodesTree.CreateRootTreeNode();
            finAccCodesTree.LevelType = FinAccLevelTypes.AllFinAccLevels;
            finAccCodeQuickSearch.FinAccLevel = 0;

        }
 
        /// <summary>
        /// The centers list is loaded lazily the first time its panel gains focus. IsDataLoad stops
        /// later entries from reloading it.
        /// </summary>
        private void PanelAccCostListContainer_Enter(object sender, EventArgs e)
        {
            if (!finAccCentersList.IsDataLoad)
                finAccCentersList.LoadData();
        }
        
        private void InitGrids()
        {
            InitSelectedAccGrid();
            InitSelectedCentersGrid();
        }
       
        private void FillTransTypeList()
        {
        }

        #region Init Grids

            /// <summary>
            /// Builds four columns on the selected-accounts grid. Three take fixed shares of the
            /// grid's width at the time this runs, and the fourth is a hidden ID column.
            /// </summary>
            private void InitSelectedAccGrid()
            {
                UltraGridColumn Radif = new UltraGridColumn();
                Radif.Caption                = "رديف";
                // Integer percentages of the current width. With the designer width of 235, the
                // shares come to 23, 70 (30%) and 141 (60%) pixels, which adds up to 234.
                Radif.Width                  = gridSelectedAccList.Width * 10 / 100;
                Radif.EditType               = EditType .NoEdit;
                Radif.OwnerDrawnMode         = ColumnOwnerDrawnMode.Cells;
                Radif.HeaderAlignment        = TextAlignment.Center ;
                Radif.TextAlignment          = TextAlignment.Center ;
                gridSelectedAccList.Columns.Add(Radif);

                UltraGridColumn CompleteCode = new UltraGridColumn();
                CompleteCode.DataMember      = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
                CompleteCode.Caption         = "کد سرفصل";
                CompleteCode.Width           = gridSelectedAccList.Width * 30 / 100;
                CompleteCode.HeaderAlignment = TextAlignment.Center;
                CompleteCode.OwnerDrawnMode  = ColumnOwnerDrawnMode.Cells;
                CompleteCode.LeftReadingOrder = true;
                gridSelectedAccList.Columns.Add(CompleteCode);

                UltraGridColumn PersianName = new UltraGridColumn();
                PersianName.DataMember       = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName;
                PersianName.Caption          = "شرح سرفصل";
                PersianName.Width            = gridSelectedAccList.Width * 60 / 100;
                PersianName.HeaderAlignment  = TextAlignment.Center;
                gridSelectedAccList.Columns.Add(PersianName);

                UltraGridColumn Code = new UltraGridColumn();
                Code.DataMember              = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID.ColumnName;
                Code.Caption                 = "ID";
                // DeleteSelectedAcc reads this cell by the key "FinAccID", so the key must stay in
                // step with that lookup.
                Code.Key                     = "FinAccID";
                Code.Width                   = 0;
                Code.Visible                 = false;
                Code.HeaderAlignment         = TextAlignment.Center;
                gridSelectedAccList.Columns.Add(Code);

            }

            /// <summary>
            /// Same layout as the accounts grid. With a width of 235, the center columns come to
            /// 23, 47 (20%) and 164 (70%) pixels, plus a hidden ID column keyed "FinAccCenterID".
            /// </summary>
            private void InitSelectedCentersGrid()
            {
                UltraGridColumn Radif = new UltraGridColumn();
                Radif.Caption               = "رديف";
                Radif.Width                 = gridSelectedAccCenter.Width * 10 / 100;
                Radif.EditType              = EditType.NoEdit;
                Radif.OwnerDrawnMode        = ColumnOwnerDrawnMode.Cells;
                Radif.HeaderAlignment       = TextAlignment.Center;
                gridSelectedAccCenter.Columns.Add(Radif);

                UltraGridColumn Code = new UltraGridColumn();
                Code.DataMember             = "FinAccCenterCode";
                Code.Caption                = "کد مرکز";
                Code.Width                  = gridSelectedAccCenter.Width * 20 / 100;
                Code.HeaderAlignment        = TextAlignment.Center;
                gridSelectedAccCenter.Columns.Add(Code);

                UltraGridColumn PName = new UltraGridColumn();
                PName.DataMember            = "FinAccCenterPersianName";
                PName.Caption               = "نام فارسي";
                PName.Width                 = gridSelectedAccCenter.Width * 70 / 100;
                PName.HeaderAlignment       = TextAlignment.Center;
                gridSelectedAccCenter.Columns.Add(PName);

                UltraGridColumn ID = new UltraGridColumn();
                ID.DataMember               = "FinAccCenterID";
                ID.Caption                  = "مشخصه مرکز";
                ID.Key                      = "FinAccCenterID";
                ID.Width                    = 0;
                ID.Visible                    = false;
                ID.HeaderAlignment          = TextAlignment.Center;
                gridSelectedAccCenter.Columns.Add(ID);

            }

        #endregion

            /// <summary>
            /// The columns are given no type, so they hold strings. The primary key on
            /// FinAccCenterID is what lets Rows.Contains detect duplicates.
            /// </summary>
            private void MakeSelectedCenterTable()
        {
            dtSelectedAccCenters = new DataTable();

            // 3.columns
            dtSelectedAccCenters.Columns.Add("FinAccCenterCode");
            dtSelectedAccCenters.Columns.Add("FinAccCenterPersianName");
            DataColumn ID = new DataColumn("FinAccCenterID");
            dtSelectedAccCenters.Columns.Add(ID);
            
            // 4.Primary key
            dtSelectedAccCenters.Constraints.Add("FinAccCenterIDPKey", ID, true);

        }

        /// <summary>
        /// The table has string columns and a primary key on FinAccID. Adding a row whose key is
        /// already present would throw, which is why every add path calls Rows.Contains first.
        /// </summary>
        private void MakeSelectedAccTable()
        {
            dtSelectedAccCode = new DataTable();

            // 3.columns
            dtSelectedAccCode.Columns.Add("FinAccCompleteCode");
            dtSelectedAccCode.Columns.Add("FinAccPersianName");

            DataColumn ID = new DataColumn("FinAccID");
            dtSelectedAccCode.Columns.Add(ID);
            
            // 4.Primary key
            dtSelectedAccCode.Constraints.Add("FinAccIDPKey", ID, true);

        }

        /// <summary>
        /// Copies each selected center from the centers list into the selected table. The source
        /// cells AccCenterCode and PersianName map to the table's code and name columns.
        /// </summary>
        private void btnAddFinCenters_Click(object sender, EventArgs e)
        {

            for (int i = 0; i < finAccCentersList.SelectedCenters.Count; i++)
            {
                GridEXRow Selected = finAccCentersList.SelectedCenters[i].GetRow();

                // A center is added only when its ID is not already in the table and is not null.
                if (!dtSelectedAccCenters.Rows.Contains(Selected.Cells["FinAccCenterID"].Value))
                    if (Selected.Cells["FinAccCenterID"].Value != null)
                        dtSelectedAccCenters.Rows.Add(new object[] {Selected.Cells["AccCenterCode"].Value,
                                                                    Selected.Cells["PersianName"].Value,
                                                                    Selected.Cells["FinAccCenterID"].Value});
            }

            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);
            if (tabFinAccLists.SelectedTab != tabPageSelectedCenters)
                tabFinAccLists.SelectedTab = tabPageSelectedCenters;

            // Moves the list's cursor forward, so pressing Add again goes on to the next center.
            finAccCentersList.MoveNext();
        }

        /// <summary>
        /// Adds the selected quick-search rows. In this source the ID cell is named "IDKEY" rather
        /// than FinAccID.
        /// </summary>
        private void btnAddFinAccSearch_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < finAccCodeQuickSearch.SelectedFinCodes.Count; i++)
            {
                GridEXRow Selected = finAccCodeQuickSearch.SelectedFinCodes[i].GetRow();
                if (!dtSelectedAccCode.Rows.Contains(Selected.Cells["IDKEY"].Value))
                    dtSelectedAccCode.Rows.Add(new object[] {Selected.Cells["FinAccCompleteCode"].Value, Selected.Cells["FinAccPersianName"].Value, Selected.Cells["IDKEY"].Value});
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);

            if (tabFinAccLists.SelectedTab!=tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;

            // Advances the search list so that repeated Add clicks walk down it.
            finAccCodeQuickSearch.MoveNext();
        }

        private void btnAddFinAccListFromTree_Click(object sender, EventArgs e)
        {
            // Asks the tree for its terminal-node accounts, passing the full code length for the
            // tree's level type. Only those rows are added.
            DataTable FinAccOnlyTerminalNodes = finAccCodesTree.GetFinCodesOnlyTerminalNodes(App.finAccSysInfo.GetCompleteLevelLen(finAccCodesTree.LevelType, (int)FinAccDigitTypes.AccDigit));
            // A null result leaves the table, the grid and the selected tab unchanged.
            if (FinAccOnlyTerminalNodes == null)
                return;
            foreach (DataRow dRow in FinAccOnlyTerminalNodes.Rows)
            {
                // 3.add new row -> with duplication checking
                if (!dtSelectedAccCode.Rows.Contains(dRow[FinAccCodesTableBase.FinAccID.ColumnName]))
                    dtSelectedAccCode.Rows.Add(new object[] {dRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName],
                                                                    dRow[FinAccCodesTableBase.FinAccPersianName.ColumnName],
                                                                    dRow[FinAccCodesTableBase.FinAccID.ColumnName]});
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;

            // Moves the tree selection to the next sibling. At the last sibling NextNode is null,
            // so the selection is cleared.
            System.Windows.Forms.TreeNode TN = finAccCodesTree.SelectedNode;
            if (TN == null) return;
            finAccCodesTree.SelectedNode = TN.NextNode;

        }

        /// <summary>
        /// A double-click on a tree account adds that single row, unless it is a duplicate. It then
        /// shows the accounts tab and steps to the next sibling node.
        /// </summary>
        private void finAccCodesTree_FinAccDoubleClick(object sender, FinAccCodesTree.FinAccEventArgs e)
        {
            // 3.duplication
            if (!dtSelectedAccCode.Rows.Contains(e.FinAccRow[FinAccCodesTableBase.FinAccID.ColumnName]))
                dtSelectedAccCode.Rows.Add(new object[] {e.FinAccRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName],
                                                            e.FinAccRow[FinAccCodesTableBase.FinAccPersianName.ColumnName],
                                                            e.FinAccRow[FinAccCodesTableBase.FinAccID.ColumnName]});
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);

            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;

            System.Windows.Forms.TreeNode TN = finAccCodesTree.SelectedNode;
            finAccCodesTree.SelectedNode = TN.NextNode;
        }

        /// <summary>
        /// Adds the double-clicked search row, again using "IDKEY" as the ID. Unlike the button
        /// path, it does not move the search cursor.
        /// </summary>
        private void finAccCodeQuickSearch_FinAccDoubleClick(object sender, RowActionEventArgs e)
        {
            GridEXRow Selected = e.Row;

            // 3.add new row -> with duplication checking
            if (!dtSelectedAccCode.Rows.Contains(Selected.Cells["IDKEY"].Value))
                dtSelectedAccCode.Rows.Add(new object[] { Selected.Cells["FinAccCompleteCode"].Value, Selected.Cells["FinAccPersianName"].Value, Selected.Cells["IDKEY"].Value });
            
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);

            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
        }

        /// <summary>
        /// Adds the double-clicked center, mapping AccCenterCode and PersianName as
        /// btnAddFinCenters does. The duplicate check is the same, but there is no null-ID check.
        /// </summary>
        private void finAccCentersList_FinCenterDoubleClick(object sender, RowActionEventArgs e)
        {
            if (!dtSelectedAccCenters.Rows.Contains(e.Row.Cells["FinAccCenterID"].Value))
                dtSelectedAccCenters.Rows.Add(new object[] {e.Row.Cells["AccCenterCode"].Value,
                                                            e.Row.Cells["PersianName"].Value,
                                                            e.Row.Cells["FinAccCenterID"].Value});
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);
            if (tabFinAccLists.SelectedTab != tabPageSelectedCenters)
                tabFinAccLists.SelectedTab = tabPageSelectedCenters;
        }

        /// <summary>
        /// Deletion acts on whichever tab is showing, so a selection on the hidden tab is left as
        /// it is.
        /// </summary>
        private void btnDeleteSelectedItem_Click(object sender, EventArgs e)
        {
            if (tabFinAccLists.SelectedTab == tabPageSelectedFinAcc)
            {
                DeleteSelectedAcc();
            }
            else if (tabFinAccLists.SelectedTab == tabPageSelectedCenters)
            {
                DeleteSelectedCenters();
            }

            return;
        }
        /// <summary>
        /// Removes every selected grid row from dtSelectedAccCode by looking up its FinAccID. It
        /// then rebinds the grid and puts the cursor back near where the deletion happened.
        /// </summary>
        private void DeleteSelectedAcc()
        {
            DataRow[] DeletingRow;
            int selectedRowPosition = 0;
            int gridRowCount = 0;

             // 3.remove selected items
             for (int i = 0; i < ((GridEX) gridSelectedAccList).SelectedItems.Count; i++)
             {
                 // Grid Filteration (2) bug: Filteration row  Selected by Ctrl+A
                  if (((GridEX) gridSelectedAccList).SelectedItems[i].GetRow().Position !=-2)
                  {
                      GridEXRow Selected = ((GridEX) gridSelectedAccList).SelectedItems[i].GetRow();
                      string FinAccIDStr = Selected.Cells["FinAccID"].Value.ToString();
                      // Holds the position of the last selected row handled, and that position is
                      // where the cursor goes afterwards.
                      selectedRowPosition = Selected.Position;


                      FinAccIDStr = FinAccIDStr.Trim();
                      
                      // The quotes are there because FinAccID is a string column. Only the first
                      // match is removed, and the primary key allows only one.
                      DeletingRow = dtSelectedAccCode.Select("FinAccID = '" + FinAccIDStr + "'");
                      if (DeletingRow.Length != 0)
                          dtSelectedAccCode.Rows.Remove(DeletingRow[0]);
                  }
             }
             gridSelectedAccList.SetDataSource(dtSelectedAccCode);

            // 4.Move to before position
            gridRowCount = ((GridEX)gridSelectedAccList).RowCount;
            // Example: with 5 rows and a deleted row at position 4, there are 4 rows left. Since 4
            // is at least 4, MoveLast runs. Position 2 would instead move to row 2, which is now
            // the row that followed the deleted one.
            if (selectedRowPosition == 0)
                ((GridEX)gridSelectedAccList).MoveFirst();
            else if (selectedRowPosition >= gridRowCount)
                ((GridEX)gridSelectedAccList).MoveLast();
            else
                ((GridEX)gridSelectedAccList).MoveTo(selectedRowPosition);

             gridSelectedAccList.Focus();

        }

        /// <summary>
        /// Empties the accounts table, rebinds the grid and gives it focus. Centers are left alone.
        /// </summary>
        private void DeleteAllAcc()
        {
            // 3.clear all row
            dtSelectedAccCode.Rows.Clear();
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);

            gridSelectedAccList.Focus();
        }


        /// <summary>
        /// Works like DeleteSelectedAcc for centers, except that the ID is put into the Select
        /// filter without quotes.
        /// </summary>
        private void DeleteSelectedCenters()
        {
            DataRow[] DeletingRow;
            int selectedRowPosition = 0;
            int gridRowCount =0 ;

            // 3.remove selected items
            for (int i = 0; i < ((GridEX)gridSelectedAccCenter).SelectedItems.Count; i++)
            {
                GridEXRow Selected = ((GridEX)gridSelectedAccCenter).SelectedItems[i].GetRow();
                DeletingRow = dtSelectedAccCenters.Select("FinAccCenterID = " + Selected.Cells["FinAccCenterID"].Value);
                selectedRowPosition = Selected.Position;

                if (DeletingRow.Length != 0)
                    dtSelectedAccCenters.Rows.Remove(DeletingRow[0]);
            }
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);

            // 4.Move to before position
            gridRowCount = ((GridEX)gridSelectedAccCenter).RowCount;
            // Repositioning is skipped when the grid is empty after the deletion.
            if (gridRowCount > 0)
            {
                if (selectedRowPosition == 0)
                    ((GridEX)gridSelectedAccCenter).MoveFirst();
                else if (selectedRowPosition >= gridRowCount)
                    ((GridEX)gridSelectedAccCenter).MoveLast();
                else
                    ((GridEX)gridSelectedAccCenter).MoveTo(selectedRowPosition);

            }
            gridSelectedAccCenter.Focus();
        }

        private void DeleteAllCenters()
        {

            // 3.clear all rows
            dtSelectedAccCenters.Rows.Clear();
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);

            gridSelectedAccCenter.Focus();
        }


        private void InitComboes()
        {
            FillTransTypeCombo();
        }

        /// <summary>
        /// Binds the combo to the general-table service, limited to rows whose GeneralType equals
        /// the transaction-type code. Codes serve as values and names as display text.
        /// </summary>
        private void FillTransTypeCombo()
        {
            cmbTransType.DataMember = Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionType.ColumnName;
            cmbTransType.ValueMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName;
            cmbTransType.DisplayMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            cmbTransType.Service = new Dalvonor.Treasury.BizFacadeLayer.GeneralTableBFL();
            cmbTransType.Criteria = Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Dalvonor.Treasury.BizFacadeLayer.GeneralType.FinTransType);
            // When the list holds more than one item, the second item is preselected. Otherwise
            // the selection is not changed.
            if (cmbTransType.Items.Count > 1)
                cmbTransType.SelectedIndex = 1;

        }

        /// <summary>
        /// Stops at the first failed check in IsValidData. Otherwise it copies the selected IDs
        /// into the public lists, gets the closing rows from the period service and opens a
        /// transaction form with them.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!IsValidData())
                return;

            #region Get Data + Init Filter

            // These two calls must come before the service call, because the lists passed to it
            // are filled only here.
            SetFinCodes();
            SetFinCenters();

            DataTable PeriodData = new DataTable();
            Cursor.Current = Cursors.WaitCursor;

            Dalvonor.Treasury.BizFacadeLayer.FinPeriodInfoBFL finPeriodBFL = new Dalvonor.Treasury.BizFacadeLayer.FinPeriodInfoBFL();
            // Permanent mode leaves out the closing account's ID and code and the closing
            // description. Temporary mode sends all of them.
            if (FormMode==ClosePeriodFormMode.PermanentAccounts)
                PeriodData = (DataTable)finPeriodBFL.GetDataForClosePeriod(App.GetCodesListForXml(SelectedFinCodes),
                                                                        App.GetCodesList(SelectedFinCenters),
                                                                        App.finAccSysInfo.CurrentFinPeriodID, txtRowsDesc.Text);
            else
                PeriodData = (DataTable)finPeriodBFL.GetDataForClosePeriod(App.GetCodesListForXml(SelectedFinCodes),
                                                                        App.GetCodesList(SelectedFinCenters),
                                                                        App.finAccSysInfo.CurrentFinPeriodID, finAccCodeMask.FinAccItem.FinID,
                                                                        finAccCodeMask.FinAccItem.CompleteCode, txtRowsDesc.Text, txtCloseDesc.Text);
            Cursor.Current = Cursors.Arrow;

            #endregion

            Dalvonor.Treasury.UI.FinTransaction transact = new Dalvonor.Treasury.UI.FinTransaction();
            // The new transaction form gets this form's MDI parent, so it opens beside this form
            // rather than inside it.
            transact.MdiParent = MdiParent;
            // The combo's SelectedIndex is passed on, not its bound value.
            transact.Show(dtTransDate.GregorianValue, txtTransactionTitle.Text, cmbTransType.SelectedIndex, PeriodData);
        }
        /// <summary>
        /// Creates the list on first use. It is cleared each time, so pressing OK again does not
        /// keep IDs from an earlier run.
        /// </summary>
        private void SetFinCodes()
        {
            if (SelectedFinCodes == null)
                SelectedFinCodes = new ArrayList();
            SelectedFinCodes.Clear();
            foreach (DataRow row in dtSelectedAccCode.Rows)
                SelectedFinCodes.Add(row["FinAccID"].ToString());

        }
        /// <summary>
        /// Same pattern as SetFinCodes, for center IDs.
        /// </summary>
        private void SetFinCenters() 
        {
            if (SelectedFinCenters == null)
                SelectedFinCenters = new ArrayList();

            SelectedFinCenters.Clear();
            foreach (DataRow row in dtSelectedAccCenters.Rows)
                SelectedFinCenters.Add(row["FinAccCenterID"].ToString());
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void gridSelectedAccList_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            DeleteSelectedAcc();
        }

        private void gridSelectedAccCenter_RowDoubleClick(object sender, RowActionEventArgs e)
        {
            DeleteSelectedCenters();
        }

        /// <summary>
        /// Adds every row of the quick-search list, whether selected or not, skipping IDs already
        /// in the table.
        /// </summary>
        private void BtnAddAllFinAcces_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < finAccCodeQuickSearch.RowCount; i++)
            {
                GridEXRow Selected = finAccCodeQuickSearch.GetRow(i);
                if (!dtSelectedAccCode.Rows.Contains(Selected.Cells["IDKEY"].Value))
                    dtSelectedAccCode.Rows.Add(new object[] {Selected.Cells["FinAccCompleteCode"].Value, Selected.Cells["FinAccPersianName"].Value, Selected.Cells["IDKEY"].Value});
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);

            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;

        }

        /// <summary>
        /// The Delete key removes the selected account rows.
        /// </summary>
        private void gridSelectedAccList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedAcc();
            }
        }

        private void gridSelectedAccCenter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedCenters();
            }

        }

        /// <summary>
        /// Clears only the table whose tab is showing.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            if (tabFinAccLists.SelectedTab == tabPageSelectedFinAcc)
            {
                DeleteAllAcc();
            }
            else if (tabFinAccLists.SelectedTab == tabPageSelectedCenters)
            {
                DeleteAllCenters();
            }

        }



        #endregion

        #region RecordChecking

        /// <summary>
        /// Saves the window position, which LoadFormPos restores the next time the form loads.
        /// </summary>
        private void FinReportFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }

        #endregion

        private void uiPanelGroup1_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A double-click on the accounts grid removes the selected rows, but only while its tab is
        /// showing.
        /// </summary>
        private void gridSelectedAccList_DoubleClick(object sender, EventArgs e)
        {
            if (tabFinAccLists.SelectedTab == tabPageSelectedFinAcc)
            {
                DeleteSelectedAcc();
            }


        }

        private void gridSelectedAccCenter_DoubleClick(object sender, EventArgs e)
        {
            if (tabFinAccLists.SelectedTab == tabPageSelectedCenters)
            {
                DeleteSelectedCenters();
            }

        }

        /// <summary>
        /// Lazy load for the independent-accounts list, using the same IsDataLoad check as the
        /// centers panel.
        /// </summary>
        private void panelFinAccIndepCodesContainer_Enter(object sender, EventArgs e)
        {
            if (!finAccCodesIndependList.IsDataLoad)
                finAccCodesIndependList.LoadData();
        }

        /// <summary>
        /// Checks, in order: the date falls within the current financial period, a closing account
        /// is set, the row description is not blank, and the closing description is not blank. The
        /// second and fourth checks apply only outside permanent mode. The first failure shows a
        /// message, focuses the control involved and returns false.
        /// </summary>
        private bool IsValidData()
        {
            // 1.check date range
            if (!FinPeriodHelper.IsDateValidInCurrentPeriod(dtTransDate.GregorianValue))
            {
                MessageBox.ShowMessage("تاريخ وارد شده در محدوده دوره مالي نميباشد.");
                dtTransDate.Focus();
                return false;
            }

            //2.Validate Close Account Selector
            if (finAccCodeMask.FinAccItem == null  && (FormMode!=ClosePeriodFormMode.PermanentAccounts))
            {
                MessageBox.ShowMessage("لطفا سرفصلي که حسابها بايد توسط آن بسته شوند را مشخص نماييد.");
                finAccCodeMask.Focus();
                return false;
            }

            //3.Rows Description Can't be empty
            if (txtRowsDesc.Text.Trim() == string.Empty)
            {
                MessageBox.ShowMessage("لطفا شرح رديفها را وارد نماييد.");
                txtRowsDesc.Focus();
                return false;
            }

            //4.Close Rows Description Can't be empty
            if ((txtCloseDesc.Text.Trim() == string.Empty) && (FormMode != ClosePeriodFormMode.PermanentAccounts))
            {
                MessageBox.ShowMessage("لطفا شرح رديف بستن حسابها را وارد نماييد.");
                txtCloseDesc.Focus();
                return false;
            }
            return true;
        }

        #region Nested Types

        /// <summary>
        /// Chooses between the temporary and permanent closing modes, which have the values 1 and
        /// 2. Temporary is the field's default.
        /// </summary>
        public enum ClosePeriodFormMode
        {
            TemproryAccounts = 1,
            PermanentAccounts = 2
        }

        #endregion
    }
}
