/*
 * Maintains a chart of accounts: a tree of account codes, a detail editor bound through a
 * DataBindManager, and a second tab that pairs independent accounts with their dependent codes.
 * Load builds the status list, wires the combos and the bind manager in Initialize, then builds
 * the tree; after that, tree selections, parent-combo changes and bind-manager command events keep
 * the tree, the parent combo and the editor in step. The selectedNodeType field stops tree-driven
 * and combo-driven parent changes from triggering each other. NeedToFetchData marks the tree as
 * stale after edits on the independent-codes tab, so it is rebuilt when the first tab is shown
 * again. Quick search, status details, category and print windows are opened from buttons and key
 * presses.
 */
#region Using Derective

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Utils;
using Janus.Windows.GridEX.EditControls;
using MGS.Infra.UI.Controls;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

#endregion
namespace Dalvonor.Treasury.UI
{
    public partial class FinAccCode : Form
    {
        #region SelectFinAccCodeType enum
        /// <summary>
        /// Records which control started the current parent-account change, so the tree and the
        /// parent combo do not keep re-driving each other.
        /// </summary>
        private enum SelectAccCodeType
        {
            None,FromTree,FromCombo
        }
        #endregion
        #region Class Members
        /// <summary>
        /// Stays None between changes; a handler claims it only when it is None and releases it
        /// when done, so nested handlers see who started the change.
        /// </summary>
        private SelectAccCodeType selectedNodeType = SelectAccCodeType.None; 
        /// <summary>
        /// Binds the editor controls to FinAccCodesBFL and drives insert, update, delete and
        /// navigation; it is created in Initialize, so handlers that can fire earlier check it for
        /// null.
        /// </summary>
        private DataBindManager _BindManager;
        /// <summary>
        /// True while the tree may be out of date with the data; a true value makes tab 0 rebuild
        /// the tree when it is selected.
        /// </summary>
        private bool NeedToFetchData;
        /// <summary>
        /// Quick-search window; the Ctrl+F handler recreates it if it has been closed and disposed.
        /// </summary>
        private FrmQuickSearch frmQuickSrch;
        public TreeNode SrchPosNode;
        /// <summary>
        /// Result rows of the last FindFirst, ordered by complete code; FindNext walks through them
        /// by NextFindIndex.
        /// </summary>
        private DataTable dtRecords;
        /// <summary>
        /// Position in dtRecords of the node currently shown by the search; FindFirst resets it to
        /// 0.
        /// </summary>
        private int NextFindIndex;


        #endregion //Class Members

        #region Constructor
        public FinAccCode()
        {
            // The designer controls must exist before finAccCodeInfo is created and subscribed,
            // because its handler works on the bind manager and the form.
            InitializeComponent();
            finAccCodeInfo = new FinAccCodeInfo();
            // Lets another window ask this form to jump to an account; see
            // finAccItem_FinAccChange.
            finAccCodeInfo.FinAccChange += new FinAccCodeInfo.FinAccChangeHandler(finAccItem_FinAccChange);
            if (this.frmQuickSrch == null || this.frmQuickSrch.IsDisposed) this.frmQuickSrch = new FrmQuickSearch();
        }

        /// <summary>
        /// Runs once from Load. The combos are configured before they are registered with the bind
        /// manager, and the event handlers are attached before LoadData, so they are already in
        /// place for the first load.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            // Marks the tree as stale until Load has built it.
            NeedToFetchData = true;
            InitComboes();
            FillComboes();
            //MaskedTextBoxs Intialize
            this.txtFinAccCode.Mask = App.finAccSysInfo.GetMask(1, false);
            // All four amount boxes use the system price format instead of the designer's default
            // format.
            txtFinAccMinValRow.DataFormat = App.finAccSysInfo.PriceValFormat;
            txtFinAccMaxValRow.DataFormat = App.finAccSysInfo.PriceValFormat;
            txtFinAccDebitLimit.DataFormat = App.finAccSysInfo.PriceValFormat;
            txtFinAccCreditLimit.DataFormat = App.finAccSysInfo.PriceValFormat;

            // A new manager is created on each call, so the handlers below are attached once per
            // call.
            _BindManager = new DataBindManager();
            // Attaching to BindManager Events
            _BindManager.AfterCommandExec += new CommandExecEventHandler(_BindManager_AfterCommandExec);
            _BindManager.BeforeCommandExec += new CommandExecEventHandler(_BindManager_BeforeCommandExec);
            _BindManager.AfterValidateData += new ValidateDataEventHandler(_BindManager_AfterValidateData);
            _BindManager.EditModeChanged += new EditModeChangedEventHandler(_BindManager_EditModeChanged);
            // Setting BindManager Properties
            _BindManager.Service = new FinAccCodesBFL();

