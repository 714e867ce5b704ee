/*
 * Lists temporary ledger documents produced by another system, lets the user correct their detail
 * rows, and then transfers or deletes them. On Load the two grids get their columns and the system
 * list is filled. btnShow_Click builds a criteria from the chosen system, FinPeriodID, the
 * optional date range and the "not yet transferred" checkbox, then binds the header grid.
 * Selecting a header row loads its detail rows sorted by FinTransactionsTempDRow, and editing is
 * unlocked only while that header's FinTransactionsHID is empty. Detail rows can be reordered with
 * Ctrl+Up/Down and saved with fresh numbers; Register and Delete act on all selected headers and
 * then rebuild the list.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Janus.Windows.GridEX;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;
using FinAccCenters = Dalvonor.Treasury.UI.Controls.FinAccCenters;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    public partial class FinTempDocsInFinSystem : UserControl
    {
        public string ConnString
        {
            get { return _ConnString; }
            set { _ConnString = value; }
        }
        /// <summary>
        /// Lower date bound for the header query. It is null whenever the date filter checkbox is
        /// cleared, so FillHeaderGridByCritria adds no lower limit even if the picker holds a
        /// value.
        /// </summary>
        public DateTime? SelectedDocsDateFrom
        {
            get
            {
                if (chkDateFilter.Checked) return this.dttFrom.GregorianValue;
                return null;
            }
        }
        /// <summary>
        /// Upper date bound, null unless the date filter is checked. The query adds one day to it
        /// and compares with less-than, so the whole last day is included.
        /// </summary>
        public DateTime? SelectedDocsDateTo
        {
            get
            {
                if (chkDateFilter.Checked) return this.dttTo.GregorianValue;
                return null;
            }
        }
        /// <summary>
        /// Fiscal period used to filter headers and passed to the transfer. If it is 0 when
        /// btnRegister_Click runs, it is replaced by the period containing today, and that value
        /// then stays for later header queries.
        /// </summary>
        public long FinPeriodID
        {
            get { return _FinPeriodID; }
            set { _FinPeriodID = value; }
        }
        /// <summary>
        /// Read only in FillCmbSysNames during Load; when false the system combo is disabled, which
        /// holds the user to SystemKeyName. It must be set before the control loads to have any
        /// effect.
        /// </summary>
        public bool IsFinSystem
        {
            get { return _IsFinSystem; }
            set { _IsFinSystem = value; }
        }
        /// <summary>
        /// System code preselected in the combo during Load. It must match one of the codes added
        /// in FillCmbSysNames, and an empty value skips the preselection.
        /// </summary>
        public string SystemKeyName
        {
            get { return _SystemKeyName; }
            set { _SystemKeyName = value; }
        }
        string _ConnString = string.Empty;
        long _FinPeriodID = 0;
        bool _IsFinSystem = false;
        string _SystemKeyName = string.Empty;
        public FinTempDocsInFinSystem()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds both grids' columns before any data is bound, then fills the system list.
        /// FillCmbSysNames reads IsFinSystem and SystemKeyName here, so both must already be set.
        /// </summary>
        private void FinTempDocsInFinSystem_Load(object sender, EventArgs e)
        {
            this.InitGridHeader();
            this.InitGridHDetail();
            this.FillCmbSysNames();

        }
        /// <summary>
        /// Binds the combo to a fixed two-row table. Its Value column holds the code that
        /// FillHeaderGridByCritria compares with FinTransactionsTempHSysName.
        /// </summary>
        private void FillCmbSysNames()
        {
            DataTable SysTbl = new DataTable();
            SysTbl.Columns.Add("Text");
            SysTbl.Columns.Add("Value");
            SysTbl.Rows.Add("سیستم انبار", "SHWHS");
            SysTbl.Rows.Add("سیستم فروش", "SHSLS");
            this.cmbSystems.DisplayMember = "Text";
            this.cmbSystems.ValueMember = "Value";
            this.cmbSystems.DataSource = SysTbl;
            // SelectedValue is set after DataSource, because a value can only match an item once
            // the list is bound.
            if (!string.IsNullOrEmpty(this.SystemKeyName))
                this.cmbSystems.SelectedValue = this.SystemKeyName;
            this.cmbSystems.Enabled = this.IsFinSystem;
        }
        /// <summary>
        /// Header columns use widths that are percentages of the header grid's width at load time,
        /// with integer division. For example, a width of 842 gives 842*10/100 = 84 pixels for the
        /// row column.
        /// </summary>
        private void InitGridHeader()
        {
            UltraGridColumn column = new UltraGridColumn();
            column.Caption = "رديف";
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Static;
            column.Width = this.grdHeader.Width * 10 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.Key = "GRIDROW";

            this.grdHeader.Columns.Add(column);

            // The ID column is hidden but must stay, because SelectionChanged, Register and Delete
            // read FinTransactionsTempHID from the row cells by this key.
            column = new UltraGridColumn();
            column.Caption = "ID";
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName;
            column.Width = this.grdHeader.Width * 6 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
            column.Selectable = false;
            column.Visible = false;

            this.grdHeader.Columns.Add(column);

            // This column is also hidden but read by key. A non-null FinTransactionsHID marks a
            // header that has already been transferred: it locks editing and blocks register and
            // delete for any selection that contains it.
            column = new UltraGridColumn();
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName;
            column.Width = this.grdHeader.Width * 6 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
            column.Selectable = false;
            column.Visible = false;

            this.grdHeader.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "تاریخ";
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Date;
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName;
            column.Width = this.grdHeader.Width * 15 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdHeader.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "عنوان";
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHTitle.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHTitle.ColumnName;
            column.Width = this.grdHeader.Width * 40 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdHeader.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "عنوان لاتین";
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHEnglishTitle.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHEnglishTitle.ColumnName;
            column.Width = this.grdHeader.Width * 40 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdHeader.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "شماره ارجاع ";
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHReferNo.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHReferNo.ColumnName;
            column.Width = this.grdHeader.Width * 12 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdHeader.Columns.Add(column);

            // The type column stays bound to the data but is hidden and not selectable.
            column = new UltraGridColumn();
            column.Caption = "نوع";
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHType.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHType.ColumnName;
            column.Width = this.grdHeader.Width * 9 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
            column.Selectable = false;
            column.Visible = false;

            this.grdHeader.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "سیستم";
            column.DataMember = FinTransactionsTempHTableBase.FinTransactionsTempHSysDesc.ColumnName;
            column.Key = FinTransactionsTempHTableBase.FinTransactionsTempHSysDesc.ColumnName;
            column.Width = this.grdHeader.Width * 30 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
            column.Selectable = false;

            this.grdHeader.Columns.Add(column);
            
        }
        /// <summary>
        /// Detail columns also take their widths from grdHeader.Width, not grdDetails.Width, so
        /// both grids scale from the same base value.
        /// </summary>
        private void InitGridHDetail()
        {
            UltraGridColumn column = new UltraGridColumn();
            column.Caption = "رديف";
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Static;
            column.Width = this.grdHeader.Width * 10 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.Key = "GRIDROW";

            this.grdDetails.Columns.Add(column);

            // The hidden row-number column drives the detail order. SelectionChanged sorts by it,
            // Ctrl+Up/Down rewrites it, and btnSave_Click renumbers it before saving.
            column = new UltraGridColumn();
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName;
            column.Visible = false;

            this.grdDetails.Columns.Add(column);
            
            // The account code uses a custom editor supplied in grdDetails_InitCustomEdit and
            // owner-drawn cells painted in grdDetails_DrawGridArea.
            column = new UltraGridColumn();
            column.Caption = " کد سرفصل";
            column.DataMember = FinTransactionsTempRowTableBase.FinAccCode.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinAccCode.ColumnName;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Custom;
            column.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            column.Width = this.grdHeader.Width * 20 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdDetails.Columns.Add(column);

            // The center code is handled the same way, with FinAccCenters as its editor.
            column = new UltraGridColumn();
            column.Caption = "کد مرکز";
            column.DataMember = FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Custom;
            column.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            column.Width = this.grdHeader.Width * 12 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "شرح";
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDDesc.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDDesc.ColumnName;
            column.Width = this.grdHeader.Width * 40 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdDetails.Columns.Add(column);

            // The ###,### format groups thousands, so 1234567 shows as 1,234,567. A zero shows as
            // an empty cell, because every digit placeholder is optional.
            column = new UltraGridColumn();
            column.Caption = " بدهکار";
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDDebitPrice.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDDebitPrice.ColumnName;
            column.Width = this.grdHeader.Width * 18 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.FormatString = "###,###";

            this.grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "بستانکار";
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDCreditPrice.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDCreditPrice.ColumnName;
            column.Width = this.grdHeader.Width * 18 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.FormatString = "###,###";

            this.grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "شماره مدرک";
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDDocNo.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDDocNo.ColumnName;
            column.Width = this.grdHeader.Width * 12 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "تاریخ مدرک ";
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Date;
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDDate.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDDate.ColumnName;
            column.Width = this.grdHeader.Width * 15 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            this.grdDetails.Columns.Add(column);

            // Latin description and quantity stay bound to the data but are hidden.
            column = new UltraGridColumn();
            column.Caption = "شرح لاتین";
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDEnglishDesc.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDEnglishDesc.ColumnName;
            column.Width = this.grdHeader.Width * 40 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.Visible = false;

            this.grdDetails.Columns.Add(column);

            column = new UltraGridColumn();
            column.Caption = "تعداد";
            column.DataMember = FinTransactionsTempRowTableBase.FinTransactionsTempDQty.ColumnName;
            column.Key = FinTransactionsTempRowTableBase.FinTransactionsTempDQty.ColumnName;
            column.Width = this.grdHeader.Width * 12 / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.Visible = false;

            this.grdDetails.Columns.Add(column);

        }

        /// <summary>
        /// Starts from a null criteria, ANDs in each filter, and binds the result ordered by date
        /// ascending. A system must be selected, since SelectedValue is converted with ToString
        /// directly.
        /// </summary>
        private void FillHeaderGridByCritria()
        {

            DataTable HeaderDataTbl = new DataTable();
            FinTransactionsTempHBFL acbFacade = new FinTransactionsTempHBFL();
            Criteria crit = null;
            OrderBy odBy = new OrderBy();
            odBy.Add(new OrderByItem(FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName, OrderingType.Ascending));
            crit = Criteria.AndCriteria(crit, Criteria.EqualCriteria(FinTransactionsTempHTableBase.FinTransactionsTempHSysName.ColumnName, this.cmbSystems.SelectedValue.ToString()));
            // The system and period filters are always applied; the date and "new only" filters
            // are optional.
            crit = Criteria.AndCriteria(crit, Criteria.EqualCriteria(FinTransactionsTempHTableBase.FinPeriodID.ColumnName, this.FinPeriodID));
            if (this.SelectedDocsDateFrom.HasValue)
                crit = Criteria.AndCriteria(crit, Criteria.GreaterThanOrEqualCriteria(FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName, SelectedDocsDateFrom.Value.ToShortDateString()));
            // The upper bound becomes an exclusive next-day limit. For example, To = the 10th
            // becomes "< the 11th", which keeps rows with any time on the 10th.
            if (this.SelectedDocsDateTo.HasValue)
                crit = Criteria.AndCriteria(crit, Criteria.LessThanCriteria(FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName, this.SelectedDocsDateTo.Value.AddDays(1D).ToShortDateString()));
            // With the checkbox on, only headers whose FinTransactionsHID is null, that is not yet
            // transferred, are listed.
            if (this.chkOnlyNewTempTransactions.Checked)
                crit = Criteria.AndCriteria(crit, Criteria.IsNullCriteria(FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName));
            
            HeaderDataTbl = (DataTable)acbFacade.GetByCriteria(crit, odBy);

            this.grdHeader.SetDataSource(HeaderDataTbl);
        }

        /// <summary>
        /// Clone copies the detail table's columns but none of its rows. The previous selection's
        /// details therefore disappear before the header list is reloaded.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {

            if (this.grdDetails.DataSource != null)
                this.grdDetails.DataSource = this.grdDetails.GetDataSource().Clone();

            FillHeaderGridByCritria();

        }

        /// <summary>
        /// Reloads the current header's details and sets the edit locks. btnSave_Click also calls
        /// it to refresh after a save; the sender is not used.
        /// </summary>
        private void grdHeader_SelectionChanged(object sender, EventArgs e)
        {

            // Non-record rows and negative positions load nothing, and the previous details stay
            // shown.
            if (grdHeader.GetRow().RowType == RowType.Record)
            {
                if (this.grdHeader.Row >= 0)
                {

                    FinTransactionsTempRowBFL acbFacade = new FinTransactionsTempRowBFL();
                    Criteria crit = Criteria.EqualCriteria(FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName, this.grdHeader.GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName].Value);
                    DataTable DetailsDataTbl = (DataTable)acbFacade.GetByCriteria(crit);
                    // Sorting through DefaultView and then ToTable hands the grid a new table
                    // already in row-number order. Grid positions then match
                    // FinTransactionsTempDRow, which the Ctrl+Up/Down arithmetic depends on.
                    DetailsDataTbl.DefaultView.Sort = string.Format("{0} ASC", FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName);
                    this.grdDetails.DataSource = DetailsDataTbl.DefaultView.ToTable();


                    // An empty FinTransactionsHID makes header and detail cells editable, but
                    // header rows still cannot be added or deleted. A transferred header locks
                    // both grids.
                    if (this.grdHeader.GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName].Value == null || this.grdHeader.GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName].Value == DBNull.Value)
                    {
                        this.grdHeader.EditLock = false;
                        this.grdHeader.AllowAddNew = InheritableBoolean.False;
                        this.grdHeader.AllowDelete = InheritableBoolean.False;
                        
                        this.grdDetails.EditLock = false;
                    }
                    else
                    {
                        this.grdHeader.EditLock = true;
                        this.grdDetails.EditLock = true;
                    }
                }
            }

        }
        
        /// <summary>
        /// Paints the code columns' values as plain centered text over the cell background. Setting
        /// Handled skips the grid's own drawing; empty cells fall through to the default drawing.
        /// </summary>
        private void grdDetails_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {

            if (e.Column.Key == FinTransactionsTempRowTableBase.FinAccCode.ColumnName || e.Column.Key == FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName)
            {
                if (e.Row.Cells[e.Column].Value != null &&
                    e.Row.Cells[e.Column].Value != DBNull.Value)
                {

                    StringFormat sFormat = new StringFormat();
                    sFormat.Alignment = StringAlignment.Center;
                    sFormat.LineAlignment = StringAlignment.Center;


                    string Text = e.Row.Cells[e.Column].Value.ToString();

                    e.PaintBackground();
                    e.Graphics.DrawString(Text, e.Font,
                        e.ForeBrush, e.Bounds, sFormat);

                    sFormat.Dispose();

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Transfers all selected headers in one call. If any selected header already has
        /// FinTransactionsHID, the whole action stops with a message before anything is sent.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            ArrayList HIDs = new ArrayList();
            for (int i = 0; i < this.grdHeader.SelectedItems.Count; i++)
            {
                if (this.grdHeader.SelectedItems[i].GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName].Value != DBNull.Value &&
                    this.grdHeader.SelectedItems[i].GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName].Value != null)
                {
                    MessageBox.ShowMessage("از روی اسناد انتخاب شده ، سند حسابداری صادر شده است");
                    return;
                }
                HIDs.Add(this.grdHeader.SelectedItems[i].GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName].Value);
            }
            // With nothing selected, the user is prompted and no call is made.
            if (!(HIDs.Count > 0))
            {
                MessageBox.ShowMessage("لطفا اسناد مورد نظر را انتخاب کنید");
                return;
            }
            if (MessageBox.ShowMessage("آیا مطمئن هستید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            FinTransactionsTempHBFL FinTempFacade = new FinTransactionsTempHBFL();
            string ErrJobs = string.Empty;

            #region Get the Default Fin Periodid To Save New FinTransactions
            // When no period was given, the period whose start and end dates enclose today is
            // used. If none matches, FinPeriodID stays 0; if several match, the first returned row
            // is taken.
            FinPeriodInfoBFL FinPeriodFacade = new FinPeriodInfoBFL();
            Criteria Crit = Criteria.AndCriteria(Criteria.LessThanOrEqualCriteria(FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName, DateTime.Now.ToShortDateString()), Criteria.GreaterThanOrEqualCriteria(FinPeriodInfoTableBase.FinPeriodEndDate.ColumnName, DateTime.Now.ToShortDateString()));
            DataTable dtFinPeriods = (DataTable)FinPeriodFacade.GetByCriteria(Crit);
            if (dtFinPeriods != null)
                if (dtFinPeriods.Rows.Count > 0)
                {
                    if (FinPeriodID == 0)
                    {
                        FinPeriodID = Convert.ToInt64(dtFinPeriods.Rows[0][FinPeriodInfoTableBase.FinPeriodID.ColumnName]);
                    }
                }
            #endregion
            // A non-empty returned table means failure: its rows are shown in ErrorForm and the
            // list is left unchanged. An empty table counts as success.
            DataTable ErrTable = FinTempFacade.TransferFinTransactionsTemp(HIDs, FinPeriodID, ref ErrJobs);
            if (ErrTable.Rows.Count > 0)
            {
                ErrorForm frmError = new ErrorForm();
                frmError.DescText = "کدسرفصلها یا مراکز هزینه در سیستم یافت نشد";
                frmError.ErrorType = new ErrorReportGeneral();
                frmError.ErrorData = ErrTable;
                frmError.ShowDialog();
                return;
            }
            else
            {
                MessageBox.ShowMessage("عملیات مورد نظر با موفقیت انجام شد");
                // Reusing btnShow_Click also clears the details grid and reapplies the current
                // filters.
                btnShow_Click(btnShow, EventArgs.Empty);

            }

        }

        /// <summary>
        /// The pickers are usable only while the filter is on; the SelectedDocsDate properties
        /// ignore them otherwise.
        /// </summary>
        private void chkDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            this.dttFrom.Enabled = this.chkDateFilter.Checked;
            this.dttTo.Enabled = this.chkDateFilter.Checked;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes the hosting form, so this control has to sit on a form.
            this.FindForm().Close();
        }

        /// <summary>
        /// Applies the same selection checks as btnRegister_Click: any transferred header blocks
        /// the whole batch, and an empty selection stops early. DeleteBatch's boolean result
        /// decides between a refresh and an error message.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ArrayList HIDs = new ArrayList();
            for (int i = 0; i < this.grdHeader.SelectedItems.Count; i++)
            {
                if (this.grdHeader.SelectedItems[i].GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName].Value != DBNull.Value &&
                    this.grdHeader.SelectedItems[i].GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName].Value != null)
                {
                    MessageBox.ShowMessage("از روی اسناد انتخاب شده ، سند حسابداری صادر شده است");
                    return;
                }
                HIDs.Add(this.grdHeader.SelectedItems[i].GetRow().Cells[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName].Value);
            }
            if (!(HIDs.Count > 0))
            {
                MessageBox.ShowMessage("لطفا اسناد مورد نظر را انتخاب کنید");
                return;
            }
            if (MessageBox.ShowMessage("آیا مطمئن هستید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            if (new FinTransactionsTempHBFL().DeleteBatch(HIDs))
            {
                MessageBox.ShowMessage("عملیات مورد نظر با موفقیت انجام شد");
                btnShow_Click(btnShow, EventArgs.Empty);
            }
            else
            {
                MessageBox.ShowMessage("مشکلی در عملیات حذف ایجاد شده است", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Supplies the editor for the two code columns, seeded with the cell's value when it is
        /// neither null nor DBNull. A new editor is built each time a cell enters edit mode.
        /// </summary>
        private void grdDetails_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            if (e.Column.Key == FinTransactionsTempRowTableBase.FinAccCode.ColumnName)
            {
                FinAccCodeMask FinCodemask = new FinAccCodeMask();
                if (e.Row.Cells[FinTransactionsTempRowTableBase.FinAccCode.ColumnName].Value != DBNull.Value &&
                    e.Row.Cells[FinTransactionsTempRowTableBase.FinAccCode.ColumnName].Value != null)
                {
                    FinCodemask.CompleteCode = e.Row.Cells[FinTransactionsTempRowTableBase.FinAccCode.ColumnName].Value.ToString();
                }
                e.EditControl = FinCodemask;
            }
            else if (e.Column.Key == FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName)
            {
                FinAccCenters FinCentercode = new FinAccCenters();
                // The centers control is initialized and its centers loaded before CenterCode is
                // assigned.
                FinCentercode.Initialize();
                FinCentercode.LoadCenters();
                if (e.Row.Cells[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName].Value != DBNull.Value &&
                    e.Row.Cells[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName].Value != null)
                {
                    FinCentercode.CenterCode = e.Row.Cells[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName].Value.ToString();

                }
                e.EditControl = FinCentercode;
            }
        }

        /// <summary>
        /// Copies the editor's value back into the cell. If the edit control is not of the expected
        /// type, the cell is set to an empty string instead.
        /// </summary>
        private void grdDetails_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            if (e.Column.Key == FinTransactionsTempRowTableBase.FinAccCode.ColumnName)
            {
                FinAccCodeMask FinCodemask = e.EditControl as FinAccCodeMask;
                if (FinCodemask != null)
                {
                    e.Value = FinCodemask.CompleteCode;
                }
                else
                    e.Value = string.Empty;
            }
            if (e.Column.Key == FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName)
            {
                FinAccCenters FinCentercode = e.EditControl as FinAccCenters;
                if (FinCentercode != null)
                {
                    e.Value = FinCentercode.CenterCode;
                }
                else
                    e.Value = string.Empty;
            }
        }

        /// <summary>
        /// Saves the current header row together with the whole detail table. Nothing happens
        /// unless a record row is current in the header grid.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (grdHeader.GetRow() != null && grdHeader.GetRow().RowType == RowType.Record)
            {
                if (this.grdHeader.Row >= 0)
                {
                    DataTable changes = this.grdDetails.GetDataSource();

                    // Renumbers FinTransactionsTempDRow 1..n in the current grid order, skipping
                    // deleted rows so no gaps remain. For example, rows numbered 4, 7, 9 with the
                    // middle one deleted become 1 and 2. The number is stored as a string.
                    int rowCounter = 0;
                    for (int i = 0; i < changes.Rows.Count; i++)
                    {
                        if (changes.Rows[i].RowState != DataRowState.Deleted)
                        {
                            rowCounter++;
                            changes.Rows[i][FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName] = rowCounter.ToString();
                        }
                    }
                    FinTransactionsTempHBFL finTemp = new FinTransactionsTempHBFL();
                    // On success the details are reloaded from the store, so the grid shows the
                    // saved order and the edit locks are reapplied.
                    if (finTemp.SaveChanges(((DataRowView)this.grdHeader.GetRow().DataRow).Row, changes))
                    {
                        grdHeader_SelectionChanged(this.grdDetails, EventArgs.Empty);
                        MessageBox.ShowMessage("تغییرات مورد نظر اعمال شد");
                    }
                    else
                    {
                        MessageBox.ShowMessage("سیستم در ثبت تغییرات دچار مشکل شد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+Up and Ctrl+Down move the selected detail rows one place by rewriting row numbers,
        /// re-sorting and reselecting. The arithmetic assumes the selection is one contiguous block
        /// listed top to bottom, with row numbers equal to grid position plus one.
        /// </summary>
        private void grdDetails_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up && e.Control == true)
            {
                if (this.grdDetails.SelectedItems.Count > 0)
                {
                    int selCount = this.grdDetails.SelectedItems.Count;
                    // Position is the row just above the block; when the block is at the top
                    // (Position -1), nothing moves.
                    int Position = this.grdDetails.SelectedItems[0].Position - 1;
                    if (Position >= 0)
                    {
                        // Each selected row gets its zero-based RowIndex, one less than its old
                        // number, and the row above gets RowIndex + selCount + 1. Example:
                        // selected positions 2 and 3 (numbers 3, 4), selCount 2, Position 1 become
                        // 2 and 3, and the row above becomes 1 + 2 + 1 = 4.
                        for (int i = 0; i < selCount; i++)
                        {
                            if (this.grdDetails.SelectedItems[i].RowType == RowType.Record)
                            {
                                this.grdDetails.SelectedItems[i].GetRow().BeginEdit();
                                this.grdDetails.SelectedItems[i].GetRow().Cells[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName].Value = this.grdDetails.SelectedItems[i].GetRow().RowIndex;
                                this.grdDetails.SelectedItems[i].GetRow().EndEdit();
                            }
                        }

                        this.grdDetails.GetRow(Position).BeginEdit();
                        this.grdDetails.GetRow(Position).Cells[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName].Value = this.grdDetails.GetRow(Position).RowIndex + selCount + 1;
                        this.grdDetails.GetRow(Position).EndEdit();

                        //Sort The DataTable
                        DataTable tblDetail = this.grdDetails.GetDataSource();
                        // Re-sorting and rebinding a new table puts the rows in their new order.
                        // The old selection refers to old positions, so it is cleared next.
                        tblDetail.DefaultView.Sort = string.Format("{0} ASC", FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName);
                        this.grdDetails.DataSource = tblDetail.DefaultView.ToTable();

                        //Selected the Sended Columns
                        this.grdDetails.SelectedItems.Clear();
                        // Reselects the moved block at positions Position to Position + selCount -
                        // 1, which are 1 and 2 in the example.
                        for (int j = Position; j < selCount + Position; j++)
                        {
                            this.grdDetails.SelectedItems.Add(j);
                        }

                    }
                }

            }
            else if (e.KeyCode == Keys.Down && e.Control == true)
            {

                if (this.grdDetails.SelectedItems.Count > 0)
                {
                    int selCount = this.grdDetails.SelectedItems.Count;
                    // Position is the row just below the block. The move runs only when that row
                    // is below RowCount - 1 and is a record row.
                    int Position = this.grdDetails.SelectedItems[selCount - 1].Position + 1;
                    if (Position < this.grdDetails.RowCount - 1)
                    {
                        if (this.grdDetails.GetRow(Position).RowType == RowType.Record)
                        {
                            // Selected rows get RowIndex + 2, one more than their old number, and
                            // the row below gets Position - selCount + 1. Example: selected
                            // positions 1 and 2 (numbers 2, 3) with Position 3 become 3 and 4, and
                            // the row below becomes 3 - 2 + 1 = 2.
                            for (int i = selCount - 1; i >= 0; i--)
                            {
                                if (this.grdDetails.SelectedItems[i].RowType == RowType.Record)
                                {
                                    this.grdDetails.SelectedItems[i].GetRow().BeginEdit();
                                    this.grdDetails.SelectedItems[i].GetRow().Cells[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName].Value = this.grdDetails.SelectedItems[i].GetRow().RowIndex + 2;
                                    this.grdDetails.SelectedItems[i].GetRow().EndEdit();
                                }
                            }

                            this.grdDetails.GetRow(Position).BeginEdit();
                            this.grdDetails.GetRow(Position).Cells[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName].Value = Position - selCount + 1;
                            this.grdDetails.GetRow(Position).EndEdit();

                            //Sort The DataTable
                            DataTable tblDetail = this.grdDetails.GetDataSource();
                            // As with Ctrl+Up, sorting by the rewritten numbers and rebinding
                            // swaps the block with the row below.
                            tblDetail.DefaultView.Sort = string.Format("{0} ASC", FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName);
                            this.grdDetails.DataSource = tblDetail.DefaultView.ToTable();

                            //Selected the Sended Columns
                            this.grdDetails.SelectedItems.Clear();
                            // Reselects the block at Position - selCount + 1 through Position,
                            // which are 2 and 3 in the example.
                            for (int j = Position - selCount + 1; j < Position + 1; j++)
                            {
                                this.grdDetails.SelectedItems.Add(j);
                            }
                        }
                    }
                }
            }
        }
    }
}
