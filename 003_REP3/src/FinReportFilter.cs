/*
 * Collects the conditions for a financial or treasury report and hands them to the report object
 * in rptClass, which the caller must assign before the form loads because Load reads it without a
 * null check. The user fills two keyed DataTables, one of accounts and one of centers, from
 * dockable source panels, and picks a period, date, document-number or price range, option
 * checkboxes and remainder filters. On OK the selections are copied into rptClass. The form then
 * does one of four things: validates and opens a chart through the MDI parent, accepts the range
 * and closes, calls AcceptReport, or builds a Criteria query and renders a Stimulsoft report
 * itself. InitFormUI sets which areas are visible, and GetFormType turns that visibility into the
 * key under which the window position is saved and restored.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Data;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Messages;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.UI.Reports;
using MGS.Infra.Common.Utils;
using MGS.Security.Common.Share;

namespace Dalvonor.Treasury.UI
{
	public partial class FinReportFilter : System.Windows.Forms.Form
	{
		/// <summary>
		/// Container that owns the designer-created components such as the panel manager, image
		/// list and tooltip, and that Dispose releases.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Report object that supplies the visibility flags, option lists and defaults, and that
		/// receives every selection; it must be set before Load runs.
		/// </summary>
		public FinRptTransBase rptClass;

        /// <summary>
        /// Selected accounts, keyed on FinAccID so that Rows.Contains can skip duplicates; tree,
        /// search and independent-account rows all end up in this one table.
        /// </summary>
        private DataTable dtSelectedAccCode;
        /// <summary>
        /// Selected centers, keyed on FinAccCenterID so that Rows.Contains can skip duplicates
        /// before rows are added.
        /// </summary>
        private DataTable dtSelectedAccCenters;
        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.UI.Dock.UIPanel panelFinAccIndepCodes;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer panelFinAccIndepCodesContainer;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroup1;
        private System.Windows.Forms.GroupBox gBoxRangeArea;
        private System.Windows.Forms.Label chkDocNo2;
        private System.Windows.Forms.Label dtToLabel;
        private System.Windows.Forms.Label label4;
        private Janus.Windows.UI.Dock.UIPanel PanelSearchFinAcc;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer PanelSearchFinAccContainer;
        private Janus.Windows.UI.Dock.UIPanel panelAccTree;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer panelAccTreeContainer;
        private Janus.Windows.UI.Dock.UIPanel PanelAccCostList;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer PanelAccCostListContainer;
        private System.Windows.Forms.ImageList imlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rdFirstToEnd;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtFromTransNo;
        private Janus.Windows.GridEX.EditControls.NumericEditBox txtToTransNo;
        private System.Windows.Forms.RadioButton rdDateRange;
        private MGS.Infra.UI.Controls.DateTimePicker dtFrom;
        private MGS.Infra.UI.Controls.DateTimePicker dtTo;
        private GroupBox groupBox4;
        private Button btnAddFinCenters;
        private Dalvonor.Treasury.UI.Controls.FinAccCenters finAccCentersList;
        private GroupBox groupBox5;
        private GroupBox groupBox6;
        private Button btnAddFinAccSearch;
        private Dalvonor.Treasury.UI.Controls.FinAccCodeQuickSearch finAccCodeQuickSearch;
        private Button btnAddFinAccListFromTree;
        private Button btnDeleteSelectedItem;
        private MGS.Infra.UI.Controls.ComboBox cmbFinPeriod;

        private System.Windows.Forms.RadioButton rdInMonth;
        private System.Windows.Forms.RadioButton rdToMonth;
        private MGS.Infra.UI.Controls.ComboBox cmbInMonth;
        private MGS.Infra.UI.Controls.ComboBox cmbToMonth;
        private Janus.Windows.UI.Tab.UITab tabCtrlRptOptions;
        private GroupBox groupBox1;
        private RadioButton rdoAccWithOnlyRem;
        private Janus.Windows.UI.Tab.UITabPage tabPageTransTypes;
        private MGS.Infra.UI.Controls.ListBox lstTransactionType;
        private MGS.Infra.UI.Controls.GroupBox grp_In_Ex_Clude;
        private MGS.Infra.UI.Controls.RadioButton rdoIncludeTransType;
        private MGS.Infra.UI.Controls.RadioButton rdoExcludeTransType;
        private FinAccCodesTree finAccCodesTree;
        private CheckedListBox chklstReportItem;
        private GroupBox grpRemainderOption;
        private RadioButton rdoAccWithCreditRem;
        private RadioButton rdoAccWithDebitRem;
        private RadioButton rdoAccWithEveryRem;
        private System.Windows.Forms.Button BtnAddAllFinAcces;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.TabControl tabFinAccLists;
        private System.Windows.Forms.TabPage tabPageSelectedFinAcc;
        private System.Windows.Forms.TabPage tabPageSelectedCenters;
        private System.Windows.Forms.GroupBox gBoxSelectedFinAcc;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridSelectedAccList;
        private System.Windows.Forms.GroupBox groupBox3;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridSelectedAccCenter;
        private GroupBox groupBox2;
        private Button btnSelectAllIndeptAcc;
        private Button btnAddSelectedIndepAcc;
        private Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList finAccCodesIndependList;
        private Button btnSetDefault;
        private Button btnAddRange;
        private Label lblAddRange;
        private TextBox txtAddRange;
        private GroupBox groupBox7;
        private GroupBox groupBox8;
        private Janus.Windows.GridEX.GridEX gridRanges;
        private MGS.Infra.UI.Controls.Label label7;
        private MGS.Infra.UI.Controls.Label label8;
        private MGS.Infra.UI.Controls.TextBox txtToPriceSrch;
        private MGS.Infra.UI.Controls.TextBox txtFromPriceSrch;
        private Label label2;
        private MGS.Infra.UI.Controls.DateTimePicker dtToPassDate;
        private MGS.Infra.UI.Controls.DateTimePicker dtFromPassDate;
        private CheckBox chkPassDate;
        private CheckBox chkDocNo;
        private CheckBox chkCreateDate;
        private ToolTip toolTipDesc;

        /// <summary>
        /// Chooses the branch in btnOK_Click when a viewer exists: the enum member with value zero
        /// goes to AcceptReport, ReportPayment and ReportPass build their own reports, and any
        /// other value only computes dates.
        /// </summary>
        public Dalvonor.Treasury.UI.Common.GeneralEnum.TreasuryReportType ReportType { get; set; }
        
        /// <summary>
        /// Runs a licence comparison first and only then builds the controls and the two selection
        /// tables, so any early return leaves the form with no controls and both tables null.
        /// </summary>
        public FinReportFilter(Dalvonor.Treasury.UI.Common.GeneralEnum.TreasuryReportType reportType)
		{
                // Random.Next(1, 10) returns 1 to 9, so this block runs on about one construction
                // in nine.
                if (new Random().Next(1, 10) == 6)
                {
                    // Loads the current book's settings, which are compared field by field with
                    // the settings read from the lock.
                    Dalvonor.Treasury.BizFacadeLayer.FinAccSystemInfo finInfo = new Dalvonor.Treasury.BizFacadeLayer.FinAccSystemInfo();
                    finInfo.GetFinAccSystemInfo();
                    string IP = System.Configuration.ConfigurationManager.AppSettings["ServerIP"];
                    // The lock device is addressed by the ServerIP application setting; the
                    // settings it reads are deserialized with the company's Farsi name.
                    SHSaramadLock.Device.Lock SoftLock = new SHSaramadLock.Device.Lock("LOCK-PRODUCT-KEY-PLACEHOLDER", IP);
                    SHSaramadLock.Schema.Storage storage = new SHSaramadLock.Schema.Storage();
                    SHSaramadLock.Schema.SystemSetting Setting = storage.Deserialize(SoftLock.NetworkRead(), finInfo.CompanyFarsiName);
                    // A negative difference means the book uses fewer levels than the lock
                    // settings allow, and the constructor stops before InitializeComponent.
                    int x = finInfo.LevelCount - Setting.FinancialSystem.LevelCount;
                    if (x < 0)//Levle Count
                        return;
                    // If the lock's calendar type equals the stored one the factor is 1 and
                    // nothing changes; for example a stored 1 against a lock value of 2 gives 1 *
                    // (2 - 1 + 1) = 2.
                    finInfo.CalendarType = finInfo.CalendarType * ((int)Setting.FinancialSystem.CalendarType - finInfo.CalendarType + 1);//Calendar Type
                    // Each of the following flags must match exactly; the first mismatch returns
                    // before the controls are created.
                    if (!(Setting.FinancialSystem.HaveCenter == finInfo.HaveCenter))//HaveCenter
                        return;
                    if (!(Setting.FinancialSystem.HaveDocInfo == finInfo.HaveDocInfo))//HaveDocInfo
                        return;
                    if (!(Setting.FinancialSystem.HaveIndepAcc == finInfo.HaveIndepAcc))//HaveIndepAcc
                        return;
                    if (!(Setting.FinancialSystem.HaveQtyNoInfo == finInfo.HaveQtyNoInfo))//HaveQtyNoInfo
                        return;
                    if (!(Setting.FinancialSystem.IsMultiCurrency == finInfo.IsMultiCurrency))//IsMultiCurrency
                        return;
                    // Continues only when MultiSystemMax is strictly less than the book's level
                    // count; equal values also return early.
                    if (!(Setting.FinancialSystem.MultiSystemMax < finInfo.LevelCount))//MultiSystemMax
                        return;
                }
                
                
				// Must come before the table builders and before ReportType is set, because every
				// control field stays null until it has run.
				InitializeComponent();

                
                // Builds the keyed tables here rather than in Load so that they exist before any
                // add button or double-click handler can run.
                MakeSelectedCenterTable();
                MakeSelectedAccTable();
                
                // Stored for btnOK_Click, which branches on it when a viewer exists.
                this.ReportType=  reportType;
            }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the explicit-dispose path releases the component container; finalizer calls go
			// straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinReportFilter));
            Janus.Windows.GridEX.GridEXLayout gridRanges_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridSelectedAccList_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridSelectedAccCenter_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.uiPanelManager1 = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
            this.uiPanelGroup1 = new Janus.Windows.UI.Dock.UIPanelGroup();
            this.panelAccTree = new Janus.Windows.UI.Dock.UIPanel();
            this.panelAccTreeContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.finAccCodesTree = new FinAccCodesTree();
            this.btnAddFinAccListFromTree = new System.Windows.Forms.Button();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.panelFinAccIndepCodes = new Janus.Windows.UI.Dock.UIPanel();
            this.panelFinAccIndepCodesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSelectAllIndeptAcc = new System.Windows.Forms.Button();
            this.btnAddSelectedIndepAcc = new System.Windows.Forms.Button();
            this.finAccCodesIndependList = new Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList();
            this.PanelAccCostList = new Janus.Windows.UI.Dock.UIPanel();
            this.PanelAccCostListContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnAddFinCenters = new System.Windows.Forms.Button();
            this.finAccCentersList = new Dalvonor.Treasury.UI.Controls.FinAccCenters();
            this.PanelSearchFinAcc = new Janus.Windows.UI.Dock.UIPanel();
            this.PanelSearchFinAccContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.BtnAddAllFinAcces = new System.Windows.Forms.Button();
            this.btnAddFinAccSearch = new System.Windows.Forms.Button();
            this.finAccCodeQuickSearch = new Dalvonor.Treasury.UI.Controls.FinAccCodeQuickSearch();
            this.label1 = new System.Windows.Forms.Label();
            this.gBoxRangeArea = new System.Windows.Forms.GroupBox();
            this.chkCreateDate = new System.Windows.Forms.CheckBox();
            this.chkPassDate = new System.Windows.Forms.CheckBox();
            this.chkDocNo = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dtToPassDate = new MGS.Infra.UI.Controls.DateTimePicker();
            this.dtFromPassDate = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label7 = new MGS.Infra.UI.Controls.Label();
            this.label8 = new MGS.Infra.UI.Controls.Label();
            this.txtToPriceSrch = new MGS.Infra.UI.Controls.TextBox();
            this.txtFromPriceSrch = new MGS.Infra.UI.Controls.TextBox();
            this.dtTo = new MGS.Infra.UI.Controls.DateTimePicker();
            this.dtFrom = new MGS.Infra.UI.Controls.DateTimePicker();
            this.dtToLabel = new System.Windows.Forms.Label();
            this.lblAddRange = new System.Windows.Forms.Label();
            this.txtAddRange = new System.Windows.Forms.TextBox();
            this.btnAddRange = new System.Windows.Forms.Button();
            this.cmbToMonth = new MGS.Infra.UI.Controls.ComboBox();
            this.cmbInMonth = new MGS.Infra.UI.Controls.ComboBox();
            this.rdToMonth = new System.Windows.Forms.RadioButton();
            this.rdInMonth = new System.Windows.Forms.RadioButton();
            this.rdDateRange = new System.Windows.Forms.RadioButton();
            this.chkDocNo2 = new System.Windows.Forms.Label();
            this.txtToTransNo = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.txtFromTransNo = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.rdFirstToEnd = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDeleteSelectedItem = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cmbFinPeriod = new MGS.Infra.UI.Controls.ComboBox();
            this.tabCtrlRptOptions = new Janus.Windows.UI.Tab.UITab();
            this.tabPageTransTypes = new Janus.Windows.UI.Tab.UITabPage();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lstTransactionType = new MGS.Infra.UI.Controls.ListBox();
            this.grp_In_Ex_Clude = new MGS.Infra.UI.Controls.GroupBox();
            this.rdoIncludeTransType = new MGS.Infra.UI.Controls.RadioButton();
            this.rdoExcludeTransType = new MGS.Infra.UI.Controls.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpRemainderOption = new System.Windows.Forms.GroupBox();
            this.rdoAccWithCreditRem = new System.Windows.Forms.RadioButton();
            this.rdoAccWithDebitRem = new System.Windows.Forms.RadioButton();
            this.rdoAccWithEveryRem = new System.Windows.Forms.RadioButton();
            this.rdoAccWithOnlyRem = new System.Windows.Forms.RadioButton();
            this.chklstReportItem = new System.Windows.Forms.CheckedListBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.gridRanges = new Janus.Windows.GridEX.GridEX();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.tabFinAccLists = new System.Windows.Forms.TabControl();
            this.tabPageSelectedFinAcc = new System.Windows.Forms.TabPage();
            this.gBoxSelectedFinAcc = new System.Windows.Forms.GroupBox();
            this.gridSelectedAccList = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.tabPageSelectedCenters = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gridSelectedAccCenter = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.btnSetDefault = new System.Windows.Forms.Button();
            this.toolTipDesc = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroup1)).BeginInit();
            this.uiPanelGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAccTree)).BeginInit();
            this.panelAccTree.SuspendLayout();
            this.panelAccTreeContainer.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFinAccIndepCodes)).BeginInit();
            this.panelFinAccIndepCodes.SuspendLayout();
            this.panelFinAccIndepCodesContainer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAccCostList)).BeginInit();
            this.PanelAccCostList.SuspendLayout();
            this.PanelAccCostListContainer.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelSearchFinAcc)).BeginInit();
            this.PanelSearchFinAcc.SuspendLayout();
            this.PanelSearchFinAccContainer.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gBoxRangeArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlRptOptions)).BeginInit();
            this.tabCtrlRptOptions.SuspendLayout();
            this.tabPageTransTypes.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.grp_In_Ex_Clude.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpRemainderOption.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRanges)).BeginInit();
            this.tabFinAccLists.SuspendLayout();
            this.tabPageSelectedFinAcc.SuspendLayout();
            this.gBoxSelectedFinAcc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedAccList)).BeginInit();
            this.tabPageSelectedCenters.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedAccCenter)).BeginInit();
            this.SuspendLayout();
            // 
            // uiPanelManager1
            // 
            this.uiPanelManager1.ContainerControl = this;
            this.uiPanelGroup1.Id = new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3");
            this.panelAccTree.Id = new System.Guid("1299a594-6d4a-467b-9154-6bf4cc18f5f1");
            this.uiPanelGroup1.Panels.Add(this.panelAccTree);
            this.panelFinAccIndepCodes.Id = new System.Guid("cfb739bd-c8f4-4976-88ec-f9c93c9a5e11");
            this.uiPanelGroup1.Panels.Add(this.panelFinAccIndepCodes);
            this.PanelAccCostList.Id = new System.Guid("d16ed143-65ec-43db-a341-e534632eddfc");
            this.uiPanelGroup1.Panels.Add(this.PanelAccCostList);
            this.PanelSearchFinAcc.Id = new System.Guid("098b2cdb-5bfc-4d54-bd50-cd63e2547e90");
            this.uiPanelGroup1.Panels.Add(this.PanelSearchFinAcc);
            this.uiPanelManager1.Panels.Add(this.uiPanelGroup1);
            // 
            // Design Time Panel Info:
            // 
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Right, false, new System.Drawing.Size(288, 488), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("1299a594-6d4a-467b-9154-6bf4cc18f5f1"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("cfb739bd-c8f4-4976-88ec-f9c93c9a5e11"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d16ed143-65ec-43db-a341-e534632eddfc"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("098b2cdb-5bfc-4d54-bd50-cd63e2547e90"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f69c1392-2ee8-4ebd-8fac-54fdc9830e92"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, false, new System.Drawing.Point(556, 174), new System.Drawing.Size(288, 413), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("cfb739bd-c8f4-4976-88ec-f9c93c9a5e11"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("098b2cdb-5bfc-4d54-bd50-cd63e2547e90"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("1299a594-6d4a-467b-9154-6bf4cc18f5f1"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d16ed143-65ec-43db-a341-e534632eddfc"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.EndPanelInfo();
            this.uiPanelGroup1.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGroup1.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGroup1.FloatingLocation = new System.Drawing.Point(556, 174);
            this.uiPanelGroup1.FloatingSize = new System.Drawing.Size(288, 413);
            this.uiPanelGroup1.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.uiPanelGroup1.Location = new System.Drawing.Point(777, 3);
            this.uiPanelGroup1.Name = "uiPanelGroup1";
            this.uiPanelGroup1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiPanelGroup1.Size = new System.Drawing.Size(288, 488);
            this.uiPanelGroup1.StaticGroup = false;
            this.uiPanelGroup1.TabIndex = 5;
            this.uiPanelGroup1.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            this.uiPanelGroup1.SizeChanged += new System.EventHandler(this.uiPanelGroup1_SizeChanged);
            // 
            // panelAccTree
            // 
            this.panelAccTree.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelAccTree.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelAccTree.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ToolWindow3DBorder;
            this.panelAccTree.InnerContainer = this.panelAccTreeContainer;
            this.panelAccTree.Location = new System.Drawing.Point(4, 0);
            this.panelAccTree.Name = "panelAccTree";
            this.panelAccTree.Size = new System.Drawing.Size(284, 468);
            this.panelAccTree.TabIndex = 4;
            this.panelAccTree.Text = "سرفصلها";
            this.panelAccTree.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            // 
            // panelAccTreeContainer
            // 
            this.panelAccTreeContainer.Controls.Add(this.groupBox5);
            this.panelAccTreeContainer.Location = new System.Drawing.Point(1, 23);
            this.panelAccTreeContainer.Name = "panelAccTreeContainer";
            this.panelAccTreeContainer.Size = new System.Drawing.Size(282, 445);
            this.panelAccTreeContainer.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.finAccCodesTree);
            this.groupBox5.Controls.Add(this.btnAddFinAccListFromTree);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(282, 445);
            this.groupBox5.TabIndex = 65;
            this.groupBox5.TabStop = false;
            // 
            // finAccCodesTree
            // 
            this.finAccCodesTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodesTree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodesTree.HideSelection = true;
            this.finAccCodesTree.LevelType = 0;
            this.finAccCodesTree.Location = new System.Drawing.Point(5, 12);
            this.finAccCodesTree.Name = "finAccCodesTree";
            this.finAccCodesTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodesTree.RightToLeftLayout = true;
            this.finAccCodesTree.SelectedNode = null;
            this.finAccCodesTree.Size = new System.Drawing.Size(271, 399);
            this.finAccCodesTree.TabIndex = 67;
            this.finAccCodesTree.FinAccDoubleClick += new FinAccCodesTree.FinAccDoubleClickHandler(this.finAccCodesTree_FinAccDoubleClick);
            // 
            // btnAddFinAccListFromTree
            // 
            this.btnAddFinAccListFromTree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFinAccListFromTree.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnAddFinAccListFromTree.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAddFinAccListFromTree.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddFinAccListFromTree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddFinAccListFromTree.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddFinAccListFromTree.ImageIndex = 2;
            this.btnAddFinAccListFromTree.ImageList = this.imlButtons;
            this.btnAddFinAccListFromTree.Location = new System.Drawing.Point(5, 415);
            this.btnAddFinAccListFromTree.Name = "btnAddFinAccListFromTree";
            this.btnAddFinAccListFromTree.Size = new System.Drawing.Size(68, 26);
            this.btnAddFinAccListFromTree.TabIndex = 66;
            this.btnAddFinAccListFromTree.Text = "اضافه";
            this.btnAddFinAccListFromTree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFinAccListFromTree.UseVisualStyleBackColor = false;
            this.btnAddFinAccListFromTree.Click += new System.EventHandler(this.btnAddFinAccListFromTree_Click);
            // 
            // imlButtons
            // 
            this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
            this.imlButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlButtons.Images.SetKeyName(0, "");
            this.imlButtons.Images.SetKeyName(1, "");
            this.imlButtons.Images.SetKeyName(2, "");
            this.imlButtons.Images.SetKeyName(3, "");
            this.imlButtons.Images.SetKeyName(4, "");
            this.imlButtons.Images.SetKeyName(5, "");
            this.imlButtons.Images.SetKeyName(6, "");
            this.imlButtons.Images.SetKeyName(7, "");
            this.imlButtons.Images.SetKeyName(8, "");
            this.imlButtons.Images.SetKeyName(9, "");
            // 
            // panelFinAccIndepCodes
            // 
            this.panelFinAccIndepCodes.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelFinAccIndepCodes.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelFinAccIndepCodes.InfoTextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            this.panelFinAccIndepCodes.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ToolWindow3DBorder;
            this.panelFinAccIndepCodes.InnerContainer = this.panelFinAccIndepCodesContainer;
            this.panelFinAccIndepCodes.Location = new System.Drawing.Point(4, 0);
            this.panelFinAccIndepCodes.Name = "panelFinAccIndepCodes";
            this.panelFinAccIndepCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelFinAccIndepCodes.Size = new System.Drawing.Size(284, 468);
            this.panelFinAccIndepCodes.TabIndex = 4;
            this.panelFinAccIndepCodes.Text = "حسابهاي مستقل";
            this.panelFinAccIndepCodes.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            // 
            // panelFinAccIndepCodesContainer
            // 
            this.panelFinAccIndepCodesContainer.Controls.Add(this.groupBox2);
            this.panelFinAccIndepCodesContainer.Location = new System.Drawing.Point(1, 23);
            this.panelFinAccIndepCodesContainer.Name = "panelFinAccIndepCodesContainer";
            this.panelFinAccIndepCodesContainer.Size = new System.Drawing.Size(282, 445);
            this.panelFinAccIndepCodesContainer.TabIndex = 0;
            this.panelFinAccIndepCodesContainer.Enter += new System.EventHandler(this.panelFinAccIndepCodesContainer_Enter);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSelectAllIndeptAcc);
            this.groupBox2.Controls.Add(this.btnAddSelectedIndepAcc);
            this.groupBox2.Controls.Add(this.finAccCodesIndependList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(282, 445);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // btnSelectAllIndeptAcc
            // 
            this.btnSelectAllIndeptAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllIndeptAcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnSelectAllIndeptAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectAllIndeptAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllIndeptAcc.Location = new System.Drawing.Point(203, 415);
            this.btnSelectAllIndeptAcc.Name = "btnSelectAllIndeptAcc";
            this.btnSelectAllIndeptAcc.Size = new System.Drawing.Size(68, 26);
            this.btnSelectAllIndeptAcc.TabIndex = 89;
            this.btnSelectAllIndeptAcc.Text = "انتخاب همه";
            this.btnSelectAllIndeptAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllIndeptAcc.UseVisualStyleBackColor = false;
            this.btnSelectAllIndeptAcc.Click += new System.EventHandler(this.btnSelectAllIndeptAcc_Click);
            // 
            // btnAddSelectedIndepAcc
            // 
            this.btnAddSelectedIndepAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSelectedIndepAcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnAddSelectedIndepAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddSelectedIndepAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddSelectedIndepAcc.ImageIndex = 2;
            this.btnAddSelectedIndepAcc.ImageList = this.imlButtons;
            this.btnAddSelectedIndepAcc.Location = new System.Drawing.Point(5, 415);
            this.btnAddSelectedIndepAcc.Name = "btnAddSelectedIndepAcc";
            this.btnAddSelectedIndepAcc.Size = new System.Drawing.Size(68, 26);
            this.btnAddSelectedIndepAcc.TabIndex = 88;
            this.btnAddSelectedIndepAcc.Text = "اضافه";
            this.btnAddSelectedIndepAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSelectedIndepAcc.UseVisualStyleBackColor = false;
            this.btnAddSelectedIndepAcc.Click += new System.EventHandler(this.btnAddSelectedIndepAcc_Click);
            // 
            // finAccCodesIndependList
            // 
            this.finAccCodesIndependList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodesIndependList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodesIndependList.HaveIsBlockColumn = false;
            this.finAccCodesIndependList.Location = new System.Drawing.Point(5, 41);
            this.finAccCodesIndependList.Name = "finAccCodesIndependList";
            this.finAccCodesIndependList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodesIndependList.Size = new System.Drawing.Size(272, 372);
            this.finAccCodesIndependList.TabIndex = 85;
            this.finAccCodesIndependList.ViewMode = FormGeneralShowType.FormOnlyViewMode;
            this.finAccCodesIndependList.FinAccCodeDoubleClick += new Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList.FinAccCodeDoubleClickHandler(this.finAccCodesIndependList_FinAccCodeDoubleClick);
            // 
            // PanelAccCostList
            // 
            this.PanelAccCostList.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelAccCostList.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelAccCostList.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ToolWindow3DBorder;
            this.PanelAccCostList.InnerContainer = this.PanelAccCostListContainer;
            this.PanelAccCostList.Location = new System.Drawing.Point(4, 0);
            this.PanelAccCostList.Name = "PanelAccCostList";
            this.PanelAccCostList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PanelAccCostList.Size = new System.Drawing.Size(284, 468);
            this.PanelAccCostList.TabIndex = 4;
            this.PanelAccCostList.Text = "مراکز حساب";
            this.PanelAccCostList.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            // 
            // PanelAccCostListContainer
            // 
            this.PanelAccCostListContainer.Controls.Add(this.groupBox4);
            this.PanelAccCostListContainer.Location = new System.Drawing.Point(1, 23);
            this.PanelAccCostListContainer.Name = "PanelAccCostListContainer";
            this.PanelAccCostListContainer.Size = new System.Drawing.Size(282, 445);
            this.PanelAccCostListContainer.TabIndex = 0;
            this.PanelAccCostListContainer.Enter += new System.EventHandler(this.PanelAccCostListContainer_Enter);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnAddFinCenters);
            this.groupBox4.Controls.Add(this.finAccCentersList);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(282, 445);
            this.groupBox4.TabIndex = 65;
            this.groupBox4.TabStop = false;
            // 
            // btnAddFinCenters
            // 
            this.btnAddFinCenters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFinCenters.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnAddFinCenters.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAddFinCenters.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddFinCenters.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddFinCenters.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddFinCenters.ImageIndex = 2;
            this.btnAddFinCenters.ImageList = this.imlButtons;
            this.btnAddFinCenters.Location = new System.Drawing.Point(5, 415);
            this.btnAddFinCenters.Name = "btnAddFinCenters";
            this.btnAddFinCenters.Size = new System.Drawing.Size(68, 26);
            this.btnAddFinCenters.TabIndex = 67;
            this.btnAddFinCenters.Text = "اضافه";
            this.btnAddFinCenters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFinCenters.UseVisualStyleBackColor = false;
            this.btnAddFinCenters.Click += new System.EventHandler(this.btnAddFinCenters_Click);
            // 
            // finAccCentersList
            // 
            this.finAccCentersList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCentersList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCentersList.Location = new System.Drawing.Point(2, 41);
            this.finAccCentersList.Name = "finAccCentersList";
            this.finAccCentersList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCentersList.Size = new System.Drawing.Size(277, 372);
            this.finAccCentersList.TabIndex = 66;
            this.finAccCentersList.FinCenterDoubleClick += new Dalvonor.Treasury.UI.Controls.FinAccCenters.FinCenterDoubleClickHandler(this.finAccCentersList_FinCenterDoubleClick);
            // 
            // PanelSearchFinAcc
            // 
            this.PanelSearchFinAcc.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelSearchFinAcc.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelSearchFinAcc.InfoText = "(جستجو بر اساس کد يا شرح سرفصل)";
            this.PanelSearchFinAcc.InfoTextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            this.PanelSearchFinAcc.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.ToolWindow3DBorder;
            this.PanelSearchFinAcc.InnerContainer = this.PanelSearchFinAccContainer;
            this.PanelSearchFinAcc.Location = new System.Drawing.Point(4, 0);
            this.PanelSearchFinAcc.Name = "PanelSearchFinAcc";
            this.PanelSearchFinAcc.Size = new System.Drawing.Size(284, 468);
            this.PanelSearchFinAcc.TabIndex = 4;
            this.PanelSearchFinAcc.Text = "جستجوي شرح";
            this.PanelSearchFinAcc.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Center;
            // 
            // PanelSearchFinAccContainer
            // 
            this.PanelSearchFinAccContainer.Controls.Add(this.groupBox6);
            this.PanelSearchFinAccContainer.Location = new System.Drawing.Point(1, 23);
            this.PanelSearchFinAccContainer.Name = "PanelSearchFinAccContainer";
            this.PanelSearchFinAccContainer.Size = new System.Drawing.Size(282, 445);
            this.PanelSearchFinAccContainer.TabIndex = 0;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.BtnAddAllFinAcces);
            this.groupBox6.Controls.Add(this.btnAddFinAccSearch);
            this.groupBox6.Controls.Add(this.finAccCodeQuickSearch);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(282, 445);
            this.groupBox6.TabIndex = 65;
            this.groupBox6.TabStop = false;
            // 
            // BtnAddAllFinAcces
            // 
            this.BtnAddAllFinAcces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAddAllFinAcces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAddAllFinAcces.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnAddAllFinAcces.Location = new System.Drawing.Point(191, 415);
            this.BtnAddAllFinAcces.Name = "BtnAddAllFinAcces";
            this.BtnAddAllFinAcces.Size = new System.Drawing.Size(76, 26);
            this.BtnAddAllFinAcces.TabIndex = 68;
            this.BtnAddAllFinAcces.Text = "انتخاب همه";
            this.BtnAddAllFinAcces.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnAddAllFinAcces.UseVisualStyleBackColor = true;
            this.BtnAddAllFinAcces.Click += new System.EventHandler(this.BtnAddAllFinAcces_Click);
            // 
            // btnAddFinAccSearch
            // 
            this.btnAddFinAccSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddFinAccSearch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnAddFinAccSearch.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAddFinAccSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddFinAccSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddFinAccSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddFinAccSearch.ImageIndex = 2;
            this.btnAddFinAccSearch.ImageList = this.imlButtons;
            this.btnAddFinAccSearch.Location = new System.Drawing.Point(5, 415);
            this.btnAddFinAccSearch.Name = "btnAddFinAccSearch";
            this.btnAddFinAccSearch.Size = new System.Drawing.Size(68, 26);
            this.btnAddFinAccSearch.TabIndex = 67;
            this.btnAddFinAccSearch.Text = "اضافه";
            this.btnAddFinAccSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddFinAccSearch.UseVisualStyleBackColor = false;
            this.btnAddFinAccSearch.Click += new System.EventHandler(this.btnAddFinAccSearch_Click);
            // 
            // finAccCodeQuickSearch
            // 
            this.finAccCodeQuickSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodeQuickSearch.FinAccLevel = 0;
            this.finAccCodeQuickSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodeQuickSearch.Location = new System.Drawing.Point(3, 41);
            this.finAccCodeQuickSearch.Name = "finAccCodeQuickSearch";
            this.finAccCodeQuickSearch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodeQuickSearch.Size = new System.Drawing.Size(276, 372);
            this.finAccCodeQuickSearch.TabIndex = 66;
            this.finAccCodeQuickSearch.FinAccDoubleClick += new Dalvonor.Treasury.UI.Controls.FinAccCodeQuickSearch.FinAccDoubleClickHandler(this.finAccCodeQuickSearch_FinAccDoubleClick);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(42, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "label1";
            // 
            // gBoxRangeArea
            // 
            this.gBoxRangeArea.Controls.Add(this.chkCreateDate);
            this.gBoxRangeArea.Controls.Add(this.chkPassDate);
            this.gBoxRangeArea.Controls.Add(this.chkDocNo);
            this.gBoxRangeArea.Controls.Add(this.label2);
            this.gBoxRangeArea.Controls.Add(this.dtToPassDate);
            this.gBoxRangeArea.Controls.Add(this.dtFromPassDate);
            this.gBoxRangeArea.Controls.Add(this.label7);
            this.gBoxRangeArea.Controls.Add(this.label8);
            this.gBoxRangeArea.Controls.Add(this.txtToPriceSrch);
            this.gBoxRangeArea.Controls.Add(this.txtFromPriceSrch);
            this.gBoxRangeArea.Controls.Add(this.dtTo);
            this.gBoxRangeArea.Controls.Add(this.dtFrom);
            this.gBoxRangeArea.Controls.Add(this.dtToLabel);
            this.gBoxRangeArea.Controls.Add(this.lblAddRange);
            this.gBoxRangeArea.Controls.Add(this.txtAddRange);
            this.gBoxRangeArea.Controls.Add(this.btnAddRange);
            this.gBoxRangeArea.Controls.Add(this.cmbToMonth);
            this.gBoxRangeArea.Controls.Add(this.cmbInMonth);
            this.gBoxRangeArea.Controls.Add(this.rdToMonth);
            this.gBoxRangeArea.Controls.Add(this.rdInMonth);
            this.gBoxRangeArea.Controls.Add(this.rdDateRange);
            this.gBoxRangeArea.Controls.Add(this.chkDocNo2);
            this.gBoxRangeArea.Controls.Add(this.txtToTransNo);
            this.gBoxRangeArea.Controls.Add(this.txtFromTransNo);
            this.gBoxRangeArea.Controls.Add(this.rdFirstToEnd);
            this.gBoxRangeArea.Location = new System.Drawing.Point(11, 32);
            this.gBoxRangeArea.Name = "gBoxRangeArea";
            this.gBoxRangeArea.Size = new System.Drawing.Size(491, 194);
            this.gBoxRangeArea.TabIndex = 6;
            this.gBoxRangeArea.TabStop = false;
            this.gBoxRangeArea.Text = "انتخاب محدوده تاريخي/شماره سند";
            // 
            // chkCreateDate
            // 
            this.chkCreateDate.AutoSize = true;
            this.chkCreateDate.Location = new System.Drawing.Point(12, 23);
            this.chkCreateDate.Name = "chkCreateDate";
            this.chkCreateDate.Size = new System.Drawing.Size(67, 17);
            this.chkCreateDate.TabIndex = 159;
            this.chkCreateDate.Text = "تاریخ ثبت";
            this.chkCreateDate.UseVisualStyleBackColor = true;
            // 
            // chkPassDate
            // 
            this.chkPassDate.AutoSize = true;
            this.chkPassDate.Location = new System.Drawing.Point(399, 91);
            this.chkPassDate.Name = "chkPassDate";
            this.chkPassDate.Size = new System.Drawing.Size(86, 17);
            this.chkPassDate.TabIndex = 158;
            this.chkPassDate.Text = "از تاريخ وصول";
            this.chkPassDate.UseVisualStyleBackColor = true;
            // 
            // chkDocNo
            // 
            this.chkDocNo.AutoSize = true;
            this.chkDocNo.Location = new System.Drawing.Point(395, 65);
            this.chkDocNo.Name = "chkDocNo";
            this.chkDocNo.Size = new System.Drawing.Size(90, 17);
            this.chkDocNo.TabIndex = 157;
            this.chkDocNo.Text = "از سند شماره";
            this.chkDocNo.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(240, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 19);
            this.label2.TabIndex = 156;
            this.label2.Text = "تا تاريخ وصول";
            // 
            // dtToPassDate
            // 
            this.dtToPassDate.AllowPromptAsInput = true;
            this.dtToPassDate.AsciiOnly = false;
            this.dtToPassDate.BackColor = System.Drawing.SystemColors.Control;
            this.dtToPassDate.BeepOnError = false;
            this.dtToPassDate.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtToPassDate.DataMember = "";
            this.dtToPassDate.FarsiName = "";
            this.dtToPassDate.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Changeable;
            this.dtToPassDate.HidePromptOnLeave = false;
            this.dtToPassDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dtToPassDate.Location = new System.Drawing.Point(150, 90);
            this.dtToPassDate.Mask = "1000/00/00";
            this.dtToPassDate.Name = "dtToPassDate";
            this.dtToPassDate.PromptChar = '_';
            this.dtToPassDate.RejectInputOnFirstFailure = false;
            this.dtToPassDate.Required = false;
            this.dtToPassDate.Resetable = true;
            this.dtToPassDate.ResetOnPrompt = true;
            this.dtToPassDate.ResetOnSpace = true;
            this.dtToPassDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtToPassDate.Size = new System.Drawing.Size(84, 21);
            this.dtToPassDate.SkipLiterals = true;
            this.dtToPassDate.SolarValue = false;
            this.dtToPassDate.TabIndex = 155;
            this.dtToPassDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtToPassDate.TimeControlEnable = false;
            // 
            // dtFromPassDate
            // 
            this.dtFromPassDate.AllowPromptAsInput = true;
            this.dtFromPassDate.AsciiOnly = false;
            this.dtFromPassDate.BackColor = System.Drawing.SystemColors.Control;
            this.dtFromPassDate.BeepOnError = false;
            this.dtFromPassDate.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtFromPassDate.DataMember = "";
            this.dtFromPassDate.FarsiName = "";
            this.dtFromPassDate.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Changeable;
            this.dtFromPassDate.HidePromptOnLeave = false;
            this.dtFromPassDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dtFromPassDate.Location = new System.Drawing.Point(309, 90);
            this.dtFromPassDate.Mask = "1000/00/00";
            this.dtFromPassDate.Name = "dtFromPassDate";
            this.dtFromPassDate.PromptChar = '_';
            this.dtFromPassDate.RejectInputOnFirstFailure = false;
            this.dtFromPassDate.Required = false;
            this.dtFromPassDate.Resetable = true;
            this.dtFromPassDate.ResetOnPrompt = true;
            this.dtFromPassDate.ResetOnSpace = true;
            this.dtFromPassDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtFromPassDate.Size = new System.Drawing.Size(84, 21);
            this.dtFromPassDate.SkipLiterals = true;
            this.dtFromPassDate.SolarValue = false;
            this.dtFromPassDate.TabIndex = 154;
            this.dtFromPassDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtFromPassDate.TimeControlEnable = false;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.DataMember = "";
            this.label7.DefaultValue = "";
            this.label7.FarsiName = "";
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(104, 91);
            this.label7.Name = "label7";
            this.label7.Resetable = false;
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 152;
            this.label7.Text = "لغایت :";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.DataMember = "";
            this.label8.DefaultValue = "";
            this.label8.FarsiName = "";
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(104, 66);
            this.label8.Name = "label8";
            this.label8.Resetable = false;
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 151;
            this.label8.Text = " مبلغ :";
            // 
            // txtToPriceSrch
            // 
            this.txtToPriceSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToPriceSrch.BackColor = System.Drawing.SystemColors.Control;
            this.txtToPriceSrch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtToPriceSrch.DataFormat = null;
            this.txtToPriceSrch.DataMember = "";
            this.txtToPriceSrch.DefaultValue = "";
            this.txtToPriceSrch.FarsiName = "عنوان سند";
            this.txtToPriceSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtToPriceSrch.ForeColor = System.Drawing.Color.Red;
            this.txtToPriceSrch.Location = new System.Drawing.Point(1, 87);
            this.txtToPriceSrch.Name = "txtToPriceSrch";
            this.txtToPriceSrch.Resetable = true;
            this.txtToPriceSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtToPriceSrch.Size = new System.Drawing.Size(97, 21);
            this.txtToPriceSrch.TabIndex = 150;
            // 
            // txtFromPriceSrch
            // 
            this.txtFromPriceSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFromPriceSrch.BackColor = System.Drawing.SystemColors.Control;
            this.txtFromPriceSrch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFromPriceSrch.DataFormat = null;
            this.txtFromPriceSrch.DataMember = "";
            this.txtFromPriceSrch.DefaultValue = "";
            this.txtFromPriceSrch.FarsiName = "عنوان سند";
            this.txtFromPriceSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFromPriceSrch.ForeColor = System.Drawing.Color.Red;
            this.txtFromPriceSrch.Location = new System.Drawing.Point(1, 63);
            this.txtFromPriceSrch.Name = "txtFromPriceSrch";
            this.txtFromPriceSrch.Resetable = true;
            this.txtFromPriceSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFromPriceSrch.Size = new System.Drawing.Size(97, 21);
            this.txtFromPriceSrch.TabIndex = 149;
            // 
            // dtTo
            // 
            this.dtTo.AllowPromptAsInput = true;
            this.dtTo.AsciiOnly = false;
            this.dtTo.BackColor = System.Drawing.SystemColors.Control;
            this.dtTo.BeepOnError = false;
            this.dtTo.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTo.DataMember = "";
            this.dtTo.FarsiName = "";
            this.dtTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Changeable;
            this.dtTo.HidePromptOnLeave = false;
            this.dtTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dtTo.Location = new System.Drawing.Point(150, 38);
            this.dtTo.Mask = "1000/00/00";
            this.dtTo.Name = "dtTo";
            this.dtTo.PromptChar = '_';
            this.dtTo.RejectInputOnFirstFailure = false;
            this.dtTo.Required = false;
            this.dtTo.Resetable = true;
            this.dtTo.ResetOnPrompt = true;
            this.dtTo.ResetOnSpace = true;
            this.dtTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtTo.Size = new System.Drawing.Size(84, 21);
            this.dtTo.SkipLiterals = true;
            this.dtTo.SolarValue = false;
            this.dtTo.TabIndex = 7;
            this.dtTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTo.TimeControlEnable = false;
            // 
            // dtFrom
            // 
            this.dtFrom.AllowPromptAsInput = true;
            this.dtFrom.AsciiOnly = false;
            this.dtFrom.BackColor = System.Drawing.SystemColors.Control;
            this.dtFrom.BeepOnError = false;
            this.dtFrom.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtFrom.DataMember = "";
            this.dtFrom.FarsiName = "";
            this.dtFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Changeable;
            this.dtFrom.HidePromptOnLeave = false;
            this.dtFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dtFrom.Location = new System.Drawing.Point(309, 38);
            this.dtFrom.Mask = "1000/00/00";
            this.dtFrom.Name = "dtFrom";
            this.dtFrom.PromptChar = '_';
            this.dtFrom.RejectInputOnFirstFailure = false;
            this.dtFrom.Required = false;
            this.dtFrom.Resetable = true;
            this.dtFrom.ResetOnPrompt = true;
            this.dtFrom.ResetOnSpace = true;
            this.dtFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtFrom.Size = new System.Drawing.Size(84, 21);
            this.dtFrom.SkipLiterals = true;
            this.dtFrom.SolarValue = false;
            this.dtFrom.TabIndex = 6;
            this.dtFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtFrom.TimeControlEnable = false;
            // 
            // dtToLabel
            // 
            this.dtToLabel.Location = new System.Drawing.Point(263, 38);
            this.dtToLabel.Name = "dtToLabel";
            this.dtToLabel.Size = new System.Drawing.Size(46, 19);
            this.dtToLabel.TabIndex = 8;
            this.dtToLabel.Text = "تا تاريخ";
            // 
            // lblAddRange
            // 
            this.lblAddRange.Location = new System.Drawing.Point(441, 170);
            this.lblAddRange.Name = "lblAddRange";
            this.lblAddRange.Size = new System.Drawing.Size(44, 17);
            this.lblAddRange.TabIndex = 81;
            this.lblAddRange.Text = "شرح :";
            // 
            // txtAddRange
            // 
            this.txtAddRange.Location = new System.Drawing.Point(150, 167);
            this.txtAddRange.Name = "txtAddRange";
            this.txtAddRange.Size = new System.Drawing.Size(267, 21);
            this.txtAddRange.TabIndex = 80;
            // 
            // btnAddRange
            // 
            this.btnAddRange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnAddRange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnAddRange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddRange.ImageIndex = 8;
            this.btnAddRange.ImageList = this.imlButtons;
            this.btnAddRange.Location = new System.Drawing.Point(8, 167);
            this.btnAddRange.Name = "btnAddRange";
            this.btnAddRange.Size = new System.Drawing.Size(114, 21);
            this.btnAddRange.TabIndex = 79;
            this.btnAddRange.Text = "افزودن محدوده";
            this.btnAddRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddRange.UseVisualStyleBackColor = false;
            this.btnAddRange.Click += new System.EventHandler(this.btnAddRange_Click);
            // 
            // cmbToMonth
            // 
            this.cmbToMonth.Criteria = null;
            this.cmbToMonth.DataMember = "FinPeriodID";
            this.cmbToMonth.DefaultValue = resources.GetObject("cmbToMonth.DefaultValue");
            this.cmbToMonth.DisplayMember = "FinPeriodDesc";
            this.cmbToMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbToMonth.FarsiName = "دوره مالي";
            this.cmbToMonth.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbToMonth.Location = new System.Drawing.Point(240, 140);
            this.cmbToMonth.Name = "cmbToMonth";
            this.cmbToMonth.NullDisplayText = "--انتخاب از ليست--";
            this.cmbToMonth.Required = false;
            this.cmbToMonth.Resetable = true;
            this.cmbToMonth.Service = null;
            this.cmbToMonth.ShowNull = false;
            this.cmbToMonth.Size = new System.Drawing.Size(153, 21);
            this.cmbToMonth.TabIndex = 78;
            this.cmbToMonth.ValueMember = "FinPeriodID";
            this.cmbToMonth.SelectedValueChanged += new System.EventHandler(this.cmbToMonth_SelectedValueChanged);
            // 
            // cmbInMonth
            // 
            this.cmbInMonth.Criteria = null;
            this.cmbInMonth.DataMember = "FinPeriodID";
            this.cmbInMonth.DefaultValue = resources.GetObject("cmbInMonth.DefaultValue");
            this.cmbInMonth.DisplayMember = "FinPeriodDesc";
            this.cmbInMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInMonth.FarsiName = "دوره مالي";
            this.cmbInMonth.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbInMonth.Location = new System.Drawing.Point(240, 115);
            this.cmbInMonth.Name = "cmbInMonth";
            this.cmbInMonth.NullDisplayText = "--انتخاب از ليست--";
            this.cmbInMonth.Required = false;
            this.cmbInMonth.Resetable = true;
            this.cmbInMonth.Service = null;
            this.cmbInMonth.ShowNull = false;
            this.cmbInMonth.Size = new System.Drawing.Size(153, 21);
            this.cmbInMonth.TabIndex = 77;
            this.cmbInMonth.ValueMember = "FinPeriodID";
            this.cmbInMonth.SelectedValueChanged += new System.EventHandler(this.cmbInMonth_SelectedValueChanged);
            // 
            // rdToMonth
            // 
            this.rdToMonth.Location = new System.Drawing.Point(407, 141);
            this.rdToMonth.Name = "rdToMonth";
            this.rdToMonth.Size = new System.Drawing.Size(75, 19);
            this.rdToMonth.TabIndex = 10;
            this.rdToMonth.Text = "تا پايان ماه";
            // 
            // rdInMonth
            // 
            this.rdInMonth.Location = new System.Drawing.Point(421, 115);
            this.rdInMonth.Name = "rdInMonth";
            this.rdInMonth.Size = new System.Drawing.Size(61, 19);
            this.rdInMonth.TabIndex = 9;
            this.rdInMonth.Text = "در ماه";
            // 
            // rdDateRange
            // 
            this.rdDateRange.Location = new System.Drawing.Point(424, 40);
            this.rdDateRange.Name = "rdDateRange";
            this.rdDateRange.Size = new System.Drawing.Size(61, 19);
            this.rdDateRange.TabIndex = 5;
            this.rdDateRange.Text = "از تاريخ";
            // 
            // chkDocNo2
            // 
            this.chkDocNo2.Location = new System.Drawing.Point(234, 66);
            this.chkDocNo2.Name = "chkDocNo2";
            this.chkDocNo2.Size = new System.Drawing.Size(75, 17);
            this.chkDocNo2.TabIndex = 4;
            this.chkDocNo2.Text = "تا سند شماره ";
            // 
            // txtToTransNo
            // 
            this.txtToTransNo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtToTransNo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtToTransNo.Location = new System.Drawing.Point(150, 64);
            this.txtToTransNo.Name = "txtToTransNo";
            this.txtToTransNo.Size = new System.Drawing.Size(84, 21);
            this.txtToTransNo.TabIndex = 3;
            this.txtToTransNo.Text = "0";
            this.txtToTransNo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtToTransNo.ValueType = Janus.Windows.GridEX.NumericEditValueType.Unsigned;
            this.txtToTransNo.Click += new System.EventHandler(this.txtToTransNo_Click);
            // 
            // txtFromTransNo
            // 
            this.txtFromTransNo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtFromTransNo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtFromTransNo.Location = new System.Drawing.Point(310, 64);
            this.txtFromTransNo.Name = "txtFromTransNo";
            this.txtFromTransNo.Size = new System.Drawing.Size(83, 21);
            this.txtFromTransNo.TabIndex = 2;
            this.txtFromTransNo.Text = "0";
            this.txtFromTransNo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtFromTransNo.ValueType = Janus.Windows.GridEX.NumericEditValueType.Unsigned;
            this.txtFromTransNo.Click += new System.EventHandler(this.txtFromTransNo_Click);
            // 
            // rdFirstToEnd
            // 
            this.rdFirstToEnd.Location = new System.Drawing.Point(310, 20);
            this.rdFirstToEnd.Name = "rdFirstToEnd";
            this.rdFirstToEnd.Size = new System.Drawing.Size(175, 18);
            this.rdFirstToEnd.TabIndex = 0;
            this.rdFirstToEnd.Text = "از ابتدا تا انتهاي اسناد/دوره مالي";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(133, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "دوره مالي :";
            // 
            // btnDeleteSelectedItem
            // 
            this.btnDeleteSelectedItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteSelectedItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSelectedItem.ImageIndex = 9;
            this.btnDeleteSelectedItem.ImageList = this.imlButtons;
            this.btnDeleteSelectedItem.Location = new System.Drawing.Point(529, 467);
            this.btnDeleteSelectedItem.Name = "btnDeleteSelectedItem";
            this.btnDeleteSelectedItem.Size = new System.Drawing.Size(21, 24);
            this.btnDeleteSelectedItem.TabIndex = 68;
            this.toolTipDesc.SetToolTip(this.btnDeleteSelectedItem, "حذف آيتم(هاي) انتخاب شده");
            this.btnDeleteSelectedItem.Click += new System.EventHandler(this.btnDeleteSelectedItem_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImageIndex = 3;
            this.btnCancel.ImageList = this.imlButtons;
            this.btnCancel.Location = new System.Drawing.Point(12, 464);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 26);
            this.btnCancel.TabIndex = 64;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.ImageIndex = 8;
            this.btnOK.ImageList = this.imlButtons;
            this.btnOK.Location = new System.Drawing.Point(84, 464);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 26);
            this.btnOK.TabIndex = 63;
            this.btnOK.Text = "تاييد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // cmbFinPeriod
            // 
            this.cmbFinPeriod.Criteria = null;
            this.cmbFinPeriod.DataMember = "FinPeriodID";
            this.cmbFinPeriod.DefaultValue = resources.GetObject("cmbFinPeriod.DefaultValue");
            this.cmbFinPeriod.DisplayMember = "FinPeriodDesc";
            this.cmbFinPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinPeriod.FarsiName = "دوره مالي";
            this.cmbFinPeriod.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbFinPeriod.Location = new System.Drawing.Point(11, 9);
            this.cmbFinPeriod.Name = "cmbFinPeriod";
            this.cmbFinPeriod.NullDisplayText = "--انتخاب از ليست--";
            this.cmbFinPeriod.Required = false;
            this.cmbFinPeriod.Resetable = true;
            this.cmbFinPeriod.Service = null;
            this.cmbFinPeriod.ShowNull = false;
            this.cmbFinPeriod.Size = new System.Drawing.Size(124, 21);
            this.cmbFinPeriod.TabIndex = 76;
            this.cmbFinPeriod.ValueMember = "FinPeriodID";
            // 
            // tabCtrlRptOptions
            // 
            this.tabCtrlRptOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabCtrlRptOptions.Controls.Add(this.tabPageTransTypes);
            this.tabCtrlRptOptions.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.tabCtrlRptOptions.Location = new System.Drawing.Point(10, 232);
            this.tabCtrlRptOptions.Name = "tabCtrlRptOptions";
            this.tabCtrlRptOptions.SelectedIndex = 0;
            this.tabCtrlRptOptions.Size = new System.Drawing.Size(486, 229);
            this.tabCtrlRptOptions.TabIndex = 78;
            this.tabCtrlRptOptions.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tabPageTransTypes});
            // 
            // tabPageTransTypes
            // 
            this.tabPageTransTypes.Controls.Add(this.groupBox7);
            this.tabPageTransTypes.Location = new System.Drawing.Point(1, 22);
            this.tabPageTransTypes.Name = "tabPageTransTypes";
            this.tabPageTransTypes.Size = new System.Drawing.Size(482, 204);
            this.tabPageTransTypes.TabIndex = 1;
            this.tabPageTransTypes.Text = "انواع سند";
            this.tabPageTransTypes.Visible = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox7.BackColor = System.Drawing.Color.Transparent;
            this.groupBox7.Controls.Add(this.lstTransactionType);
            this.groupBox7.Controls.Add(this.grp_In_Ex_Clude);
            this.groupBox7.Location = new System.Drawing.Point(8, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(471, 199);
            this.groupBox7.TabIndex = 116;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "انواع سند";
            // 
            // lstTransactionType
            // 
            this.lstTransactionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstTransactionType.Criteria = null;
            this.lstTransactionType.DataMember = "";
            this.lstTransactionType.DefaultValue = resources.GetObject("lstTransactionType.DefaultValue");
            this.lstTransactionType.FarsiName = "";
            this.lstTransactionType.Language = MGS.Infra.UI.KeyboardLanguages.English;
            this.lstTransactionType.Location = new System.Drawing.Point(3, 56);
            this.lstTransactionType.Name = "lstTransactionType";
            this.lstTransactionType.NullDisplayText = "";
            this.lstTransactionType.Required = false;
            this.lstTransactionType.Resetable = false;
            this.lstTransactionType.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstTransactionType.Service = null;
            this.lstTransactionType.ShowNull = false;
            this.lstTransactionType.Size = new System.Drawing.Size(462, 4);
            this.lstTransactionType.TabIndex = 114;
            // 
            // grp_In_Ex_Clude
            // 
            this.grp_In_Ex_Clude.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grp_In_Ex_Clude.BackColor = System.Drawing.Color.Transparent;
            this.grp_In_Ex_Clude.Controls.Add(this.rdoIncludeTransType);
            this.grp_In_Ex_Clude.Controls.Add(this.rdoExcludeTransType);
            this.grp_In_Ex_Clude.DataMember = "";
            this.grp_In_Ex_Clude.DefaultValue = "";
            this.grp_In_Ex_Clude.FarsiName = "";
            this.grp_In_Ex_Clude.Location = new System.Drawing.Point(5, 140);
            this.grp_In_Ex_Clude.Name = "grp_In_Ex_Clude";
            this.grp_In_Ex_Clude.Resetable = false;
            this.grp_In_Ex_Clude.Size = new System.Drawing.Size(460, 53);
            this.grp_In_Ex_Clude.TabIndex = 113;
            this.grp_In_Ex_Clude.TabStop = false;
            this.grp_In_Ex_Clude.Text = "شامل موارد انتخابي";
            // 
            // rdoIncludeTransType
            // 
            this.rdoIncludeTransType.Checked = true;
            this.rdoIncludeTransType.Location = new System.Drawing.Point(155, 17);
            this.rdoIncludeTransType.Name = "rdoIncludeTransType";
            this.rdoIncludeTransType.Size = new System.Drawing.Size(64, 24);
            this.rdoIncludeTransType.TabIndex = 0;
            this.rdoIncludeTransType.TabStop = true;
            this.rdoIncludeTransType.Text = "باشد";
            this.rdoIncludeTransType.Value = "";
            // 
            // rdoExcludeTransType
            // 
            this.rdoExcludeTransType.Location = new System.Drawing.Point(52, 17);
            this.rdoExcludeTransType.Name = "rdoExcludeTransType";
            this.rdoExcludeTransType.Size = new System.Drawing.Size(64, 24);
            this.rdoExcludeTransType.TabIndex = 0;
            this.rdoExcludeTransType.Text = " نباشد";
            this.rdoExcludeTransType.Value = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.grpRemainderOption);
            this.groupBox1.Controls.Add(this.chklstReportItem);
            this.groupBox1.Location = new System.Drawing.Point(8, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 199);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "گزينه ها و انتخاب هاي گزارش";
            // 
            // grpRemainderOption
            // 
            this.grpRemainderOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.grpRemainderOption.Controls.Add(this.rdoAccWithCreditRem);
            this.grpRemainderOption.Controls.Add(this.rdoAccWithDebitRem);
            this.grpRemainderOption.Controls.Add(this.rdoAccWithEveryRem);
            this.grpRemainderOption.Controls.Add(this.rdoAccWithOnlyRem);
            this.grpRemainderOption.Location = new System.Drawing.Point(5, 140);
            this.grpRemainderOption.Name = "grpRemainderOption";
            this.grpRemainderOption.Size = new System.Drawing.Size(449, 53);
            this.grpRemainderOption.TabIndex = 13;
            this.grpRemainderOption.TabStop = false;
            // 
            // rdoAccWithCreditRem
            // 
            this.rdoAccWithCreditRem.Location = new System.Drawing.Point(4, 10);
            this.rdoAccWithCreditRem.Name = "rdoAccWithCreditRem";
            this.rdoAccWithCreditRem.Size = new System.Drawing.Size(154, 17);
            this.rdoAccWithCreditRem.TabIndex = 12;
            this.rdoAccWithCreditRem.Text = "حسابهايي با مانده بستانکار";
            this.rdoAccWithCreditRem.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // rdoAccWithDebitRem
            // 
            this.rdoAccWithDebitRem.Location = new System.Drawing.Point(8, 29);
            this.rdoAccWithDebitRem.Name = "rdoAccWithDebitRem";
            this.rdoAccWithDebitRem.Size = new System.Drawing.Size(150, 17);
            this.rdoAccWithDebitRem.TabIndex = 11;
            this.rdoAccWithDebitRem.Text = "حسابهايي با مانده بدهکار";
            this.rdoAccWithDebitRem.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // rdoAccWithEveryRem
            // 
            this.rdoAccWithEveryRem.Checked = true;
            this.rdoAccWithEveryRem.Location = new System.Drawing.Point(308, 9);
            this.rdoAccWithEveryRem.Name = "rdoAccWithEveryRem";
            this.rdoAccWithEveryRem.Size = new System.Drawing.Size(124, 17);
            this.rdoAccWithEveryRem.TabIndex = 1;
            this.rdoAccWithEveryRem.TabStop = true;
            this.rdoAccWithEveryRem.Text = "تمامي حسابها";
            this.rdoAccWithEveryRem.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // rdoAccWithOnlyRem
            // 
            this.rdoAccWithOnlyRem.Location = new System.Drawing.Point(291, 28);
            this.rdoAccWithOnlyRem.Name = "rdoAccWithOnlyRem";
            this.rdoAccWithOnlyRem.Size = new System.Drawing.Size(141, 18);
            this.rdoAccWithOnlyRem.TabIndex = 1;
            this.rdoAccWithOnlyRem.Text = "حسابهايي که مانده دارند";
            this.rdoAccWithOnlyRem.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            // 
            // chklstReportItem
            // 
            this.chklstReportItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.chklstReportItem.CheckOnClick = true;
            this.chklstReportItem.FormattingEnabled = true;
            this.chklstReportItem.HorizontalScrollbar = true;
            this.chklstReportItem.Location = new System.Drawing.Point(3, 41);
            this.chklstReportItem.Name = "chklstReportItem";
            this.chklstReportItem.Size = new System.Drawing.Size(451, 4);
            this.chklstReportItem.TabIndex = 12;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox8.BackColor = System.Drawing.Color.Transparent;
            this.groupBox8.Controls.Add(this.gridRanges);
            this.groupBox8.Location = new System.Drawing.Point(8, 3);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(471, 199);
            this.groupBox8.TabIndex = 83;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "محدوده های انتخاب شده";
            // 
            // gridRanges
            // 
            this.gridRanges.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridRanges.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            gridRanges_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData" +
                ">";
            this.gridRanges.DesignTimeLayout = gridRanges_DesignTimeLayout;
            this.gridRanges.GroupByBoxVisible = false;
            this.gridRanges.Location = new System.Drawing.Point(3, 27);
            this.gridRanges.Name = "gridRanges";
            this.gridRanges.Size = new System.Drawing.Size(462, 166);
            this.gridRanges.TabIndex = 83;
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.ImageIndex = 3;
            this.btnDeleteAll.ImageList = this.imlButtons;
            this.btnDeleteAll.Location = new System.Drawing.Point(508, 467);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(21, 24);
            this.btnDeleteAll.TabIndex = 79;
            this.btnDeleteAll.Tag = "حذف تمامي موارد";
            this.toolTipDesc.SetToolTip(this.btnDeleteAll, "حذف تمامي");
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // tabFinAccLists
            // 
            this.tabFinAccLists.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabFinAccLists.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tabFinAccLists.Controls.Add(this.tabPageSelectedFinAcc);
            this.tabFinAccLists.Controls.Add(this.tabPageSelectedCenters);
            this.tabFinAccLists.Location = new System.Drawing.Point(508, 3);
            this.tabFinAccLists.Name = "tabFinAccLists";
            this.tabFinAccLists.SelectedIndex = 0;
            this.tabFinAccLists.Size = new System.Drawing.Size(270, 452);
            this.tabFinAccLists.TabIndex = 8;
            // 
            // tabPageSelectedFinAcc
            // 
            this.tabPageSelectedFinAcc.Controls.Add(this.gBoxSelectedFinAcc);
            this.tabPageSelectedFinAcc.Location = new System.Drawing.Point(4, 4);
            this.tabPageSelectedFinAcc.Name = "tabPageSelectedFinAcc";
            this.tabPageSelectedFinAcc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelectedFinAcc.Size = new System.Drawing.Size(262, 426);
            this.tabPageSelectedFinAcc.TabIndex = 0;
            this.tabPageSelectedFinAcc.Text = "سرفصل ها";
            this.tabPageSelectedFinAcc.ToolTipText = "ليست سرفصل هاي انتخاب شده";
            this.tabPageSelectedFinAcc.UseVisualStyleBackColor = true;
            // 
            // gBoxSelectedFinAcc
            // 
            this.gBoxSelectedFinAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gBoxSelectedFinAcc.AutoSize = true;
            this.gBoxSelectedFinAcc.Controls.Add(this.gridSelectedAccList);
            this.gBoxSelectedFinAcc.Location = new System.Drawing.Point(6, 6);
            this.gBoxSelectedFinAcc.Name = "gBoxSelectedFinAcc";
            this.gBoxSelectedFinAcc.Size = new System.Drawing.Size(250, 414);
            this.gBoxSelectedFinAcc.TabIndex = 82;
            this.gBoxSelectedFinAcc.TabStop = false;
            // 
            // gridSelectedAccList
            // 
            this.gridSelectedAccList.AddPermissionName = "";
            this.gridSelectedAccList.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridSelectedAccList.AlternatingColors = true;
            this.gridSelectedAccList.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridSelectedAccList.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridSelectedAccList.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridSelectedAccList.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSelectedAccList.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridSelectedAccList.DeletePermissionName = "";
            gridSelectedAccList_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootT" +
                "able></GridEXLayoutData>";
            this.gridSelectedAccList.DesignTimeLayout = gridSelectedAccList_DesignTimeLayout;
            this.gridSelectedAccList.EditLock = true;
            this.gridSelectedAccList.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.gridSelectedAccList.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridSelectedAccList.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorder3D;
            this.gridSelectedAccList.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridSelectedAccList.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Background;
            this.gridSelectedAccList.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridSelectedAccList.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridSelectedAccList.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccList.FrozenColumns = 1;
            this.gridSelectedAccList.GroupByBoxVisible = false;
            this.gridSelectedAccList.Location = new System.Drawing.Point(7, 18);
            this.gridSelectedAccList.Name = "gridSelectedAccList";
            this.gridSelectedAccList.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridSelectedAccList.Relation = null;
            this.gridSelectedAccList.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridSelectedAccList.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridSelectedAccList.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridSelectedAccList.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleItems;
            this.gridSelectedAccList.SelfSecuritySupport = false;
            this.gridSelectedAccList.Size = new System.Drawing.Size(235, 383);
            this.gridSelectedAccList.TabIndex = 7;
            this.gridSelectedAccList.UpdatePermissionName = "";
            this.gridSelectedAccList.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccList.DoubleClick += new System.EventHandler(this.gridSelectedAccList_DoubleClick);
            // 
            // tabPageSelectedCenters
            // 
            this.tabPageSelectedCenters.Controls.Add(this.groupBox3);
            this.tabPageSelectedCenters.Location = new System.Drawing.Point(4, 4);
            this.tabPageSelectedCenters.Name = "tabPageSelectedCenters";
            this.tabPageSelectedCenters.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelectedCenters.Size = new System.Drawing.Size(262, 426);
            this.tabPageSelectedCenters.TabIndex = 1;
            this.tabPageSelectedCenters.Text = "مراکز";
            this.tabPageSelectedCenters.ToolTipText = "ليست مراکز انتخاب شده";
            this.tabPageSelectedCenters.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.gridSelectedAccCenter);
            this.groupBox3.Location = new System.Drawing.Point(6, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 447);
            this.groupBox3.TabIndex = 82;
            this.groupBox3.TabStop = false;
            // 
            // gridSelectedAccCenter
            // 
            this.gridSelectedAccCenter.AddPermissionName = "";
            this.gridSelectedAccCenter.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridSelectedAccCenter.AlternatingColors = true;
            this.gridSelectedAccCenter.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridSelectedAccCenter.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridSelectedAccCenter.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridSelectedAccCenter.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSelectedAccCenter.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridSelectedAccCenter.DeletePermissionName = "";
            gridSelectedAccCenter_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootT" +
                "able></GridEXLayoutData>";
            this.gridSelectedAccCenter.DesignTimeLayout = gridSelectedAccCenter_DesignTimeLayout;
            this.gridSelectedAccCenter.EditLock = true;
            this.gridSelectedAccCenter.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.gridSelectedAccCenter.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridSelectedAccCenter.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.FlatBorder3D;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Background;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccCenter.FrozenColumns = 1;
            this.gridSelectedAccCenter.GroupByBoxVisible = false;
            this.gridSelectedAccCenter.Location = new System.Drawing.Point(7, 15);
            this.gridSelectedAccCenter.Name = "gridSelectedAccCenter";
            this.gridSelectedAccCenter.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridSelectedAccCenter.Relation = null;
            this.gridSelectedAccCenter.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridSelectedAccCenter.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridSelectedAccCenter.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridSelectedAccCenter.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleItems;
            this.gridSelectedAccCenter.SelfSecuritySupport = false;
            this.gridSelectedAccCenter.Size = new System.Drawing.Size(235, 419);
            this.gridSelectedAccCenter.TabIndex = 8;
            this.gridSelectedAccCenter.UpdatePermissionName = "";
            this.gridSelectedAccCenter.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridSelectedAccCenter.DoubleClick += new System.EventHandler(this.gridSelectedAccCenter_DoubleClick);
            // 
            // btnSetDefault
            // 
            this.btnSetDefault.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSetDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnSetDefault.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSetDefault.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetDefault.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnSetDefault.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetDefault.ImageIndex = 7;
            this.btnSetDefault.ImageList = this.imlButtons;
            this.btnSetDefault.Location = new System.Drawing.Point(239, 464);
            this.btnSetDefault.Name = "btnSetDefault";
            this.btnSetDefault.Size = new System.Drawing.Size(85, 26);
            this.btnSetDefault.TabIndex = 80;
            this.btnSetDefault.Text = "پيش فرض";
            this.btnSetDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTipDesc.SetToolTip(this.btnSetDefault, "انتخاب موارد مشخص شده بعنوان پيش فرض اين گزارش");
            this.btnSetDefault.UseVisualStyleBackColor = false;
            this.btnSetDefault.Click += new System.EventHandler(this.btnSetDefault_Click);
            // 
            // toolTipDesc
            // 
            this.toolTipDesc.IsBalloon = true;
            // 
            // FinReportFilter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(1068, 494);
            this.Controls.Add(this.btnSetDefault);
            this.Controls.Add(this.tabFinAccLists);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.tabCtrlRptOptions);
            this.Controls.Add(this.cmbFinPeriod);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.gBoxRangeArea);
            this.Controls.Add(this.btnDeleteSelectedItem);
            this.Controls.Add(this.uiPanelGroup1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinReportFilter";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "انتخاب شرايط گزارش";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinReportFilter_FormClosing);
            this.Load += new System.EventHandler(this.FinReportFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroup1)).EndInit();
            this.uiPanelGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAccTree)).EndInit();
            this.panelAccTree.ResumeLayout(false);
            this.panelAccTreeContainer.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFinAccIndepCodes)).EndInit();
            this.panelFinAccIndepCodes.ResumeLayout(false);
            this.panelFinAccIndepCodesContainer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelAccCostList)).EndInit();
            this.PanelAccCostList.ResumeLayout(false);
            this.PanelAccCostListContainer.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelSearchFinAcc)).EndInit();
            this.PanelSearchFinAcc.ResumeLayout(false);
            this.PanelSearchFinAccContainer.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.gBoxRangeArea.ResumeLayout(false);
            this.gBoxRangeArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabCtrlRptOptions)).EndInit();
            this.tabCtrlRptOptions.ResumeLayout(false);
            this.tabPageTransTypes.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.grp_In_Ex_Clude.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.grpRemainderOption.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRanges)).EndInit();
            this.tabFinAccLists.ResumeLayout(false);
            this.tabPageSelectedFinAcc.ResumeLayout(false);
            this.tabPageSelectedFinAcc.PerformLayout();
            this.gBoxSelectedFinAcc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedAccList)).EndInit();
            this.tabPageSelectedCenters.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedAccCenter)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Order matters: grids and combos are filled before InitFormUI hides areas, and InitFormUI
        /// must finish before LoadFormPos so that GetFormType sees the final visibility.
        /// </summary>
        private void FinReportFilter_Load(object sender, System.EventArgs e)
        {
            InitGrids();
            InitComboes();
            FillTransTypeList();
            InitFormUI();
            // The account tree is filled only when the report shows account lists at all, which
            // spares the hierarchy query for other reports.
            if (rptClass.RptItemsStatus.ShowFinAccLists)
                finAccCodesTree.CreateRootTreeNode();

            // With a viewer, the three selection lists are replaced by empty ArrayLists, so
            // earlier selections on the report object are discarded.
            if (rptClass.winViewer != null)
            {
                this.Text = "انتخاب شرايط گزارش - " + rptClass.winViewer.ReportTitle;
                //گرفتن تعداد سطح حساب از تنظیمات دفتر جاری
                finAccCodesTree.LevelType = rptClass.FinAccLevel;
                // The search control gets the same level as the tree so both sources add codes of
                // one depth.
                finAccCodeQuickSearch.FinAccLevel = rptClass.FinAccLevel;
                rptClass.SelectedFinCodes = new ArrayList();
                rptClass.SelectedFinCenters = new ArrayList();
                rptClass.SelectedFinTransTypes = new ArrayList();
            }
            else
            {
                // Without a viewer the existing selection lists are kept as they are, and the
                // title comes from the report object.
                this.Text = rptClass.FormTitle;
            }
            // Items are added in RptOptionsList order, so checkbox index i always matches option
            // i; btnOK_Click and btnSetDefault_Click both rely on this mapping.
            chklstReportItem.Items.Clear();
            rptClass.LoadReportsOptionsDefault();
            foreach (ReportOptionInfo optionItem in rptClass.RptOptionsList)
            {
                chklstReportItem.Items.Add(optionItem.strDesc, optionItem.DefaultValue);
            }

            // Restores the saved remainder default; a value that matches none of the four leaves
            // the designer default, "every account", checked.
            if (rptClass.RemainderTypeDefault == FinRptTransBase.RemainderTypes.AllType)
                rdoAccWithEveryRem.Checked = true;
            else if (rptClass.RemainderTypeDefault == FinRptTransBase.RemainderTypes.HaveRemainder)
                rdoAccWithOnlyRem.Checked = true;
            else if (rptClass.RemainderTypeDefault == FinRptTransBase.RemainderTypes.OnlyDebitRem)
                rdoAccWithDebitRem.Checked = true;
            else if (rptClass.RemainderTypeDefault == FinRptTransBase.RemainderTypes.OnlyCreditRem)
                rdoAccWithCreditRem.Checked = true;

            // Hooked here rather than in the designer, so editing a date only auto-selects the
            // date-range radio after the defaults above are in place.
            dtTo.Changed += new EventHandler(dtTo_Changed);
            dtFrom.Changed += new EventHandler(dtFrom_Changed);

            
            // The saved position is looked up under the layout key from GetFormType, the same key
            // FormClosing saves under.
            GeneralModules.LoadFormPos(this, GetFormType());
            // The add-range button appears only for reports that accept several ranges, and those
            // ranges go to gridRanges.
            btnAddRange.Visible = rptClass.MultiSelectRange;
            
            PrepareGridRanges();

            //پس از پیدا کردن اینکه این دیالوگ از چارت فراخوانی شده تعیین می گردد که وظیفه دکمه ها چیست
            if(this.rptClass.GetType() == typeof(ChartSearchReport))
            {
                //eyb nabood
                if (rptClass.SelectedFinCenters == null)
                    rptClass.SelectedFinCenters = new ArrayList();
                // Chart mode can arrive without a viewer, so the lists may still be null here;
                // they are created so SetFinCodes and ValidateForChart can call Clear and Count.
                if (rptClass.SelectedFinCodes == null)
                    rptClass.SelectedFinCodes = new ArrayList();
                if (rptClass.SelectedFinTransTypes == null)
                    rptClass.SelectedFinTransTypes = new ArrayList();
                // In the designer these add buttons carry DialogResult.OK; resetting them to None
                // keeps a modal chart dialog open when the user adds items.
                this.btnAddFinAccListFromTree.DialogResult = DialogResult.None;
                this.btnAddSelectedIndepAcc.DialogResult = DialogResult.None;
                this.btnAddFinCenters.DialogResult = DialogResult.None;
                this.btnAddFinAccSearch.DialogResult = DialogResult.None;
            }

        }

        /// <summary>
        /// Loads the center list the first time its panel gets focus, so reports that never open
        /// the panel skip that query.
        /// </summary>
        private void PanelAccCostListContainer_Enter(object sender, System.EventArgs e)
        {
            if (!finAccCentersList.IsDataLoad)
                finAccCentersList.LoadData();
        }
        #region Initialization
        private void InitGrids()
        {
            InitSelectedAccGrid();
            InitSelectedCentersGrid();
            
        }
        /// <summary>
        /// Binds the type list to the general table filtered to the transaction-type group, with
        /// GeneralCode as value and GeneralName as text.
        /// </summary>
        private void FillTransTypeList()
        {
            lstTransactionType.DataMember = TreasuryPaymentTableBase.PaymentType.ColumnName;
            lstTransactionType.ValueMember = GeneralTableTableBase.GeneralCode.ColumnName;
            lstTransactionType.DisplayMember = GeneralTableTableBase.GeneralName.ColumnName;
            lstTransactionType.Service = new GeneralTableBFL();
            lstTransactionType.Criteria = Criteria.EqualCriteria(GeneralTableTableBase.GeneralType.ColumnName, (int)GeneralType.FinTransType);
            // Clears the selection of the first item when more than one item loaded; with exactly
            // one item its selection is left as is.
            if (lstTransactionType.Items.Count > 1)
            {
                lstTransactionType.SetSelected(0, false);
            }
        }
        /// <summary>
        /// Column widths are percentages of the grid width with integer division; at 235 pixels
        /// they come to 23, 70 and 141.
        /// </summary>
        private void InitSelectedAccGrid()
        {
            // The first column has no DataMember, so it is not bound to any column of
            // dtSelectedAccCode.
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.Caption = "رديف";
            gridCol.Width = gridSelectedAccList.Width * 10 / 100;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NumericEdit;
            gridCol.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Column;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCol.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccList.Columns.Add(gridCol);
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.DataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            gridCol.Caption = "کد سرفصل";
            gridCol.Width = gridSelectedAccList.Width * 30 / 100;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCol.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Column;
            gridCol.LeftReadingOrder = true;
            gridSelectedAccList.Columns.Add(gridCol);
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.DataMember = FinAccCodesTableBase.FinAccPersianName.ColumnName;
            gridCol.Caption = "شرح سرفصل";
            gridCol.Width = gridSelectedAccList.Width * 60 / 100;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccList.Columns.Add(gridCol);
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            // Hidden key column; DeleteSelectedAcc reads it through Cells["FinAccID"], so its Key
            // must stay "FinAccID".
            gridCol.DataMember = FinAccCodesTableBase.FinAccID.ColumnName;
            gridCol.Caption = "ID";
            gridCol.Key = "FinAccID";
            gridCol.Width = 0;
            gridCol.Visible = false;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccList.Columns.Add(gridCol);
        }
        /// <summary>
        /// Same layout for centers with 10/20/70 percent widths, which is 23, 47 and 164 pixels at
        /// 235.
        /// </summary>
        private void InitSelectedCentersGrid()
        {
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.Caption = "رديف";
            gridCol.Width = gridSelectedAccCenter.Width * 10 / 100;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NumericEdit;
            gridCol.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Column;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccCenter.Columns.Add(gridCol);
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.DataMember = "FinAccCenterCode";
            gridCol.Caption = "کد مرکز";
            gridCol.Width = gridSelectedAccCenter.Width * 20 / 100;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccCenter.Columns.Add(gridCol);
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.DataMember = "FinAccCenterPersianName";
            gridCol.Caption = "نام فارسي";
            gridCol.Width = gridSelectedAccCenter.Width * 70 / 100;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccCenter.Columns.Add(gridCol);
            // Hidden key column read by DeleteSelectedCenters through Cells["FinAccCenterID"].
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.DataMember = "FinAccCenterID";
            gridCol.Caption = "مشخصه مرکز";
            gridCol.Key = "FinAccCenterID";
            gridCol.Width = 0;
            gridCol.Visible = false;
            gridCol.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridSelectedAccCenter.Columns.Add(gridCol);
        }
        /// <summary>
        /// Columns are created without a type, so they hold strings; the third argument makes the
        /// unique constraint the primary key, which Rows.Contains needs.
        /// </summary>
        private void MakeSelectedCenterTable()
        {
            dtSelectedAccCenters = new DataTable();
            dtSelectedAccCenters.Columns.Add("FinAccCenterCode");
            dtSelectedAccCenters.Columns.Add("FinAccCenterPersianName");
            DataColumn KeyColumn = new DataColumn("FinAccCenterID");
            dtSelectedAccCenters.Columns.Add(KeyColumn);
            dtSelectedAccCenters.Constraints.Add("FinAccCenterIDPKey", KeyColumn, true);
        }
        /// <summary>
        /// Same shape as the center table; adding a second row with an existing FinAccID would
        /// throw a ConstraintException, which is why every add path calls Contains first.
        /// </summary>
        private void MakeSelectedAccTable()
        {
            dtSelectedAccCode = new DataTable();
            dtSelectedAccCode.Columns.Add("FinAccCompleteCode");
            dtSelectedAccCode.Columns.Add("FinAccPersianName");
            DataColumn KeyColumn = new DataColumn("FinAccID");
            dtSelectedAccCode.Columns.Add(KeyColumn);
            dtSelectedAccCode.Constraints.Add("FinAccIDPKey", KeyColumn, true);
        }
        #endregion
        #region Centers
        /// <summary>
        /// Copies every selected center from the source list, mapping AccCenterCode and PersianName
        /// to this table's columns; centers already present, and rows whose ID is null, are
        /// skipped.
        /// </summary>
        private void btnAddFinCenters_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < finAccCentersList.SelectedCenters.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = finAccCentersList.SelectedCenters[i].GetRow();
                if (!dtSelectedAccCenters.Rows.Contains(row.Cells["FinAccCenterID"].Value) &&
                    row.Cells["FinAccCenterID"].Value != null)
                {
                    dtSelectedAccCenters.Rows.Add(new object[] {  row.Cells["AccCenterCode"].Value,
																 row.Cells["PersianName"].Value , 
                                                                 row.Cells["FinAccCenterID"].Value });
                }
            }
            // Rebinding after the loop refreshes the grid once instead of once per added row.
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);
            if (tabFinAccLists.SelectedTab != tabPageSelectedCenters)
                tabFinAccLists.SelectedTab = tabPageSelectedCenters;
            // Moves the source cursor forward, so repeated clicks walk down the center list one
            // row at a time.
            finAccCentersList.MoveNext();
        }
        /// <summary>
        /// Adds one center on double-click with the same mapping and duplicate check as the button.
        /// </summary>
        private void finAccCentersList_FinCenterDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (!dtSelectedAccCenters.Rows.Contains(e.Row.Cells["FinAccCenterID"].Value))
                dtSelectedAccCenters.Rows.Add(new object[] {  e.Row.Cells["AccCenterCode"].Value,
																 e.Row.Cells["PersianName"].Value ,
                                                                 e.Row.Cells["FinAccCenterID"].Value });
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);
            if (tabFinAccLists.SelectedTab != tabPageSelectedCenters)
                tabFinAccLists.SelectedTab = tabPageSelectedCenters;
        }
        #endregion
        #region Fin Accounts
        /// <summary>
        /// The search grid's IDKEY cell is stored as FinAccID, so codes added here and from the
        /// tree dedupe against each other.
        /// </summary>
        private void btnAddFinAccSearch_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < finAccCodeQuickSearch.SelectedFinCodes.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = finAccCodeQuickSearch.SelectedFinCodes[i].GetRow();
                if (!dtSelectedAccCode.Rows.Contains(row.Cells["IDKEY"].Value))
                    dtSelectedAccCode.Rows.Add(new object[] {row.Cells["FinAccCompleteCode"].Value,
																 row.Cells["FinAccPersianName"].Value ,
                                                                 row.Cells["IDKEY"].Value });
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
            // Advances the search cursor so the next click picks up the following row.
            finAccCodeQuickSearch.MoveNext();
        }
        /// <summary>
        /// Adds only the terminal accounts under the selected tree node, limited to the complete
        /// code length for the tree's level; a null result returns before the grid is touched.
        /// </summary>
        private void btnAddFinAccListFromTree_Click(object sender, System.EventArgs e)
        {
            DataTable dt = finAccCodesTree.GetFinCodesOnlyTerminalNodes(App.finAccSysInfo.GetCompleteLevelLen(finAccCodesTree.LevelType,3));
            if (dt == null) return;
            foreach (DataRow row in dt.Rows)
            {
                if (!dtSelectedAccCode.Rows.Contains(row[FinAccCodesTableBase.FinAccID.ColumnName])) 
                {
                    dtSelectedAccCode.Rows.Add(new object[] {row[FinAccCodesTableBase.FinAccCompleteCode.ColumnName],
																 row[FinAccCodesTableBase.FinAccPersianName.ColumnName],
                                                                 row[FinAccCodesTableBase.FinAccID.ColumnName] });
                }
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
            // Moves the tree selection to the next sibling so repeated clicks walk across the same
            // level; with nothing selected it stops here.
            TreeNode tempNode = finAccCodesTree.SelectedNode;
            if(tempNode == null) return;
            finAccCodesTree.SelectedNode = tempNode.NextNode;
        }
        /// <summary>
        /// Adds the double-clicked account, then moves the tree selection on to the next sibling
        /// node.
        /// </summary>
        private void finAccCodesTree_FinAccDoubleClick(object sender, FinAccCodesTree.FinAccEventArgs e)
        {
            if (!dtSelectedAccCode.Rows.Contains(e.FinAccRow[FinAccCodesTableBase.FinAccID.ColumnName])) 
                dtSelectedAccCode.Rows.Add(new object[] {e.FinAccRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName],
																 e.FinAccRow[FinAccCodesTableBase.FinAccPersianName.ColumnName],
                                                                 e.FinAccRow[FinAccCodesTableBase.FinAccID.ColumnName]});
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
            TreeNode tempNode = finAccCodesTree.SelectedNode;
            finAccCodesTree.SelectedNode = tempNode.NextNode;
        }
        /// <summary>
        /// Adds one row from the search grid using IDKEY as the key, the same as the search add
        /// button.
        /// </summary>
        private void finAccCodeQuickSearch_FinAccDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (!dtSelectedAccCode.Rows.Contains(e.Row.Cells["IDKEY"].Value))
                dtSelectedAccCode.Rows.Add(new object[] {e.Row.Cells["FinAccCompleteCode"].Value,
																 e.Row.Cells["FinAccPersianName"].Value ,
                                                                 e.Row.Cells["IDKEY"].Value });
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
        }
        /// <summary>
        /// Deletes from whichever list tab is showing; any other tab leaves both lists unchanged.
        /// </summary>
        private void btnDeleteSelectedItem_Click(object sender, System.EventArgs e)
        {
            if (tabFinAccLists.SelectedTab == tabPageSelectedFinAcc)
            {
                DeleteSelectedAcc();
            }
            else if (tabFinAccLists.SelectedTab == tabPageSelectedCenters)
            {
                DeleteSelectedCenters();
            }
        }
        /// <summary>
        /// Rows whose Position is -2 are skipped. Every other selected row is matched by FinAccID
        /// text and the first match removed; lastPosition keeps the position of the last row
        /// processed.
        /// </summary>
        private void DeleteSelectedAcc()
        {
            int cnt = 0;
            int lastPosition = 0;
            while (cnt < gridSelectedAccList.SelectedItems.Count)
            {
                if (gridSelectedAccList.SelectedItems[cnt].GetRow().Position != -2)
                {
                    Janus.Windows.GridEX.GridEXRow row = gridSelectedAccList.SelectedItems[cnt].GetRow();
                    string s = row.Cells["FinAccID"].Value.ToString();
                    lastPosition = row.Position;
                    s = s.Trim();
                    // The ID is quoted as a string literal, which suits the untyped, and therefore
                    // string, FinAccID column.
                    DataRow[] rows = dtSelectedAccCode.Select("FinAccID = '" + s + "'");
                    if(rows.Length != 0 )
                        dtSelectedAccCode.Rows.Remove(rows[0]);
                }
                cnt++;
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            // Restores the cursor near the deletion: position 0 goes to the first row, and a
            // position past the new end goes to the last row. For example, deleting rows 3 and 5
            // of 6 leaves 4 rows and moves to the last one.
            if (lastPosition == 0)
                gridSelectedAccList.MoveFirst();
            else if (lastPosition >= gridSelectedAccList.RowCount)
                gridSelectedAccList.MoveLast();
            else
                gridSelectedAccList.MoveTo(lastPosition);
            gridSelectedAccList.Focus();
        }
        /// <summary>
        /// Empties the table and rebinds so the grid shows no rows.
        /// </summary>
        private void DeleteAllAcc()
        {
            dtSelectedAccCode.Rows.Clear();
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            gridSelectedAccList.Focus();
        }
        /// <summary>
        /// Same pattern for centers, but the ID is put into the filter without quotes and no row
        /// positions are skipped.
        /// </summary>
        private void DeleteSelectedCenters()
        {
            int cnt = 0;
            int lastPosition = 0;
            while (cnt < gridSelectedAccCenter.SelectedItems.Count)
            {
                Janus.Windows.GridEX.GridEXRow row = gridSelectedAccCenter.SelectedItems[cnt].GetRow();
                DataRow[] rows = dtSelectedAccCenters.Select("FinAccCenterID = " + row.Cells["FinAccCenterID"].Value);
                lastPosition = row.Position;
                if (rows.Length != 0)
                    dtSelectedAccCenters.Rows.Remove(rows[0]);
                cnt++;
            }
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);
            // The cursor is only moved when rows remain, so an emptied grid is just focused.
            if (gridSelectedAccCenter.RowCount > 0)
                if (lastPosition == 0)
                    gridSelectedAccCenter.MoveFirst();
                else if (lastPosition >= gridSelectedAccCenter.RowCount)
                    gridSelectedAccCenter.MoveLast();
                else
                    gridSelectedAccCenter.MoveTo(lastPosition);
            gridSelectedAccCenter.Focus();
        }
        /// <summary>
        /// Empties the center table and rebinds its grid.
        /// </summary>
        private void DeleteAllCenters()
        {
            dtSelectedAccCenters.Rows.Clear();
            gridSelectedAccCenter.SetDataSource(dtSelectedAccCenters);
            gridSelectedAccCenter.Focus();
        }
        #endregion
        #region Combo Indepent
        /// <summary>
        /// rdFirstToEnd is checked after both month combos are filled, so it stays the default even
        /// if filling them raised SelectedValueChanged and checked a month radio.
        /// </summary>
        private void InitComboes()
        {
            FillFinPeriodCombo();
            FillMonthCombo();
            rdFirstToEnd.Checked = true;
        }
        /// <summary>
        /// Lists the periods and preselects the current one; SetRange and SetRangeInMonth read the
        /// selected value.
        /// </summary>
        private void FillFinPeriodCombo()
        {
            cmbFinPeriod.Service = new FinPeriodInfoBFL();
            cmbFinPeriod.SelectedValue = App.finAccSysInfo.CurrentFinPeriodID;
        }
        private void FillMonthCombo()
        {
            // The month list group depends on the book's calendar type: type 2 reads general type
            // 5, and any other type reads 4. Both combos share that list.
            int type;
            if (App.finAccSysInfo.CalendarType == 2) type = 5;
            else type = 4;
            cmbInMonth.ValueMember= GeneralTableTableBase.GeneralCode.ColumnName;
            cmbInMonth.DisplayMember=GeneralTableTableBase.GeneralName.ColumnName;
            cmbInMonth.Service = new GeneralTableBFL();
            cmbInMonth.Criteria = Criteria.EqualCriteria(GeneralTableTableBase.GeneralType.ColumnName, type);
            cmbToMonth.ValueMember = GeneralTableTableBase.GeneralCode.ColumnName;
            cmbToMonth.DisplayMember = GeneralTableTableBase.GeneralName.ColumnName;
            cmbToMonth.Service = new GeneralTableBFL();
            cmbToMonth.Criteria = Criteria.EqualCriteria(GeneralTableTableBase.GeneralType.ColumnName, type);
        }
        #endregion
        #region Operation Buttons
        /// <summary>
        /// Copies selections into rptClass before branching, so chart validation and the criteria
        /// below see what is on screen now.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (rptClass.RptItemsStatus.ShowFinAccLists)
            {
                SetFinCodes();
                SetFinCenters();
            }
            if (rptClass.RptItemsStatus.ShowRptConditions)
                SetFinTransTypes();
            // Chart mode never closes the dialog here; it validates, records ranges and options,
            // and asks the MDI parent to draw.
            if (this.rptClass.GetType() == typeof(ChartSearchReport))
            {
                if (!this.ValidateForChart())
                    return;
                MainForm mf = null;
                try
                {
                    // The cast yields null when there is no MDI parent, and the catch also turns a
                    // parent of another type into null; either way nothing is shown.
                    mf = (MainForm)this.MdiParent;
                }
                catch { mf = null; }
                if (mf != null)
                {
                    this.SetRanges();
                    // Rebuilds the option keys from scratch: defaults first, then one key for each
                    // checked item, with checkbox i mapped to RptOptionsList[i].
                    this.rptClass.winViewer.SelectedOptionsKey.Clear();
                    this.rptClass.winViewer.SetDefaultOptions();
                    for (int i = 0; i < this.chklstReportItem.Items.Count; i++)
                    {
                        if (this.chklstReportItem.GetItemChecked(i))
                            this.rptClass.winViewer.SelectedOptionsKey.Add(this.rptClass.RptOptionsList[i].strKey);
                    }
                    mf.ShowChart(rptClass);
                }
            }
            else if (rptClass.winViewer == null)
            {
                // Without a viewer the dialog closes with OK only if AcceptRange returns true;
                // otherwise it stays open.
                if (!AcceptRange())
                    return;
                DialogResult = DialogResult.OK;
                Close();
            }
            else if (ReportType == 0)
                AcceptReport();
            else
            {
                // Month filters are resolved against the current period's start. A month number
                // below the start month belongs to the next year; for example, with a period
                // starting in month 7 of year Y, month 3 means month 3 of Y + 1.
                DateTime csd;
                csd = new DateTime(); 
                csd = App.finAccSysInfo.CurrentFinPeriodStartDate;
                int month = DateHelper.GetMonth(csd);
                int year = DateHelper.GetYear(csd);
                // Convert.ToInt16 turns a null SelectedValue into 0.
                int inMonth = Convert.ToInt16(cmbInMonth.SelectedValue);
                int toMonth = Convert.ToInt16(cmbToMonth.SelectedValue);
                int inYear = year;
                if (inMonth < month) inYear++;
                if (toMonth < month) year++;
                int daysInInMonth = DateHelper.GetDaysInMonth(inYear,inMonth);
                int daysInToMonth = DateHelper.GetDaysInMonth(year, toMonth);

                // Every payment query is limited to the current period; the optional parts below
                // are joined to it with AND.
                Criteria crt = Criteria.EqualCriteria(TreasuryPaymentTableBase.FinPeriodId.ColumnName, App.finAccSysInfo.CurrentFinPeriodID);
                // A selected account matches if it appears in any of the five account columns, so
                // a payment is kept when the account is its bank, payment, bank-account,
                // payment-account or main account.
                if (rptClass.SelectedFinCodes.Count > 0)
                {
                    crt = Criteria.AndCriteria(crt,Criteria.OrCriteria(
                        Criteria.OrCriteria(
                        Criteria.InCriteria(TreasuryPaymentTableBase.FinAccIdBank.ColumnName, rptClass.SelectedFinCodes.ToArray()),
                        Criteria.InCriteria(TreasuryPaymentTableBase.FinAccIdPayment.ColumnName, rptClass.SelectedFinCodes.ToArray())
                        ),
                        Criteria.OrCriteria(
                                Criteria.InCriteria(TreasuryPaymentTableBase.FinAccIdBankAccount.ColumnName, rptClass.SelectedFinCodes.ToArray()),
                                Criteria.OrCriteria(
                                            Criteria.InCriteria(TreasuryPaymentTableBase.FinAccIdPaymentAccount.ColumnName, rptClass.SelectedFinCodes.ToArray()),
                                            Criteria.InCriteria(TreasuryPaymentTableBase.FinAccId.ColumnName, rptClass.SelectedFinCodes.ToArray()))
                        )));

                }

                // The date radios share gBoxRangeArea, so at most one of the three date filters
                // applies; rdFirstToEnd adds none. chkCreateDate switches the filtered column from
                // DocDate to CreateDate.
                if (ReportType == Common.GeneralEnum.TreasuryReportType.ReportPayment)
                {
                    if (rdInMonth.Checked)
                    {
                        crt = Criteria.AndCriteria(crt,
                        Criteria.BetweenCriteria(chkCreateDate.Checked ? Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.CreateDate.ColumnName : TreasuryPaymentTableBase.DocDate.ColumnName,
                        DateHelper.ToDateTime(inYear, inMonth, 1),
                        DateHelper.ToDateTime(inYear, inMonth, daysInInMonth)));
                    }
                    if (rdDateRange.Checked)
                            crt = Criteria.AndCriteria(crt, Criteria.BetweenCriteria(chkCreateDate.Checked ? Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.CreateDate.ColumnName : TreasuryPaymentTableBase.DocDate.ColumnName, dtFrom.GregorianValue, dtTo.GregorianValue));
                    if (rdToMonth.Checked)
                    {
                        crt = Criteria.AndCriteria(crt, Criteria.BetweenCriteria(chkCreateDate.Checked ? Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.CreateDate.ColumnName : TreasuryPaymentTableBase.DocDate.ColumnName,
                                                App.finAccSysInfo.CurrentFinPeriodStartDate,
                                                DateHelper.ToDateTime(year, toMonth, daysInToMonth)));
                    }
                    // The pass-date filter is independent of the radios and combines with
                    // whichever date filter is active.
                    if (chkPassDate.Checked)
                    {
                        crt = Criteria.AndCriteria(crt, Criteria.BetweenCriteria(TreasuryPaymentTableBase.PassDate.ColumnName, 
                            dtFromPassDate.GregorianValue, 
                            dtToPassDate.GregorianValue));
                    }
                    // Non-empty description text is matched anywhere inside DocSubject by wrapping
                    // it in % wildcards.
                    if (!string.IsNullOrEmpty(txtAddRange.Text))
                    {
                        crt = Criteria.AndCriteria(crt, Criteria.LikeCriteria(TreasuryPaymentTableBase.DocSubject.ColumnName, "%" + txtAddRange.Text + "%"));
                    }
                    if (chkDocNo.Checked)
                    {
                        // An empty upper document number copies the lower one, so a single number
                        // means exactly that document.
                        if (string.IsNullOrEmpty(txtToTransNo.Text))
                            txtToTransNo.Text = txtFromTransNo.Text;
                        crt = Criteria.AndCriteria(crt, Criteria.BetweenCriteria(TreasuryPaymentTableBase.DocNo.ColumnName, this.txtFromTransNo.Text, this.txtToTransNo.Text));
                    }
                    if (rptClass.SelectedFinTransTypes.Count > 0)
                    {
                        crt = Criteria.AndCriteria(crt, Criteria.InCriteria(TreasuryPaymentTableBase.PaymentType.ColumnName, rptClass.SelectedFinTransTypes.ToArray()));
                    }
                    // An empty upper price likewise copies the lower one; text that does not parse
                    // as a long shows a message and returns before any query is run.
                    if (!string.IsNullOrEmpty(txtFromPriceSrch.Text))
                    {
                        if (string.IsNullOrEmpty(txtToPriceSrch.Text))
                            txtToPriceSrch.Text = txtFromPriceSrch.Text;
                        long fromPrice, toPrice;
                        if (!long.TryParse(txtFromPriceSrch.Text, out fromPrice) || !long.TryParse(txtToPriceSrch.Text, out toPrice))
                        {
                            MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا مبلغ را به صورت عددی وارد کنید");
                            return;
                        }
                        crt = Criteria.AndCriteria(crt, Criteria.BetweenCriteria(TreasuryPaymentTableBase.DocPrice.ColumnName, fromPrice, toPrice));
                    }

                    TreasuryPaymentBFL bfl = new TreasuryPaymentBFL();
                    DataTableBase dt = bfl.GetByCriteria(crt);

                    DataSet ds = new DataSet("dsData");
                    // A DataTable can belong to only one DataSet, so a copy is added rather than
                    // the returned table.
                    ds.Tables.Add(dt.Copy());





                    String ReportPath = "";

                    // A connection containing "GTreasury" reads its template folder from
                    // GGeneralReportsPath; any other connection reads GeneralReportsPath.
                    // UnescapeDataString decodes percent-escapes in the setting.
                    if (SecurityContext.CurrentConnection.Contains("GTreasury"))
                    {
                        ReportPath = Uri.UnescapeDataString(System.Configuration.ConfigurationManager.AppSettings["GGeneralReportsPath"]);
                    }
                    else
                        ReportPath = Uri.UnescapeDataString(System.Configuration.ConfigurationManager.AppSettings["GeneralReportsPath"]);

                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    // The data set is registered under "dsData", the same name used for the
                    // business object and the DataSet itself.
                    report.RegData("dsData", ds);
                    report.RegReportDataSources();
                    report.RegBusinessObject("dsData", ds);
                    report.Load(ReportPath + "\\ReportfPaymentTreasury.mrt");
                    // ReportDate is filled with today's date converted to a solar date string
                    // before compiling.
                    report.Dictionary.Variables["ReportDate"].Value = Shaar.General.UtilProject.GeneralModules.ConvertToSolarDate(DateTime.Now);
                    report.Compile();
                    report.Render(true);
                    report.Show();




                }
                // A separate if rather than else-if, so a ReportType that matches neither branch
                // computes the dates above and then does nothing.
                if (ReportType == Common.GeneralEnum.TreasuryReportType.ReportPass)
                {
                    if (rdToMonth.Checked)
                    {
                        crt = Criteria.AndCriteria(crt, Criteria.BetweenCriteria(chkCreateDate.Checked ? Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase.CreateDate.ColumnName : TreasuryPaymentTableBase.DocDate.ColumnName,
                                                App.finAccSysInfo.CurrentFinPeriodStartDate,
                                                DateHelper.ToDateTime(year, toMonth, daysInToMonth)));
                    }
                    TreasuryPaymentBFL t = new TreasuryPaymentBFL();
                    // The pass report gets the day before the chosen month, found by subtracting
                    // one day from its first day, together with the month's last day, plus the
                    // criteria rendered as SQL text.
                    DataSet ds = t.ReportPass(DateHelper.ToDateTime(year, toMonth, 1).AddDays(-1),
                        DateHelper.ToDateTime(year, toMonth, daysInToMonth), crt.SQL);
                    DataSet dsData = new DataSet("dsData");
                    // An empty result returns silently without showing a report.
                    if (ds.Tables.Count == 0)
                    {
                        return;
                    }
                    dsData.Tables.Add(ds.Tables[0].Copy());
                    string ReportPath = "";

                    ReportPath = Uri.UnescapeDataString(System.Configuration.ConfigurationManager.AppSettings["GeneralReportsPath"]);
                    Stimulsoft.Report.StiReport report = new Stimulsoft.Report.StiReport();
                    report.RegData("dsData", dsData);
                    report.RegReportDataSources();
                    report.RegBusinessObject("dsData", dsData);
                    // This template path goes through Path.GetDirectoryName: a setting ending in a
                    // separator keeps its folder, and otherwise the last path segment is dropped.
                    report.Load(Path.GetDirectoryName(ReportPath) + "\\ReportPass.mrt");
                    report.Dictionary.Variables["ReportDate"].Value = Shaar.General.UtilProject.GeneralModules.ConvertToSolarDate(DateTime.Now);
                    report.Dictionary.Variables["ToReportPreDate"].Value = Shaar.General.UtilProject.GeneralModules.ConvertToSolarDate(DateHelper.ToDateTime(year, toMonth, 1).AddDays(-1));
                    report.Dictionary.Variables["ToReportDate"].Value = Shaar.General.UtilProject.GeneralModules.ConvertToSolarDate(DateHelper.ToDateTime(year, toMonth, daysInToMonth));
                    // MonthName takes the display text of the chosen end month.
                    report.Dictionary.Variables["MonthName"].Value = cmbToMonth.SelectedItem.Text;
                    report.Compile();
                    report.Render(true);
                    report.Show();



                }
            }
            
        }

        /// <summary>
        /// Rebuilds the type list from the current selection; each value goes through
        /// Convert.ToDecimal and is stored as its string form. If neither include nor exclude is
        /// checked, IncludeTransType keeps its earlier value.
        /// </summary>
        private void SetFinTransTypes()
        {
            rptClass.SelectedFinTransTypes.Clear();
            MGS.Infra.UI.Controls.ListBox.ComboItem cmbItem;
            for (int i = 0; i < lstTransactionType.SelectedItems.Count; i++)
            {
                cmbItem = (MGS.Infra.UI.Controls.ListBox.ComboItem)lstTransactionType.SelectedItems[i];
                rptClass.SelectedFinTransTypes.Add(Convert.ToDecimal(cmbItem.Value).ToString());
            }
            if (rdoIncludeTransType.Checked)
                rptClass.IncludeTransType = true;
            else if (rdoExcludeTransType.Checked)
                rptClass.IncludeTransType = false;
        }

        /// <summary>
        /// Rebuilds the account ID list. When the report asks for dependent codes, the selected
        /// rows are mapped through the business layer and the IDs come from its result instead of
        /// the selection table.
        /// </summary>
        private void SetFinCodes()
        {
            rptClass.SelectedFinCodes.Clear();
            if (rptClass.RptItemsStatus.ConvertIndepCodeToDependent)
            {
                FinAccCodesBFL fAccCodeBfl = new FinAccCodesBFL();
                DataTable dTable = fAccCodeBfl.GetFinAccDependIDForTheseIndepend(dtSelectedAccCode.Rows);
                foreach (DataRow row in dTable.Rows)
                    rptClass.SelectedFinCodes.Add(row["FinAccID"].ToString());
            }
            else
            {
                foreach (DataRow row in dtSelectedAccCode.Rows)
                    rptClass.SelectedFinCodes.Add(row["FinAccID"].ToString());
            }
        }
        /// <summary>
        /// Rebuilds the center ID list as strings from the selection table.
        /// </summary>
        private void SetFinCenters()
        {
            rptClass.SelectedFinCenters.Clear();
            foreach (DataRow row in dtSelectedAccCenters.Rows)
                rptClass.SelectedFinCenters.Add(row["FinAccCenterID"].ToString());
        }
        /// <summary>
        /// Moves the range controls into rptClass and returns false when the resulting start or end
        /// document number is zero or negative. AddRecordToGridRanges depends on that result.
        /// </summary>
        private bool SetRange()
        {
            rptClass.FinPeriod = Convert.ToInt64(cmbFinPeriod.SelectedValue);
            if (rdFirstToEnd.Checked)
            {
                // A computed start document of 0 is raised to 1, so an empty period does not fail
                // the check below.
                rptClass.SetRangeFromFirstToEnd();
                if (rptClass.StartTransNo == 0)
                    rptClass.StartTransNo = 1;
            }
            // chkDocNo is a checkbox, not one of the radios, so it can combine with a date radio;
            // the date radios below then overwrite the dates while the document numbers stay.
            if (chkDocNo.Checked)
            {
                long fromDoc = Convert.ToInt64(txtFromTransNo.Value);
                long toDoc = Convert.ToInt64(txtToTransNo.Value);
                Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL TransHBfl = new Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL();
                DateTime startDate = TransHBfl.GetTransDateByNo(fromDoc, rptClass.FinPeriod);
                DateTime endDate = TransHBfl.GetTransDateByNo(toDoc, rptClass.FinPeriod);
                // DateTime.MinValue means no document with that number exists, so the start falls
                // back to the period's start date, or to the current period's start date when the
                // period itself is not found.
                if (startDate == System.DateTime.MinValue)
                {
                    FinPeriodInfoBFL fPerBfl = new FinPeriodInfoBFL();
                    DataRow rw = fPerBfl.GetPeriodInfo(rptClass.FinPeriod);
                    if (rw != null)
                        startDate = Convert.ToDateTime(rw[FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName]);
                    else
                        startDate = App.finAccSysInfo.CurrentFinPeriodStartDate;
                }
                // The same fallback applies to the end date, using the period end.
                if (endDate == System.DateTime.MinValue)
                {
                    FinPeriodInfoBFL fPerBfl = new FinPeriodInfoBFL();
                    DataRow rw = fPerBfl.GetPeriodInfo(rptClass.FinPeriod);
                    if (rw != null)
                        endDate = Convert.ToDateTime(rw[FinPeriodInfoTableBase.FinPeriodEndDate.ColumnName]);
                    else
                        endDate = App.finAccSysInfo.CurrentFinPeriodEndDate;
                }
                rptClass.StartDate = startDate;
                rptClass.EndDate = endDate;
                rptClass.StartTransNo = fromDoc;
                rptClass.EndTransNo = toDoc;
            }
            if (rdDateRange.Checked)
            {
                rptClass.StartDate = Convert.ToDateTime(dtFrom.GregorianValue);
                rptClass.EndDate = Convert.ToDateTime(dtTo.GregorianValue);
            }
            if (rdInMonth.Checked)
            {
                SetRangeInMonth();
            }
            if (rdToMonth.Checked)
            {
                SetRangeToMonth();
            }

            // Only the document numbers are checked; dates set by the radios are not compared
            // against each other here.
            if (rptClass.StartTransNo <= 0)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("محدوده انتخاب شده براي شروع ، قبل از تاريخ يا شماره اولين سند  و يا بعد از تاريخ يا شماره آخرين سند ميباشد. ", "اخطار", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                return false;
            }
            else if (rptClass.EndTransNo <= 0)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("محدوده انتخاب شده براي پايان ، بعد از تاريخ يا شماره آخرين سند و يا قبل از تاريخ يا شماره اولين سند ميباشد. ", "اخطار", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// Clicking either document-number box ticks chkDocNo so the typed numbers take part in the
        /// filter.
        /// </summary>
        private void txtFromTransNo_Click(object sender, System.EventArgs e)
        {
            if (!chkDocNo.Checked)
                chkDocNo.Checked = true;
        }

        private void txtToTransNo_Click(object sender, System.EventArgs e)
        {
            if (!chkDocNo.Checked)
                chkDocNo.Checked = true;
        }

        /// <summary>
        /// Editing either date box selects the date-range radio, which unchecks the other radios in
        /// the group.
        /// </summary>
        private void dtTo_Changed(object sender, System.EventArgs e)
        {
            if (!rdDateRange.Checked)
                rdDateRange.Checked = true;
        }

        private void dtFrom_Changed(object sender, System.EventArgs e)
        {
            if (!rdDateRange.Checked)
                rdDateRange.Checked = true;
        }

        /// <summary>
        /// Choosing a month selects the matching radio so the choice takes effect.
        /// </summary>
        private void cmbInMonth_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (!rdInMonth.Checked)
                rdInMonth.Checked = true;
        }

        private void cmbToMonth_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (!rdToMonth.Checked)
                rdToMonth.Checked = true;
        }

        /// <summary>
        /// Same removal as the delete button, reached from a row double-click.
        /// </summary>
        private void gridSelectedAccList_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DeleteSelectedAcc();
        }
        private void gridSelectedAccCenter_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            DeleteSelectedCenters();
        }

        /// <summary>
        /// Adds every row of the quick-search grid by index, not just the selected ones, with the
        /// usual duplicate check on IDKEY.
        /// </summary>
        private void BtnAddAllFinAcces_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < finAccCodeQuickSearch.RowCount; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = finAccCodeQuickSearch.GetRow(i);
                if (!dtSelectedAccCode.Rows.Contains(row.Cells["IDKEY"].Value))
                    dtSelectedAccCode.Rows.Add(new object[] {row.Cells["FinAccCompleteCode"].Value,
																 row.Cells["FinAccPersianName"].Value ,
                                                                 row.Cells["IDKEY"].Value });
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
        }

        /// <summary>
        /// The Delete key removes the selected rows, the same as the delete button.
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
        /// Clears only the list on the visible tab.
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

        /// <summary>
        /// Saves the window position under the same layout key that Load used to restore it.
        /// </summary>
        private void FinReportFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this, GetFormType());
        }

        /// <summary>
        /// Gives the selected-list tab whatever width is left beside the options area and the
        /// docked panels. For example, a 1084-pixel form with a 486-pixel options tab and a
        /// 288-pixel panel group gives 1084 - 486 - 288 - 30 = 280, and the inner group box gets
        /// 260.
        /// </summary>
        private void uiPanelGroup1_SizeChanged(object sender, EventArgs e)
        {
            tabFinAccLists.Width = this.Width - tabCtrlRptOptions.Width - uiPanelGroup1.Width - 30;
            tabFinAccLists.Height = this.Height - 70;
            gBoxSelectedFinAcc.Width = tabFinAccLists.Width - 20;
            gBoxSelectedFinAcc.Height = tabFinAccLists.Height - 38;
        }

        /// <summary>
        /// Applies the report's flags: whole areas are hidden, and panels the report does not use
        /// are removed from the dock group so their data is never loaded.
        /// </summary>
        private void InitFormUI()
        {
            if (!rptClass.RptItemsStatus.ShowFinAccLists)
            {
                this.tabFinAccLists.Visible = false;
                this.uiPanelGroup1.Closed = true;
                this.btnDeleteSelectedItem.Visible = false;
                this.btnDeleteAll.Visible = false;
                // With no account lists the form shrinks to the options tab width plus a 20-pixel
                // margin.
                this.Width = this.tabCtrlRptOptions.Width + 20;
            }
            if (!rptClass.RptItemsStatus.ShowFinAccIndepList)
            {
                this.uiPanelGroup1.Panels.Remove(this.panelFinAccIndepCodes);
            }
            if (!rptClass.RptItemsStatus.ShowFinAccList)
            {
                this.uiPanelGroup1.Panels.Remove(this.panelAccTree);
                this.uiPanelGroup1.Panels.Remove(this.PanelSearchFinAcc);
            }
            if (!rptClass.RptItemsStatus.ShowFinAccCenterList)
            {
                this.uiPanelGroup1.Panels.Remove(this.PanelAccCostList);
            }
            // The account tab is removed only when both account sources are hidden; the centers
            // tab can remain on its own.
            if (!rptClass.RptItemsStatus.ShowFinAccIndepList &&
                !rptClass.RptItemsStatus.ShowFinAccList)
            {
                this.tabFinAccLists.TabPages.Remove(this.tabPageSelectedFinAcc);
            }
            if (!rptClass.RptItemsStatus.ShowRptConditions)
            {
                this.tabCtrlRptOptions.Visible = false;
            }
            if (rptClass.RptItemsStatus.ShowRptRange == ReportFilterItems.ShowRptRangeType.None)
            {
                this.gBoxRangeArea.Visible = false;
            }
            else if (rptClass.RptItemsStatus.ShowRptRange == ReportFilterItems.ShowRptRangeType.OnlyOneDate)
            {
                this.rdDateRange.Select();
                this.rdFirstToEnd.Checked = false;
                this.rdDateRange.Checked = true;
                this.rdFirstToEnd.Enabled = false;
                this.chkDocNo.Enabled = false;
                this.chkDocNo2.Enabled = false;
                this.rdDateRange.Enabled = true;
                this.rdDateRange.Text = "در تاريخ : ";
                this.rdInMonth.Enabled = false;
                this.rdToMonth.Enabled = false;
                this.txtFromTransNo.Enabled = false;
                this.txtToTransNo.Enabled = false;
                this.dtToLabel.Visible = false;
                this.dtTo.Visible = false;
                this.cmbInMonth.Enabled = false;
                this.cmbToMonth.Enabled = false;
            }
            if (!rptClass.RptItemsStatus.ShowFinAccRemainderOption)
            {
                this.grpRemainderOption.Visible = false;
                // The option list takes over the height freed by the hidden remainder group, 53
                // pixels in the designer.
                this.chklstReportItem.Height += this.grpRemainderOption.Height;
            }
            // When no lower area is shown at all, the form loses the options tab's height.
            if (!rptClass.RptItemsStatus.ShowFinAccLists &&
                !rptClass.RptItemsStatus.ShowRptConditions &&
                !rptClass.RptItemsStatus.ShowFinAccRemainderOption)
            {
                this.Height -= tabCtrlRptOptions.Height;
            }
            if (!rptClass.RptItemsStatus.ShowSetDefaultButton)
                this.btnSetDefault.Visible = false;
        }

        /// <summary>
        /// Double-clicking the grid removes its selected rows, but only while its own tab is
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
        /// Sets StartDate and EndDate to the first and last day of the chosen month in the period
        /// picked in cmbFinPeriod, using the same next-year rule as btnOK_Click. If the period is
        /// not found it warns and leaves the dates unchanged, and SetRange carries on.
        /// </summary>
        private void SetRangeInMonth()
        {
            FinPeriodInfoBFL fPerBfl = new FinPeriodInfoBFL();
            DataRow rw = fPerBfl.GetPeriodInfo(Convert.ToInt64(cmbFinPeriod.SelectedValue));

            if (rw == null)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("اطلاعات دوره مالي مورد نظر يافت نشد.", "اخطار", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                return;
            }
            DateTime fPerStartDate;
            fPerStartDate = new DateTime();
            fPerStartDate = Convert.ToDateTime(rw[FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName]);

            int smonth = DateHelper.GetMonth(fPerStartDate);
            int syear = DateHelper.GetYear(fPerStartDate);
            int inMonth = Convert.ToInt16(cmbInMonth.SelectedValue);
            if (inMonth < smonth) syear++;
            int daysInInMonth = DateHelper.GetDaysInMonth(syear, inMonth);

            rptClass.StartDate = DateHelper.ToDateTime(syear, inMonth, 1);
            rptClass.EndDate = DateHelper.ToDateTime(syear, inMonth, daysInInMonth);

        }
        /// <summary>
        /// Sets StartDate to the selected period's start and EndDate to the last day of the chosen
        /// month, which goes into the next year when its number is below the period's start month.
        /// </summary>
        private void SetRangeToMonth()
        {
            FinPeriodInfoBFL fPerBfl = new FinPeriodInfoBFL();
            DataRow rw = fPerBfl.GetPeriodInfo(Convert.ToInt64(cmbFinPeriod.SelectedValue));

            if (rw == null)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("اطلاعات دوره مالي مورد نظر يافت نشد.", "اخطار", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
                return;
            }
            DateTime fPerStartDate;
            fPerStartDate = new DateTime();
            fPerStartDate = Convert.ToDateTime(rw[FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName]);

            int smonth = DateHelper.GetMonth(fPerStartDate);
            int syear = DateHelper.GetYear(fPerStartDate);
            int toMonth = Convert.ToInt16(cmbToMonth.SelectedValue);
            if (toMonth < smonth) syear++;
            int daysInToMonth = DateHelper.GetDaysInMonth(syear, toMonth);

            rptClass.StartDate = Convert.ToDateTime(rw[FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName]);
            rptClass.EndDate = Convert.ToDateTime(DateHelper.ToDateTime(syear, toMonth, daysInToMonth));

        }

        /// <summary>
        /// Loads the independent accounts the first time their panel gets focus.
        /// </summary>
        private void panelFinAccIndepCodesContainer_Enter(object sender, EventArgs e)
        {
            if (!finAccCodesIndependList.IsDataLoad)
                finAccCodesIndependList.LoadData();
        }

        /// <summary>
        /// Adds every row of the independent list; its ID cell is stored as FinAccID, so these
        /// codes share the key space with regular accounts.
        /// </summary>
        private void btnSelectAllIndeptAcc_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < finAccCodesIndependList.RowCount; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = finAccCodesIndependList.GetRow(i);
                if (!dtSelectedAccCode.Rows.Contains(row.Cells["ID"].Value))
                    dtSelectedAccCode.Rows.Add(new object[] {row.Cells["FinAccCode"].Value,
																 row.Cells[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName].Value ,
                                                                 row.Cells["ID"].Value });
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;

        }

        /// <summary>
        /// Adds the selected independent rows, then moves the list cursor forward for repeated
        /// clicks.
        /// </summary>
        private void btnAddSelectedIndepAcc_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < finAccCodesIndependList.SelectedItems.Count; i++)
            {
                Janus.Windows.GridEX.GridEXRow row = finAccCodesIndependList.SelectedItems[i].GetRow();
                if (!dtSelectedAccCode.Rows.Contains(row.Cells["ID"].Value))
                    dtSelectedAccCode.Rows.Add(new object[] {row.Cells["FinAccCode"].Value,
																 row.Cells[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName].Value ,
                                                                 row.Cells["ID"].Value });
            }
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
            finAccCodesIndependList.MoveNext();
        }

        /// <summary>
        /// Adds one independent row on double-click with the same mapping and duplicate check.
        /// </summary>
        private void finAccCodesIndependList_FinAccCodeDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            if (!dtSelectedAccCode.Rows.Contains(e.Row.Cells["ID"].Value))
                dtSelectedAccCode.Rows.Add(new object[] {e.Row.Cells["FinAccCode"].Value,
																 e.Row.Cells[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName].Value ,
                                                                 e.Row.Cells["ID"].Value });
            gridSelectedAccList.SetDataSource(dtSelectedAccCode);
            if (tabFinAccLists.SelectedTab != tabPageSelectedFinAcc)
                tabFinAccLists.SelectedTab = tabPageSelectedFinAcc;
        }

        /// <summary>
        /// Copies each checkbox state into its option by index, then the remainder choice, and
        /// saves them as this report's defaults. The confirmation appears only when saving returns
        /// true. In the designer this button carries DialogResult.Cancel, so in a modal dialog the
        /// click also closes the form.
        /// </summary>
        private void btnSetDefault_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < chklstReportItem.Items.Count; i++)
                if (chklstReportItem.GetItemChecked(i))
                    rptClass.RptOptionsList[i].DefaultValue = true;
                else
                    rptClass.RptOptionsList[i].DefaultValue = false;

            if (rdoAccWithEveryRem.Checked)
                rptClass.RemainderTypeDefault = FinRptTransBase.RemainderTypes.AllType;
            else if (rdoAccWithOnlyRem.Checked)
                rptClass.RemainderTypeDefault = FinRptTransBase.RemainderTypes.HaveRemainder;
            else if (rdoAccWithDebitRem.Checked)
                rptClass.RemainderTypeDefault = FinRptTransBase.RemainderTypes.OnlyDebitRem;
            else if (rdoAccWithCreditRem.Checked)
                rptClass.RemainderTypeDefault = FinRptTransBase.RemainderTypes.OnlyCreditRem;
            if (rptClass.SaveReportsOptionsDefault())
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("موارد انتخاب شده بعنوان پیش فرض این گزارش ذخيره گرديد", "پیغام", MessageBoxButtons.OK,
                                                MessageBoxIcon.Information);
        }

        #region Save Form Settings
        /// <summary>
        /// Builds the layout key from visibility. optPanels is 1 when only the range box shows, 2
        /// when only the options tab shows, and 3 when both or neither show. numPanels counts the
        /// list tab, the tree panel and the range-or-options area, and 0 is treated as 3. For
        /// example, only the range box visible gives "RangeAreaThin".
        /// </summary>
        private string GetFormType()
        {
            string retStr = string.Empty;
            int numPanels = 0;
            int optPanels = 0;
            if (gBoxRangeArea.Visible && tabCtrlRptOptions.Visible)
                optPanels = 3;
            else
            {
                if (gBoxRangeArea.Visible)
                    optPanels = 1;
                else if(tabCtrlRptOptions.Visible)
                    optPanels = 2;
                else
                    optPanels = 3;
            }
            if (tabFinAccLists.Visible) numPanels++;
            if (panelAccTree.Visible) numPanels++;
            if (gBoxRangeArea.Visible || tabCtrlRptOptions.Visible) numPanels++;
            if (numPanels <= 0) numPanels = 3;

            if (optPanels == 1)
            {
                if (numPanels == 1)
                    return "RangeAreaThin";
                else if (numPanels == 2)
                    return "RangeAreaMiddle";
                else
                    return "RangeAreaWide";
            }
            else if (optPanels == 2)
            {
                if (numPanels == 1)
                    return "BothThin";
                else if (numPanels == 2)
                    return "BothMiddle";
                else
                    return "BothWide";
            }
            else
            {//optPanels == 3
                if (numPanels == 1)
                    return "RptOptionsThin";
                else if (numPanels == 2)
                    return "RptOptionsMiddle";
                else
                    return "RptOptionsWide";
            }
        }
        
        #endregion

        #region Multi Select Ranges
        /// <summary>
        /// Each name serves as the grid column key, the DataMember, and the DataTable column name,
        /// and their order is the column order.
        /// </summary>
        private enum GridRangesColumns
        {
            FinPeriodID,
            FinPeriodDesc,
            Desc,
            FinTransBegin,
            FinTransEnd
        }

        /// <summary>
        /// Adds the hidden period ID column and four visible columns at a quarter of the grid width
        /// each, less 10 for the two document columns; at 462 pixels that is 115, 115, 105 and 105.
        /// It then binds a string-column table whose columns are named after each column's
        /// DataMember.
        /// </summary>
        private void PrepareGridRanges()
        {
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();

            gridCol.Key = GridRangesColumns.FinPeriodID.ToString();
            gridCol.DataMember = GridRangesColumns.FinPeriodID.ToString();
            gridCol.Visible = false;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.TextBox;
            gridCol.Caption = "";
            this.gridRanges.RootTable.Columns.Add(gridCol);

            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.Key = GridRangesColumns.FinPeriodDesc.ToString();
            gridCol.DataMember = GridRangesColumns.FinPeriodDesc.ToString();
            gridCol.Visible = true;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.TextBox;
            gridCol.Caption = "سال مالی";
            gridCol.Width = this.gridRanges.Width / 4;
            this.gridRanges.RootTable.Columns.Add(gridCol);

            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.Key = GridRangesColumns.Desc.ToString();
            gridCol.DataMember = GridRangesColumns.Desc.ToString();
            gridCol.Visible = true;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.RichTextBox;
            gridCol.Caption = "شرح";
            gridCol.Width = this.gridRanges.Width / 4;
            this.gridRanges.RootTable.Columns.Add(gridCol);

            
            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.Key = GridRangesColumns.FinTransBegin.ToString();
            gridCol.DataMember = GridRangesColumns.FinTransBegin.ToString();
            gridCol.Visible = true;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.TextBox;
            gridCol.Caption = "از سند";
            gridCol.Width = this.gridRanges.Width / 4-10;
            this.gridRanges.RootTable.Columns.Add(gridCol);

            gridCol = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            gridCol.Key = GridRangesColumns.FinTransEnd.ToString();
            gridCol.DataMember = GridRangesColumns.FinTransEnd.ToString();
            gridCol.Visible = true;
            gridCol.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.TextBox;
            gridCol.Caption = "تا سند";
            gridCol.Width = this.gridRanges.Width / 4-10;
            this.gridRanges.RootTable.Columns.Add(gridCol);

            DataTable dt = new DataTable();
            for (int i = 0; i < this.gridRanges.RootTable.Columns.Count; i++)
                dt.Columns.Add(this.gridRanges.RootTable.Columns[i].DataMember);
            this.gridRanges.DataSource = dt;
        }
        private void cmbRangesSpecial_Enter(object sender, EventArgs e)
        {
        }

        private void btnAddRangeSpecial_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// With document numbers ticked, the chosen period must have a positive year before a range
        /// is added; the year text goes through int.Parse. Otherwise a blank description falls back
        /// to the text of the selected month combo.
        /// </summary>
        private void btnAddRange_Click(object sender, EventArgs e)
        {
            {
                if (this.chkDocNo.Checked)
                {
                    FinPeriodInfoBFL fPerInfoBFL = new FinPeriodInfoBFL();
                    Criteria cr = Criteria.EqualCriteria(FinPeriodInfoTableBase.FinPeriodID.ColumnName, this.cmbFinPeriod.SelectedValue);
                    DataTable dtFinPeriod = (DataTable)fPerInfoBFL.GetByCriteria(cr);
                    int year = 0;
                    if (dtFinPeriod.Rows.Count > 0)
                    {
                        year = int.Parse(dtFinPeriod.Rows[0][FinPeriodInfoTableBase.FinPeriodYear.ColumnName].ToString());
                    }
                    if (year <= 0)
                    {
                        System.Windows.Forms.MessageBox.Show("لطفا در انتخاب سال مالی دقت کنید");
                        return;
                    }
                    this.AddRecordToGridRanges(this.txtAddRange.Text);

                }
                else
                {
                    string s = this.txtAddRange.Text;
                    if (s.Trim() == string.Empty)
                    {
                        if (this.rdInMonth.Checked)
                            s = this.cmbInMonth.Text;
                        else if (this.rdToMonth.Checked)
                            s = this.cmbToMonth.Text;
                    }
                    this.AddRecordToGridRanges(s);
                }
            }
        }
        /// <summary>
        /// Converts a year, month and day in the Persian calendar to a DateTime. Years below 100
        /// get 1300 added, so 95 becomes 1395. firstLast picks the last day of the month instead of
        /// the first; for month 1 that is day 31.
        /// </summary>
        private DateTime GetGregorianDate(int year, int month, bool firstLast)
        {
            PersianCalendar pc = new PersianCalendar();
            int day = 1;
            if (year < 100) year += 1300;
            if (firstLast)
                day = pc.GetDaysInMonth(year, month);
            return pc.ToDateTime(year, month, day, 0, 0, 0, 0);
        }
        /// <summary>
        /// Adds a grid row only when SetRange succeeds, storing the document numbers that SetRange
        /// just wrote to rptClass along with the period and description.
        /// </summary>
        private void AddRecordToGridRanges(string desc)
        {
            if (this.SetRange())
            {
                DataTable dt = (DataTable)this.gridRanges.DataSource;
                DataRow rw = dt.NewRow();
                rw[GridRangesColumns.FinPeriodID.ToString()] = this.rptClass.FinPeriod;
                rw[GridRangesColumns.FinPeriodDesc.ToString()] = this.cmbFinPeriod.Text;
                rw[GridRangesColumns.Desc.ToString()] = desc;
                rw[GridRangesColumns.FinTransBegin.ToString()] = this.rptClass.StartTransNo;
                rw[GridRangesColumns.FinTransEnd.ToString()] = this.rptClass.EndTransNo;
                dt.Rows.Add(rw);
                this.gridRanges.DataSource = dt;

            }
        }
        /// <summary>
        /// Maps month numbers 1 to 12 to Persian month names; any other number gives an empty
        /// string.
        /// </summary>
        private string GetMonthName(int month)
        {
            switch (month)
            {
                case 1:
                    return "فروردین";
                case 2:
                    return "اردیبهشت";
                case 3:
                    return "خرداد";
                case 4:
                    return "تیر";
                case 5:
                    return "مرداد";
                case 6:
                    return "شهریور";
                case 7:
                    return "مهر";
                case 8:
                    return "آبان";
                case 9:
                    return "آذر";
                case 10:
                    return "دی";
                case 11:
                    return "بهمن";
                case 12:
                    return "اسفند";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Maps 1 to 10 to Persian ordinal words; any other number gives an empty string.
        /// </summary>
        private string GetWordNumber(int number)
        {
            switch (number)
            {
                case 1:
                    return "اول";
                case 2:
                    return "دوم";
                case 3:
                    return "سوم";
                case 4:
                    return "چهارم";
                case 5:
                    return "پنجم";
                case 6:
                    return "ششم";
                case 7:
                    return "هفتم";
                case 8:
                    return "هشتم";
                case 9:
                    return "نهم";
                case 10:
                    return "دهم";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Plain holder for one chosen range; the constructor sets zero numbers and an empty
        /// description.
        /// </summary>
        public class Range
        {
            public Range()
            {
                FinPeriodID = 0;
                Desc = string.Empty;
                StartTransNo = 0;
                EndTransNo = 0;
            }
            private long _FinPeriodID;
            public long FinPeriodID
            {
                get { return _FinPeriodID; }
                set { _FinPeriodID = value; }
            }
            private string _Desc;
            public string Desc
            {
                get { return _Desc; }
                set { _Desc = value; }
            }
            private long _StartTransNo;
            public long StartTransNo
            {
                get { return _StartTransNo; }
                set { _StartTransNo = value; }
            }
            private long _EndTransNo;
            public long EndTransNo
            {
                get { return _EndTransNo; }
                set { _EndTransNo = value; }
            }
        }

        /// <summary>
        /// Replaces rptClass.SelectedRanges with one Range per grid row. The period and document
        /// columns are parsed back with long.Parse, so a cell with empty text would throw.
        /// </summary>
        public void SetRanges()
        {
            this.rptClass.SelectedRanges = new List<Range>();
            for (int i = 0; i < this.gridRanges.RowCount; i++)
            {
                Range r = new Range();
                r.Desc = this.gridRanges.GetRow(i).Cells[GridRangesColumns.Desc.ToString()].Value.ToString();
                r.FinPeriodID = long.Parse(this.gridRanges.GetRow(i).Cells[GridRangesColumns.FinPeriodID.ToString()].Value.ToString());
                r.StartTransNo = long.Parse(this.gridRanges.GetRow(i).Cells[GridRangesColumns.FinTransBegin.ToString()].Value.ToString());
                r.EndTransNo = long.Parse(this.gridRanges.GetRow(i).Cells[GridRangesColumns.FinTransEnd.ToString()].Value.ToString());
                rptClass.SelectedRanges.Add(r);
            }
        }

        
        #endregion
        #region Only For Chart
        /// <summary>
        /// Applies only to chart reports. At least one range is required; each single-choice flag
        /// then demands exactly one account or center, and the one-range flag rejects more than one
        /// range. Any other report type passes.
        /// </summary>
        private bool ValidateForChart()
        {
            if (this.rptClass.GetType() == typeof(ChartSearchReport))
            {
                ChartSearchReport c = this.rptClass as ChartSearchReport;
                if (!(this.gridRanges.RowCount > 0))
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا محدوده زمانی مورد نظر را با استفاده از دکمه افزودن محدوده به لیست محدوده های زمانی اضافه کنید");
                    return false;
                }
                if (c.OnlySelectOneAcc)
                {
                    if (this.rptClass.SelectedFinCodes.Count > 1)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما فقط می توانید یک سرفصل را انتخاب کنید");
                        return false;
                    }
                    else if (this.rptClass.SelectedFinCodes.Count < 1)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا سرفصل مورد نظر را انتخاب کنید");
                        return false;
                    }
                }
                if (c.OnlySelectOneCenter)
                {
                    if (this.rptClass.SelectedFinCenters.Count > 1)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما فقط می توانید یک مرکز را انتخاب کنید");
                        return false;
                    }
                    else if (this.rptClass.SelectedFinCenters.Count <  1)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا مرکز مورد نظر را انتخاب کنید");
                        return false;
                    }
                }
                if (c.OnlySelectOneRange)
                {
                    if (this.gridRanges.RowCount > 1)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما فقط می توانید یک محدوده زمانی را انتخاب کنید");
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion
    }
}