            //Controls of FinAccCodes Section...
            _BindManager.Controls.Add(txtFinAccCode);
            _BindManager.Controls.Add(txtFinAccPersianName);
            _BindManager.Controls.Add(txtFinAccEnglishName);
            _BindManager.Controls.Add(cmbFinAccEssence);
            _BindManager.Controls.Add(txtFinAccMinValRow);
            _BindManager.Controls.Add(txtFinAccMaxValRow);
            _BindManager.Controls.Add(txtFinAccDebitLimit);
            _BindManager.Controls.Add(txtFinAccCreditLimit);
            _BindManager.Controls.Add(chkFinAccHaveDocument);
            _BindManager.Controls.Add(chkFinAccHaveCenter);
            _BindManager.Controls.Add(chkFinAccHaveQty);
            _BindManager.Controls.Add(chkFinAccHaveTime);
            _BindManager.Controls.Add(chkFinAccHaveCurrency);
            _BindManager.Controls.Add(cmbDefaultCurrency);
            _BindManager.Controls.Add(txtMinorCode);
            _BindManager.Controls.Add(cmbFinAccParentCode);

            // The status changer was configured in CreateStatusList, which Load calls before
            // Initialize.
            _BindManager.Controls.Add(statusChangerMGS);

            // The navigator supplies the add, edit, delete and move buttons; the permission names
            // set on it in the designer apply to those buttons.
            _BindManager.Navigator = ultraNavigator;
            // Null criteria with the caller's ordering; Load passes FinAccCompleteCode ascending.
            _BindManager.LoadData(null, orderBy);
        }

        #endregion //Constructor

        #region Event Callers & Calleds
        /// <summary>
        /// Blocks adding a child under a parent that already has transaction rows. Rows without a
        /// parent and rows that are not new pass without a query.
        /// </summary>
        private void _BindManager_AfterValidateData(object sender, ValidateDataEventArgs e)
        {
            if (e.Row[FinAccCodesTable.FinAccParentID.ColumnName] == DBNull.Value || e.Row[FinAccCodesTable.FinAccParentID.ColumnName] == null)
                return;
            if (e.Row.RowState == DataRowState.Added)
            {
                FinTransactionRowBFL finTransactionRowBFL = new FinTransactionRowBFL();
                // Counts transaction rows whose FinAccID equals the new row's parent ID; any count
                // above zero shows the error and marks the row invalid.
                Criteria criteria = Criteria.EqualCriteria(FinAccCodesTable.FinAccID.ColumnName, e.Row[FinAccCodesTable.FinAccParentID.ColumnName]);
                int tmpCount = finTransactionRowBFL.GetRecordCount(criteria, null);
                if (tmpCount > 0)
                {
                    MessageBox.ShowMessage("با این سرفصل سند زده شده است.", "پیغام", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.IsValid = false;
                }
            }
            return;
        }
        /// <summary>
        /// Load order: restore the window position, build the sort order, configure the status
        /// list, run Initialize, then build and expand the tree. NeedToFetchData is cleared only
        /// after the tree exists.
        /// </summary>
        private void FinAccCode_Load(object sender, EventArgs e)
        {
            GeneralModules.LoadFormPos(this);
            OrderByItem item1 = new OrderByItem(FinAccCodesTable.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
            OrderBy orderBy = new OrderBy();
            orderBy.Add(item1);
            CreateStatusList();
            Initialize(orderBy);
            finAccCodesTree.CreateRootTreeNode();
            finAccCodesTree.ExpandAll();
            NeedToFetchData = false;

            InitPrintTypeContexMenu();
            
        }
        /// <summary>
        /// Binds the status changer to the FinAccIsBlock column; it shows GeneralName and stores
        /// GeneralDesc from the GeneralTable rows of the given type.
        /// </summary>
        private void CreateStatusList()
        {
            statusChangerMGS.DisplayMember = GeneralTableTable.GeneralName.ColumnName;
            statusChangerMGS.ValueMember = GeneralTableTable.GeneralDesc.ColumnName;
            statusChangerMGS.DataMember = FinAccCodesTable.FinAccIsBlock.ColumnName;
            statusChangerMGS.Criteria = Criteria.EqualCriteria(GeneralTableTable.GeneralType.ColumnName, 6);//6: GeneralType for FinAccStatus
            statusChangerMGS.Service = new GeneralTableBFL();
        }
        /// <summary>
        /// The parent combo lists accounts by complete code, stores FinAccID, and writes it into
        /// the row's FinAccParentID.
        /// </summary>
        private void InitComboes()
        {
            cmbFinAccParentCode.DisplayMember = FinAccCodesTable.FinAccCompleteCode.ColumnName;
            cmbFinAccParentCode.DataMember = FinAccCodesTable.FinAccParentID.ColumnName;
            cmbFinAccParentCode.ValueMember = FinAccCodesTable.FinAccID.ColumnName;
            
        }
        private void FillComboes()
        {
            FillEssenceCombo();
            FillCurrencyCombo();
            FillParentCodeCombo();
        }
        /// <summary>
        /// Essence choices are the GeneralTable rows of type 3; the combo shows GeneralName and
        /// stores GeneralCode in FinAccEssence.
        /// </summary>
        private void FillEssenceCombo()
        {
            cmbFinAccEssence.DataMember = FinAccCodesTable.FinAccEssence.ColumnName;
            cmbFinAccEssence.ValueMember = GeneralTableTable.GeneralCode.ColumnName;
            cmbFinAccEssence.DisplayMember = GeneralTableTable.GeneralName.ColumnName;
            cmbFinAccEssence.Criteria = Criteria.EqualCriteria(GeneralTableTable.GeneralType.ColumnName, 3);
            cmbFinAccEssence.Service = new GeneralTableBFL();
            // The first item is preselected only when there are at least two items.
            if (cmbFinAccEssence.Items.Count > 1)
                cmbFinAccEssence.SelectedIndex = 0;
        }
        private void FillCurrencyCombo()
        {
            cmbDefaultCurrency.Service = new GeneralCurrencyInfoBFL();
        }
        /// <summary>
        /// Gets its own FinAccCodesBFL so that sorting by complete code does not change the bind
        /// manager's service.
        /// </summary>
        private void FillParentCodeCombo()
        {
            FinAccCodesBFL finAccCodesBFL1 = new FinAccCodesBFL();
            OrderByItem item1 = new OrderByItem(FinAccCodesTable.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
            finAccCodesBFL1.OrderBy = new OrderBy();
            finAccCodesBFL1.OrderBy.Add(item1);
            cmbFinAccParentCode.Service = finAccCodesBFL1;
        }

        #region EventCalling & EventCalled...

        /// <summary>
        /// Before an update, stores the code as "-parent-code-", built from the combo text and the
        /// code box text, so that AfterCommandExec can find the node again once the tree has been
        /// rebuilt.
        /// </summary>
        private void _BindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command == CommandExecTypes.Update)
            {
                _CompleteCode = string.Format("-{0}-{1}-", cmbFinAccParentCode.Text, txtFinAccCode.Text);
            }
        }
        /// <summary>
        /// After an insert, the parent combo is disabled. After an update or a save, the tree and
        /// the parent combo are reloaded so they show the change.
        /// </summary>
        private void _BindManager_AfterCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command == CommandExecTypes.Insert)
            {
                cmbFinAccParentCode.Enabled = false;
            }
            if (e.Command == CommandExecTypes.Update || e.Command == CommandExecTypes.Save )
            {
                // While the manager is still in Update mode, the stored code is replaced with the
                // row's own dashed complete code.
                if (_BindManager.EditMode == EditModeStyle.Update)
                    _CompleteCode = _BindManager.CurrentRow[FinAccCodesTable.FinAccCompleteCodeWithDash.ColumnName].ToString();
                finAccCodesTree.CreateRootTreeNode();
                cmbFinAccParentCode.RefreshData();
                // Only the Update command reselects a node; after a save the rebuilt tree keeps
                // its default selection.
                if (e.Command == CommandExecTypes.Update)
                    finAccCodesTree.SelectFinAccNode(_CompleteCode);

                // The tree was just rebuilt, so a later switch to tab 0 does not need to rebuild
                // it again.
                NeedToFetchData = false;
            }
        }
        /// <summary>
        /// Runs when the tree selection changes. When browsing or editing, the editor moves to the
        /// selected account. When inserting, the selected node becomes the parent and its five flag
        /// values are copied into the new record's checkboxes.
        /// </summary>
        private void finAccCodesTree_FinAccChange(object sender, FinAccCodesTree.FinAccEventArgs e)
        {
            // Claims the change for the tree, so that setting the combo's SelectedValue below does
            // not start the combo's own timer lookup back into the tree.
            if (selectedNodeType == SelectAccCodeType.None)
                selectedNodeType = SelectAccCodeType.FromTree;

            // Browse and update both move the editor to the selected row; in Update mode this is
            // the same row the tree selection points to.
            if (_BindManager.EditMode == EditModeStyle.NoView || _BindManager.EditMode == EditModeStyle.Update)
            {
                if (e != null)
                {
                    Identity id = Identity.DiscoverPrimaryKey(e.FinAccRow);
                    _BindManager.MoveByID(id);
                }
            }
            if (_BindManager.EditMode == EditModeStyle.Insert)
            {
                if (e != null)
                {
                    // The parent combo is set only when the tree started the change; when the
                    // combo started it, the combo already holds the right value.
                    if (selectedNodeType == SelectAccCodeType.FromTree)
                        cmbFinAccParentCode.SelectedValue = e.FinAccRow[FinAccCodesTable.FinAccID.ColumnName];
                    
                    // The row's flag columns are cast straight to bool.
                    chkFinAccHaveCenter.Checked = (bool)e.FinAccRow[FinAccCodesTable.FinAccHaveCenter.ColumnName];
                    chkFinAccHaveDocument.Checked = (bool)e.FinAccRow[FinAccCodesTable.FinAccHaveDocument.ColumnName];
                    chkFinAccHaveQty.Checked = (bool)e.FinAccRow[FinAccCodesTable.FinAccHaveQty.ColumnName];
                    chkFinAccHaveTime.Checked = (bool)e.FinAccRow[FinAccCodesTable.FinAccHaveTime.ColumnName];
                    chkFinAccHaveCurrency.Checked = (bool)e.FinAccRow[FinAccCodesTable.FinAccHaveCurrency.ColumnName];
                }
                else
                {
                    chkFinAccHaveCenter.Checked = false;
                    chkFinAccHaveDocument.Checked = false;
                    chkFinAccHaveQty.Checked = false;
                    chkFinAccHaveTime.Checked = false;
                    chkFinAccHaveCurrency.Checked = false;
                    // A null selection resets the parent combo to its first item and clears the
                    // inherited flags.
                    cmbFinAccParentCode.SelectedIndex = 0;
                }

                // Focus goes to the code box, so the user can type the child code at once.
                txtFinAccCode.Focus();
            }
            // Shows the path of the selected node as the description of the higher levels.
            lblParentDesc.Text = finAccCodesTree.SelectedFullPath();
            //شرط براي جلوگيري از تکرار کد ورودي 
            //تغيير مستقيم ساينر بدون توجه به خود تغيير 
            //تغيير از طريق نود مربوطه
            if (selectedNodeType == SelectAccCodeType.FromTree)
                selectedNodeType = SelectAccCodeType.None;
        }
        /// <summary>
        /// Carries the complete code from BeforeCommandExec to AfterCommandExec, so the edited node
        /// can be selected again after the tree is rebuilt.
        /// </summary>
        private string _CompleteCode = string.Empty;        
        #endregion
        #endregion

        #region Other Member
        /// <summary>
        /// Shows the labels first and repaints, so they are visible while the query runs; it then
        /// fills in level, turnover, balance, transaction count and sub-account count for the
        /// current row in the current financial period.
        /// </summary>
        private void btnShowStatus_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            txtShowStatus.Text =
                "سطح حساب:" + Environment.NewLine +
                "گردش بدهکار:" + Environment.NewLine +
                "گردش بستانکار:" + Environment.NewLine +
                "مانده سرفصل:" + Environment.NewLine +
                "تعداد گردش:" + Environment.NewLine +
                "حساب فعال است:" + Environment.NewLine +
                "تعداد سرفصل هاي زير مجموعه:" + Environment.NewLine;
            this.Refresh();
            int level = Convert.ToInt16(_BindManager.CurrentRow[FinAccCodesTable.FinAccLevel.ColumnName]);
            // The stored FinAccLevel is passed through GetLevelFormLen to get the level number
            // that is displayed.
            int realLevel = App.finAccSysInfo.GetLevelFormLen(level);
            long finAccID = Convert.ToInt64(_BindManager.CurrentRow[FinAccCodesTable.FinAccID.ColumnName]);
            string finAccCompleteCode = _BindManager.CurrentRow[FinAccCodesTable.FinAccCompleteCode.ColumnName].ToString();
            long finPeriodID = App.finAccSysInfo.CurrentFinPeriodID;
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            DataTable dataTable1 = finAccCodesBFL.GetFinAccCodeInfo(finAccID, finAccCompleteCode, finPeriodID);
            // A DBNull debit total is treated as no turnover, and the else branch shows zeros.
            if (dataTable1.Rows[0]["SumDebitPrice"] != DBNull.Value)
            {
                // Balance is debit minus credit. For example, debit 1000 and credit 1500 give
                // -500, which is shown as 500 with the credit label; zero or above gets the debit
                // label.
                long sumRemainValue = Convert.ToInt64(dataTable1.Rows[0]["SumDebitPrice"]) - Convert.ToInt64(dataTable1.Rows[0]["SumCreditPrice"]);
                string finAccMode;
                if (sumRemainValue < 0)
                {
                    sumRemainValue = -sumRemainValue;
                    finAccMode = "بستانکار";
                }
                else
                {
                    finAccMode = "بدهکار";
                }
                txtShowStatus.Text =
                    "سطح حساب: " + realLevel.ToString() + Environment.NewLine +
                    "گردش بدهکار: " + Convert.ToDouble(dataTable1.Rows[0]["SumDebitPrice"]).ToString(App.finAccSysInfo.PriceValFormat) + Environment.NewLine +
                    "گردش بستانکار: " + Convert.ToDouble(dataTable1.Rows[0]["SumCreditPrice"]).ToString(App.finAccSysInfo.PriceValFormat) + Environment.NewLine +
                    "مانده سرفصل: " + Convert.ToDouble(sumRemainValue).ToString(App.finAccSysInfo.PriceValFormat) + Environment.NewLine +
                    "ماهيت سرفصل: " + finAccMode + Environment.NewLine +
                    "تعداد گردش: " + dataTable1.Rows[0]["FinTransCount"].ToString() + Environment.NewLine +
                    "حساب فعال است" + Environment.NewLine +
                    "تعداد سرفصل هاي زير مجموعه: " + dataTable1.Rows[0]["SubFinAccCodesCount"].ToString() + Environment.NewLine;
            }
            else
            {
                txtShowStatus.Text =
                    "سطح حساب: " + realLevel.ToString() + Environment.NewLine +
                    "گردش بدهکار: 0" + Environment.NewLine +
                    "گردش بستانکار: 0" + Environment.NewLine +
                    "مانده سرفصل: " + Environment.NewLine +
                    "تعداد گردش: 0" + Environment.NewLine +
                    "حساب فعال است: " + Environment.NewLine +
                    "تعداد سرفصل هاي زير مجموعه: 0" + Environment.NewLine;
            }
            this.Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// When an insert starts, the first essence is preselected. In both insert and update the
        /// currency combo is enabled only when the currency checkbox is checked, because the
        /// designer leaves the combo disabled.
        /// </summary>
        private void _BindManager_EditModeChanged(object sender, EditModeChangedEventArgs e)
        {
            if (e.EditMode == EditModeStyle.Insert)
            {
                if (cmbFinAccEssence.Items.Count > 1)
                    cmbFinAccEssence.SelectedIndex = 0;
            }
            if (e.EditMode == EditModeStyle.Insert || e.EditMode == EditModeStyle.Update)
            {
                cmbDefaultCurrency.Enabled = chkFinAccHaveCurrency.Checked;
            }
        }
        
        /// <summary>
        /// Does nothing when no record is loaded; otherwise opens the category window for the
        /// current FinAccID.
        /// </summary>
        private void btnFinAccCats_Click(object sender, EventArgs e)
        {
            if (_BindManager.RecCount <= 0)
                return;
            FinAccCategorySelected finAccCategorySelected = new FinAccCategorySelected();
            finAccCategorySelected.SelectedFinAccID = Convert.ToInt64(_BindManager.CurrentRow[FinAccCodesTable.FinAccID.ColumnName]);
            finAccCategorySelected.Show();
        }
        /// <summary>
        /// For the navigator's add and edit buttons, the currency combo's enabled state follows the
        /// currency checkbox.
        /// </summary>
        private void ultraNavigator_AfterButtonClick(object sender, ButtonClickEventArgs e)
        {
            if (e.Button.Name == "btnAddNew" || e.Button.Name == "btnEdit")
            {
                if (chkFinAccHaveCurrency.CheckState == CheckState.Checked)
                    cmbDefaultCurrency.Enabled = true;
                else
                    cmbDefaultCurrency.Enabled = false;
            }
        }
        /// <summary>
        /// Outside Insert and Update the combo keeps its state, so browsing does not unlock it.
        /// </summary>
        private void chkFinAccHaveCurrency_CheckedChanged(object sender, EventArgs e)
        {
            if (_BindManager.EditMode == EditModeStyle.Insert || _BindManager.EditMode == EditModeStyle.Update)
                cmbDefaultCurrency.Enabled = chkFinAccHaveCurrency.Checked;
        }

        #endregion

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Tab 0 rebuilds the tree only when it is marked stale. Tab 1 reloads the independent list
        /// each time it is shown.
        /// </summary>
        private void uiTab_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            switch (e.Page.Index)
            {
            case 0: 
                if (NeedToFetchData)
                {
                    finAccCodesTree.CreateRootTreeNode();
                    NeedToFetchData = false;
                }
                break;

            case 1: 
                finAccCodesIndependList.LoadData();
                break;
            }
            
        }

        /// <summary>
        /// An empty code disables the dependent list and leaves its contents alone. Otherwise the
        /// list is enabled, given the code, and loaded for the independent account's ID.
        /// </summary>
        private void finAccCodesIndependList_FinAccChange(object sender, Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList.FinAccEventArgs e)
        {
            if (e.FinAccCode == "")
            {
                finAccInDependCodesList.Enabled = false;
                return;
            }
            if (!finAccInDependCodesList.Enabled)
                finAccInDependCodesList.Enabled = true;

            finAccInDependCodesList.SelectedFinAccCode = e.FinAccCode;
            finAccInDependCodesList.LoadData(e.FinAccIndepID);
        }

        /// <summary>
        /// Edits on the independent tab can change accounts that the tree shows, so the tree is
        /// marked stale.
        /// </summary>
        private void finAccCodesIndependList_FinAccDataChanged(object sender, EventArgs e)
        {
            NeedToFetchData = true;
        }

        private void finAccInDependCodesList_FinAccDataChanged(object sender, EventArgs e)
        {
            NeedToFetchData = true;
        }

        /// <summary>
        /// Uses one search window stored on App and recreates it only when it is missing or
        /// disposed. It is shown as a child of this form's MDI parent, and the static countForm is
        /// incremented on every click.
        /// </summary>
        private void btnSeachFinAccCode_Click(object sender, EventArgs e)
        {
            if (App.finSearchAccCode == null || App.finSearchAccCode.IsDisposed)
                App.finSearchAccCode = new FinSearchAccCode();

            App.finSearchAccCode.MdiParent = MdiParent;
            App.finSearchAccCode.Show();
            FinSearchAccCode.countForm++;
            App.finSearchAccCode.Focus();
        }

        public FinAccCodeInfo finAccCodeInfo;

        /// <summary>
        /// Raised through finAccCodeInfo. In browse mode the editor moves to the requested row and
        /// this form takes focus; in any edit mode the user is told to leave that mode first, and
        /// the record stays where it is.
        /// </summary>
        private void finAccItem_FinAccChange(object sender, EventArgs e)
        {
            if (_BindManager.EditMode == EditModeStyle.NoView)
            {
                Identity id = Identity.DiscoverPrimaryKey(finAccCodeInfo.FinAccDataRow);
                _BindManager.MoveByID(id);
                this.Focus();
            }
            else if (_BindManager.EditMode == EditModeStyle.Update || _BindManager.EditMode == EditModeStyle.Insert
                || _BindManager.EditMode == EditModeStyle.Delete)
            {
                MessageBox.ShowMessage("فرم سرفصلهاي حسابداري نبايد در حالتهاي ويرايش يا اضافه باشد." +
                                        "لطفا ابتدا فرم را از اين حالات خارج کنيد.", "يادآوري", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Ctrl+F opens the quick search for the tree; the Delete key deletes the current record
        /// through the bind manager.
        /// </summary>
        private void finAccCodesTree_KeyDown(object sender, KeyEventArgs e)
        {
            TreeNode tmpNode = new TreeNode();

            switch (e.KeyCode)
            {
            case Keys.F:
                if(e.Control)
                {
                    if (this.frmQuickSrch == null || this.frmQuickSrch.IsDisposed) this.frmQuickSrch = new FrmQuickSearch();
                    // Each handler is removed before it is added, so pressing Ctrl+F again on the
                    // same window still leaves exactly one subscription per event.
                    frmQuickSrch.FindNext -= new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
                    frmQuickSrch.FindFirst -= new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
                    frmQuickSrch.Replace -= new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
                    frmQuickSrch.FindNext += new FrmQuickSearch.FindNextEventHandler(frmQuickSrch_FindNext);
                    frmQuickSrch.FindFirst += new FrmQuickSearch.FindFirstEventHandler(frmQuickSrch_FindFirst);
                    frmQuickSrch.Replace += new FrmQuickSearch.ReplaceEventHandler(frmQuickSrch_Replace);
                    frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.Find;
                    // The search box starts with the current account's Persian name, and replace
                    // is locked, so only find is available.
                    frmQuickSrch.DefaultSearchText = txtFinAccPersianName.Text;
                    frmQuickSrch.LockReplace = true;
                    frmQuickSrch.Show();
                }
                break;
            case Keys.Delete:
                try
                {
                    // Any exception from the delete is caught, and a message box is shown instead.
                    this._BindManager.Delete();
                }
                catch
                {
                    MessageBox.ShowMessage("تست");
                }
                break;
            }
        }
        /// <summary>
        /// Moves one row up or down through the last FindFirst results and selects that node in the
        /// tree. At either end the index stays the same, find stays false, and the not-found
        /// message is shown.
        /// </summary>
        private void frmQuickSrch_FindNext(object sender, FrmQuickSearch.FindEventArgs e)
        {
            bool find = false;
            this.Cursor = Cursors.WaitCursor;
            // Up needs an index above 0; down needs an index below Count - 1. For example, with 3
            // results the index can only move between 0 and 2.
            if (e.direction == FrmQuickSearch.Direct.UP && NextFindIndex > 0 )
            {
                NextFindIndex--;
                string f1 = dtRecords.Rows[NextFindIndex]["FinAccCompleteCode"].ToString();
                find = finAccCodesTree.SelectFinAccNode(f1);
            }
            else if (e.direction == FrmQuickSearch.Direct.Down && NextFindIndex < dtRecords.Rows.Count - 1)
            {
                NextFindIndex++;
                string f2 = dtRecords.Rows[NextFindIndex]["FinAccCompleteCode"].ToString();
                find = finAccCodesTree.SelectFinAccNode(f2);
            }

            if (find)
                frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.FindNext;
            else
                System.Windows.Forms.MessageBox.Show("سرفصل ديگري با اين عنوان يافت نشد.");
            this.Cursor = Cursors.Default;
            finAccCodesTree.Focus();
        }
        /// <summary>
        /// Queries accounts by Persian name, either containing the text or exactly equal to it,
        /// ordered by complete code, and selects the first match in the tree. On success the search
        /// window moves to its find-next page.
        /// </summary>
        private void frmQuickSrch_FindFirst(object sender, FrmQuickSearch.FindEventArgs e)
        {
            bool find = false;
            this.Cursor = Cursors.WaitCursor;
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            OrderByItem item1 = new OrderByItem(FinAccCodesTable.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
            OrderBy orderBy = new OrderBy();
            orderBy.Add(item1);


            // The results and the index are reset on every new search, so FindNext always starts
            // from the first match.
            dtRecords = new DataTable();
            NextFindIndex = 0;
            
            if (!e.wholetextSearch)
                dtRecords = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.LikeCriteria(FinAccCodesTable.FinAccPersianName.ColumnName, "%" + e.FindString + "%"), orderBy);
            else
                dtRecords = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTable.FinAccPersianName.ColumnName, e.FindString), orderBy);
            if (dtRecords.Rows.Count > 0)
            {
                string f1 = dtRecords.Rows[0]["FinAccCompleteCode"].ToString();
                find = this.SelectFinAccNode(f1);
            }
            else
                System.Windows.Forms.MessageBox.Show("سرفصلي با اين عنوان وجود ندارد.");
            if (find)
                frmQuickSrch.PageMode = FrmQuickSearch.ActiveTabPage.FindNext;
            this.Cursor = Cursors.Default;
            finAccCodesTree.Focus();
        }
        /// <summary>
        /// Lets other windows select an account in this form's tree by its complete code; returns
        /// the tree's result.
        /// </summary>
        public bool SelectFinAccNode(string CompleteCode)
        {
            return finAccCodesTree.SelectFinAccNode(CompleteCode);
        }
        private void frmQuickSrch_Replace(object sender, FrmQuickSearch.FindEventArgs e)
        {
        }
        /// <summary>
        /// The form's KeyPreview is set, so Escape closes it from any child control.
        /// </summary>
        private void FinAccCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void txtFinAccCode_TextChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs when the parent combo changes. In Insert or Update mode it works out the level of
        /// the new child from the chosen parent, sets the code mask for that level, and, when the
        /// user picked the parent in the combo during an insert, schedules the tree to select it.
        /// </summary>
        private void cmbFinAccParentCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedNodeType == SelectAccCodeType.None)
                selectedNodeType = SelectAccCodeType.FromCombo;

            // The null check is needed because the designer can raise this event before Initialize
            // has created the bind manager.
            if (_BindManager != null && (_BindManager.EditMode == EditModeStyle.Update || _BindManager.EditMode == EditModeStyle.Insert))
            {
                Identity id = new Identity(FinAccCodesTable.FinAccID);
                id.Columns[0].Value = cmbFinAccParentCode.SelectedValue;
                int level;
                int realLevel;
                // No parent means a top-level account; for example, an empty choice gives
                // realLevel 1 and the level-1 mask.
                if (id.Columns[0].Value == DBNull.Value)
                {
                    level = 0;
                    realLevel = 1;
                }
                else
                {
                    level = Convert.ToInt16(cmbFinAccParentCode.Service.GetByID(id)[FinAccCodesTable.FinAccLevel.ColumnName]);
                    // The child sits one level below its parent, so the parent's level from
                    // GetLevelFormLen is incremented by one.
                    realLevel = App.finAccSysInfo.GetLevelFormLen(level) + 1;
                    if (selectedNodeType == SelectAccCodeType.FromCombo)
                        if (_BindManager.EditMode == EditModeStyle.Insert)
                        {
                            // Stopping the timer and then enabling it restarts the 500 ms
                            // interval, so quick repeated combo changes lead to one tree lookup,
                            // 500 ms after the last one.
                            timerfetchData.Stop();
                            timerfetchData.Enabled = true;
                        }
                }

                txtFinAccCode.Mask = App.finAccSysInfo.GetMask(realLevel, realLevel);
                // An empty mask means the code box cannot hold a code at this level, so it is
                // cleared and made read-only.
                if (txtFinAccCode.Mask == "")
                {
                    txtFinAccCode.Text = string.Empty;
                    txtFinAccCode.ReadOnly = true;
                }
                else
                {
                    txtFinAccCode.ReadOnly = false;
                    txtFinAccCode.Focus();
                }
            }

            // Releases the claim taken at the top of this handler and returns focus to the combo,
            // away from the code box focused above.
            if (selectedNodeType == SelectAccCodeType.FromCombo)
            {
                selectedNodeType = SelectAccCodeType.None;
                cmbFinAccParentCode.Focus();
            }
        }

        private void FinAccCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }

        #region Print
        /// <summary>
        /// Adds two entries to the print menu: all levels below the selection, and only its direct
        /// children.
        /// </summary>
        private void InitPrintTypeContexMenu()
        {
            cntxMenuPrintType.MenuItems.Add("چاپ کليه سطوح", new EventHandler(OnPrintAllLevels_Click));
            cntxMenuPrintType.MenuItems.Add("چاپ يک سطح", new EventHandler(OnPrintJustOneLevel_Click));
        }
        /// <summary>
        /// With a tree selection, this matches accounts whose dashed complete code starts with the
        /// selected one, which gives the selected account and the codes below it. Without a
        /// selection, every account is printed. Both results are ordered by complete code.
        /// </summary>
        private void OnPrintAllLevels_Click(object sender, EventArgs e)
        {
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            DataTable tmpDataTable = new DataTable();
            if (this.finAccCodesTree.SelectedFinCode != null)
            {
                DataRow dataRow = this.finAccCodesTree.SelectedFinCode;
                OrderByItem item1 = new OrderByItem(FinAccCodesTable.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
                OrderBy orderBy = new OrderBy();
                orderBy.Add(item1);
                tmpDataTable = (DataTable)finAccCodesBFL.GetByCriteria(
                    Criteria.LikeCriteria(FinAccCodesTable.FinAccCompleteCodeWithDash.ColumnName, dataRow[FinAccCodesTable.FinAccCompleteCodeWithDash.ColumnName].ToString().Trim() + "%"),
                    orderBy);

            }
            else
            {
                OrderByItem item1 = new OrderByItem(FinAccCodesTable.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
                OrderBy orderBy = new OrderBy();
                orderBy.Add(item1);
                tmpDataTable = (DataTable)finAccCodesBFL.GetByCriteria(null, orderBy);
            }
            PrintFinAccList(tmpDataTable.DefaultView);
        }
        /// <summary>
        /// Prints the direct children of the selected account, or passes null to
        /// GetFinAccCodesChild when nothing is selected.
        /// </summary>
        private void OnPrintJustOneLevel_Click(object sender, EventArgs e)
        {
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            DataTable tmpDataTable = new DataTable();
            if (this.finAccCodesTree.SelectedFinCode != null)
            {
                DataRow dataRow = this.finAccCodesTree.SelectedFinCode;
                tmpDataTable = (DataTable)finAccCodesBFL.GetFinAccCodesChild(dataRow[FinAccCodesTable.FinAccID.ColumnName]);

            }
            else
            {
                tmpDataTable = (DataTable) finAccCodesBFL.GetFinAccCodesChild(null);
            }
            PrintFinAccList(tmpDataTable.DefaultView);
        }
        /// <summary>
        /// Opens the account-list report over the given view in a viewer window under the same MDI
        /// parent, titled from this form's caption.
        /// </summary>
        private void PrintFinAccList(DataView dv)
        {
            GeneralReportViewer grw = new GeneralReportViewer();
            grw.MdiParent = this.MdiParent;
            grw.DataForView = dv;
            grw.ReportFileName = "FinAccList.rdlc";
            grw.ReportFormTitle = "پيش چاپ " + this.Text;
            grw.AppKeyName = App.AppKeyName;
            grw.Show();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Opens the print-type menu at the button's top-left corner.
            cntxMenuPrintType.Show(btnPrint, new Point(0,0));
        }
        #endregion

        /// <summary>
        /// Fires once per scheduled lookup: it disables itself first, then selects the node whose
        /// text matches the combo's selected item, and puts focus back on the combo.
        /// </summary>
        private void timerfetchData_Tick(object sender, EventArgs e)
        {
            this.timerfetchData.Enabled = false;
            this.finAccCodesTree.SelectFinAccNode(cmbFinAccParentCode.SelectedItem.Text, false, false);
            this.cmbFinAccParentCode.Focus();
        }

        /// <summary>
        /// The code is padded only in Insert or Update mode, before the bind manager saves it.
        /// </summary>
        private void txtFinAccCode_Leave(object sender, EventArgs e)
        {
            if (_BindManager.EditMode == EditModeStyle.Update || _BindManager.EditMode == EditModeStyle.Insert)
                TrimText();
        }
            /// <summary>
            /// Pads each dash-separated part of the code with leading zeros to the length of the
            /// matching mask part. For example, mask "999-99" and text "5-3" give "005-03". A code
            /// made only of dashes and spaces is left as it is.
            /// </summary>
            private void TrimText()
            {
                if (txtFinAccCode.Text.Replace("-", "").Trim() == "")
                    return;
                string[] fill = txtFinAccCode.Text.Split('-');
                string[] mask = txtFinAccCode.Mask.Split('-');
                for (int i = 0; i < fill.Length; i++)
                {
                    while (fill[i].Length < mask[i].Length)
                        fill[i] = "0" + fill[i];
                    if (i < fill.Length - 1)//برای اینکه هنگام ذخیره سازی داده ها در خود متد چک نام مشکلی پیش نیاید
                        fill[i] += "-";
                }
                // The parts already end with their dashes, except the last one, so joining them
                // rebuilds the dashed code.
                txtFinAccCode.Text = string.Concat(fill);
            }
        }
    }
