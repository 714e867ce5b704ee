namespace Dalvonor.Treasury.UI
{
    partial class FinClosePeriod
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinClosePeriod));
            FinAccCodeInfo finAccCodeInfo1 = new FinAccCodeInfo();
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
            this.panelFinAccIndepCodes = new Janus.Windows.UI.Dock.UIPanel();
            this.panelFinAccIndepCodesContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSelectAllIndeptAcc = new System.Windows.Forms.Button();
            this.btnAddSelectedIndepAcc = new System.Windows.Forms.Button();
            this.finAccCodesIndependList = new Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList();
            this.label1 = new System.Windows.Forms.Label();
            this.gBoxRangeArea = new System.Windows.Forms.GroupBox();
            this.finAccCodeMask = new Dalvonor.Treasury.UI.Controls.FinAccCodeMask();
            this.lblCloseHint = new System.Windows.Forms.Label();
            this.txtCloseDesc = new MGS.Infra.UI.Controls.TextBox();
            this.txtRowsDesc = new MGS.Infra.UI.Controls.TextBox();
            this.txtTransactionTitle = new MGS.Infra.UI.Controls.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCloseAccDesc = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbTransType = new MGS.Infra.UI.Controls.ComboBox();
            this.dtToLabel = new System.Windows.Forms.Label();
            this.dtTransDate = new MGS.Infra.UI.Controls.DateTimePicker();
            this.lblCloseAccMask = new System.Windows.Forms.Label();
            this.btnDeleteSelectedItem = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.tabFinAccLists = new System.Windows.Forms.TabControl();
            this.tabPageSelectedFinAcc = new System.Windows.Forms.TabPage();
            this.gBoxSelectedFinAcc = new System.Windows.Forms.GroupBox();
            this.gridSelectedAccList = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.tabPageSelectedCenters = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gridSelectedAccCenter = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.toolTipDesc = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroup1)).BeginInit();
            this.uiPanelGroup1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelAccTree)).BeginInit();
            this.panelAccTree.SuspendLayout();
            this.panelAccTreeContainer.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelAccCostList)).BeginInit();
            this.PanelAccCostList.SuspendLayout();
            this.PanelAccCostListContainer.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelSearchFinAcc)).BeginInit();
            this.PanelSearchFinAcc.SuspendLayout();
            this.PanelSearchFinAccContainer.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelFinAccIndepCodes)).BeginInit();
            this.panelFinAccIndepCodes.SuspendLayout();
            this.panelFinAccIndepCodesContainer.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gBoxRangeArea.SuspendLayout();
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
            this.PanelAccCostList.Id = new System.Guid("d16ed143-65ec-43db-a341-e534632eddfc");
            this.uiPanelGroup1.Panels.Add(this.PanelAccCostList);
            this.PanelSearchFinAcc.Id = new System.Guid("098b2cdb-5bfc-4d54-bd50-cd63e2547e90");
            this.uiPanelGroup1.Panels.Add(this.PanelSearchFinAcc);
            this.uiPanelManager1.Panels.Add(this.uiPanelGroup1);
            // 
            // Design Time Panel Info:
            // 
            this.uiPanelManager1.BeginPanelInfo();
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, Janus.Windows.UI.Dock.PanelDockStyle.Right, false, new System.Drawing.Size(289, 566), true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("1299a594-6d4a-467b-9154-6bf4cc18f5f1"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("d16ed143-65ec-43db-a341-e534632eddfc"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddDockPanelInfo(new System.Guid("098b2cdb-5bfc-4d54-bd50-cd63e2547e90"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, true);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("f69c1392-2ee8-4ebd-8fac-54fdc9830e92"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), Janus.Windows.UI.Dock.PanelGroupStyle.Tab, false, new System.Drawing.Point(556, 174), new System.Drawing.Size(288, 413), false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("cfb739bd-c8f4-4976-88ec-f9c93c9a5e11"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("098b2cdb-5bfc-4d54-bd50-cd63e2547e90"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("1299a594-6d4a-467b-9154-6bf4cc18f5f1"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.AddFloatingPanelInfo(new System.Guid("d16ed143-65ec-43db-a341-e534632eddfc"), new System.Guid("3b5a038f-d0ca-4a3c-b926-c1a1fbbf3ee3"), -1, false);
            this.uiPanelManager1.EndPanelInfo();
            // 
            // uiPanelGroup1
            // 
            this.uiPanelGroup1.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGroup1.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.uiPanelGroup1.FloatingLocation = new System.Drawing.Point(556, 174);
            this.uiPanelGroup1.FloatingSize = new System.Drawing.Size(288, 413);
            this.uiPanelGroup1.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.Tab;
            this.uiPanelGroup1.Location = new System.Drawing.Point(598, 3);
            this.uiPanelGroup1.Name = "uiPanelGroup1";
            this.uiPanelGroup1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.uiPanelGroup1.Size = new System.Drawing.Size(289, 566);
            this.uiPanelGroup1.StaticGroup = false;
            this.uiPanelGroup1.TabIndex = 2;
            this.uiPanelGroup1.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            this.uiPanelGroup1.SizeChanged += new System.EventHandler(this.uiPanelGroup1_SizeChanged);
            // 
            // panelAccTree
            // 
            this.panelAccTree.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelAccTree.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelAccTree.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.panelAccTree.InnerContainer = this.panelAccTreeContainer;
            this.panelAccTree.Location = new System.Drawing.Point(4, 0);
            this.panelAccTree.Name = "panelAccTree";
            this.panelAccTree.Size = new System.Drawing.Size(285, 546);
            this.panelAccTree.TabIndex = 4;
            this.panelAccTree.Text = "سرفصلها";
            this.panelAccTree.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            // 
            // panelAccTreeContainer
            // 
            this.panelAccTreeContainer.Controls.Add(this.groupBox5);
            this.panelAccTreeContainer.Location = new System.Drawing.Point(1, 23);
            this.panelAccTreeContainer.Name = "panelAccTreeContainer";
            this.panelAccTreeContainer.Size = new System.Drawing.Size(283, 523);
            this.panelAccTreeContainer.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.finAccCodesTree);
            this.groupBox5.Controls.Add(this.btnAddFinAccListFromTree);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(283, 523);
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
            this.finAccCodesTree.LevelType = FinAccLevelTypes.AllFinAccLevels;
            this.finAccCodesTree.Location = new System.Drawing.Point(5, 12);
            this.finAccCodesTree.Name = "finAccCodesTree";
            this.finAccCodesTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodesTree.RightToLeftLayout = true;
            this.finAccCodesTree.SelectedNode = null;
            this.finAccCodesTree.Size = new System.Drawing.Size(272, 477);
            this.finAccCodesTree.TabIndex = 0;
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
            this.btnAddFinAccListFromTree.Location = new System.Drawing.Point(5, 493);
            this.btnAddFinAccListFromTree.Name = "btnAddFinAccListFromTree";
            this.btnAddFinAccListFromTree.Size = new System.Drawing.Size(68, 26);
            this.btnAddFinAccListFromTree.TabIndex = 1;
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
            // PanelAccCostList
            // 
            this.PanelAccCostList.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelAccCostList.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelAccCostList.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.PanelAccCostList.InnerContainer = this.PanelAccCostListContainer;
            this.PanelAccCostList.Location = new System.Drawing.Point(4, 0);
            this.PanelAccCostList.Name = "PanelAccCostList";
            this.PanelAccCostList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.PanelAccCostList.Size = new System.Drawing.Size(285, 546);
            this.PanelAccCostList.TabIndex = 4;
            this.PanelAccCostList.Text = "مراکز حساب";
            this.PanelAccCostList.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            // 
            // PanelAccCostListContainer
            // 
            this.PanelAccCostListContainer.Controls.Add(this.groupBox4);
            this.PanelAccCostListContainer.Location = new System.Drawing.Point(1, 23);
            this.PanelAccCostListContainer.Name = "PanelAccCostListContainer";
            this.PanelAccCostListContainer.Size = new System.Drawing.Size(283, 523);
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
            this.groupBox4.Size = new System.Drawing.Size(283, 523);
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
            this.btnAddFinCenters.Location = new System.Drawing.Point(5, 493);
            this.btnAddFinCenters.Name = "btnAddFinCenters";
            this.btnAddFinCenters.Size = new System.Drawing.Size(68, 26);
            this.btnAddFinCenters.TabIndex = 4;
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
            this.finAccCentersList.Size = new System.Drawing.Size(278, 450);
            this.finAccCentersList.TabIndex = 3;
            this.finAccCentersList.FinCenterDoubleClick += new Dalvonor.Treasury.UI.Controls.FinAccCenters.FinCenterDoubleClickHandler(this.finAccCentersList_FinCenterDoubleClick);
            // 
            // PanelSearchFinAcc
            // 
            this.PanelSearchFinAcc.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelSearchFinAcc.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.PanelSearchFinAcc.InfoText = "(جستجو بر اساس کد يا شرح سرفصل)";
            this.PanelSearchFinAcc.InfoTextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            this.PanelSearchFinAcc.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.PanelSearchFinAcc.InnerContainer = this.PanelSearchFinAccContainer;
            this.PanelSearchFinAcc.Location = new System.Drawing.Point(4, 0);
            this.PanelSearchFinAcc.Name = "PanelSearchFinAcc";
            this.PanelSearchFinAcc.Size = new System.Drawing.Size(285, 546);
            this.PanelSearchFinAcc.TabIndex = 4;
            this.PanelSearchFinAcc.Text = "جستجوي شرح";
            this.PanelSearchFinAcc.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            // 
            // PanelSearchFinAccContainer
            // 
            this.PanelSearchFinAccContainer.Controls.Add(this.groupBox6);
            this.PanelSearchFinAccContainer.Location = new System.Drawing.Point(1, 23);
            this.PanelSearchFinAccContainer.Name = "PanelSearchFinAccContainer";
            this.PanelSearchFinAccContainer.Size = new System.Drawing.Size(283, 523);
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
            this.groupBox6.Size = new System.Drawing.Size(283, 523);
            this.groupBox6.TabIndex = 65;
            this.groupBox6.TabStop = false;
            // 
            // BtnAddAllFinAcces
            // 
            this.BtnAddAllFinAcces.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnAddAllFinAcces.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnAddAllFinAcces.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnAddAllFinAcces.Location = new System.Drawing.Point(192, 493);
            this.BtnAddAllFinAcces.Name = "BtnAddAllFinAcces";
            this.BtnAddAllFinAcces.Size = new System.Drawing.Size(76, 26);
            this.BtnAddAllFinAcces.TabIndex = 6;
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
            this.btnAddFinAccSearch.Location = new System.Drawing.Point(5, 493);
            this.btnAddFinAccSearch.Name = "btnAddFinAccSearch";
            this.btnAddFinAccSearch.Size = new System.Drawing.Size(68, 26);
            this.btnAddFinAccSearch.TabIndex = 7;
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
            this.finAccCodeQuickSearch.Size = new System.Drawing.Size(277, 450);
            this.finAccCodeQuickSearch.TabIndex = 5;
            this.finAccCodeQuickSearch.FinAccDoubleClick += new Dalvonor.Treasury.UI.Controls.FinAccCodeQuickSearch.FinAccDoubleClickHandler(this.finAccCodeQuickSearch_FinAccDoubleClick);
            // 
            // panelFinAccIndepCodes
            // 
            this.panelFinAccIndepCodes.AutoHideButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelFinAccIndepCodes.CloseButtonVisible = Janus.Windows.UI.InheritableBoolean.False;
            this.panelFinAccIndepCodes.InfoTextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            this.panelFinAccIndepCodes.InnerAreaStyle = Janus.Windows.UI.Dock.PanelInnerAreaStyle.Window;
            this.panelFinAccIndepCodes.InnerContainer = this.panelFinAccIndepCodesContainer;
            this.panelFinAccIndepCodes.Location = new System.Drawing.Point(4, 0);
            this.panelFinAccIndepCodes.Name = "panelFinAccIndepCodes";
            this.panelFinAccIndepCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelFinAccIndepCodes.Size = new System.Drawing.Size(285, 546);
            this.panelFinAccIndepCodes.TabIndex = 4;
            this.panelFinAccIndepCodes.Text = "حسابهاي مستقل";
            this.panelFinAccIndepCodes.TextAlignment = Janus.Windows.UI.Dock.PanelTextAlignment.Far;
            // 
            // panelFinAccIndepCodesContainer
            // 
            this.panelFinAccIndepCodesContainer.Controls.Add(this.groupBox2);
            this.panelFinAccIndepCodesContainer.Location = new System.Drawing.Point(0, 0);
            this.panelFinAccIndepCodesContainer.Name = "panelFinAccIndepCodesContainer";
            this.panelFinAccIndepCodesContainer.Size = new System.Drawing.Size(285, 546);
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
            this.groupBox2.Size = new System.Drawing.Size(285, 546);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // btnSelectAllIndeptAcc
            // 
            this.btnSelectAllIndeptAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAllIndeptAcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnSelectAllIndeptAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSelectAllIndeptAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectAllIndeptAcc.Location = new System.Drawing.Point(204, 493);
            this.btnSelectAllIndeptAcc.Name = "btnSelectAllIndeptAcc";
            this.btnSelectAllIndeptAcc.Size = new System.Drawing.Size(68, 26);
            this.btnSelectAllIndeptAcc.TabIndex = 89;
            this.btnSelectAllIndeptAcc.Text = "انتخاب همه";
            this.btnSelectAllIndeptAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelectAllIndeptAcc.UseVisualStyleBackColor = false;
            // 
            // btnAddSelectedIndepAcc
            // 
            this.btnAddSelectedIndepAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddSelectedIndepAcc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnAddSelectedIndepAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddSelectedIndepAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddSelectedIndepAcc.ImageIndex = 2;
            this.btnAddSelectedIndepAcc.ImageList = this.imlButtons;
            this.btnAddSelectedIndepAcc.Location = new System.Drawing.Point(5, 493);
            this.btnAddSelectedIndepAcc.Name = "btnAddSelectedIndepAcc";
            this.btnAddSelectedIndepAcc.Size = new System.Drawing.Size(68, 26);
            this.btnAddSelectedIndepAcc.TabIndex = 88;
            this.btnAddSelectedIndepAcc.Text = "اضافه";
            this.btnAddSelectedIndepAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddSelectedIndepAcc.UseVisualStyleBackColor = false;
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
            this.finAccCodesIndependList.Size = new System.Drawing.Size(273, 450);
            this.finAccCodesIndependList.TabIndex = 85;
            this.finAccCodesIndependList.ViewMode = FormGeneralShowType.FormOnlyViewMode;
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
            this.gBoxRangeArea.Controls.Add(this.finAccCodeMask);
            this.gBoxRangeArea.Controls.Add(this.lblCloseHint);
            this.gBoxRangeArea.Controls.Add(this.txtCloseDesc);
            this.gBoxRangeArea.Controls.Add(this.txtRowsDesc);
            this.gBoxRangeArea.Controls.Add(this.txtTransactionTitle);
            this.gBoxRangeArea.Controls.Add(this.label5);
            this.gBoxRangeArea.Controls.Add(this.lblCloseAccDesc);
            this.gBoxRangeArea.Controls.Add(this.label3);
            this.gBoxRangeArea.Controls.Add(this.label2);
            this.gBoxRangeArea.Controls.Add(this.cmbTransType);
            this.gBoxRangeArea.Controls.Add(this.dtToLabel);
            this.gBoxRangeArea.Controls.Add(this.dtTransDate);
            this.gBoxRangeArea.Controls.Add(this.lblCloseAccMask);
            this.gBoxRangeArea.Location = new System.Drawing.Point(9, 12);
            this.gBoxRangeArea.Name = "gBoxRangeArea";
            this.gBoxRangeArea.Size = new System.Drawing.Size(318, 505);
            this.gBoxRangeArea.TabIndex = 6;
            this.gBoxRangeArea.TabStop = false;
            this.gBoxRangeArea.Text = "انتخاب مشخصات سند ";
            // 
            // finAccCodeMask
            // 
            this.finAccCodeMask.AutoTrim = true;
            finAccCodeInfo1.CompleteCode = "";
            finAccCodeInfo1.FinAccDataRow = null;
            finAccCodeInfo1.FinID = ((long)(-1));
            this.finAccCodeMask.FinAccItem = finAccCodeInfo1;
            this.finAccCodeMask.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodeMask.HasLastLevelSearchOption = true;
            this.finAccCodeMask.Location = new System.Drawing.Point(8, 160);
            this.finAccCodeMask.MaskType = 0;
            this.finAccCodeMask.Name = "finAccCodeMask";
            this.finAccCodeMask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodeMask.Size = new System.Drawing.Size(117, 21);
            this.finAccCodeMask.TabIndex = 88;
            this.finAccCodeMask.TextWithMask = "";
            this.finAccCodeMask.TextWithOutMask = "";
            // 
            // lblCloseHint
            // 
            this.lblCloseHint.ForeColor = System.Drawing.Color.Purple;
            this.lblCloseHint.Location = new System.Drawing.Point(1, 185);
            this.lblCloseHint.Name = "lblCloseHint";
            this.lblCloseHint.Size = new System.Drawing.Size(316, 29);
            this.lblCloseHint.TabIndex = 87;
            this.lblCloseHint.Text = "(منظور سرفصلي ميباشد که سرفصل هاي انتخابي به آن سرفصل بسته خواهند شد و مانده آنها به اين سرفصل انتقال داده خواهد شد)";
            // 
            // txtCloseDesc
            // 
            this.txtCloseDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCloseDesc.BackColor = System.Drawing.SystemColors.Control;
            this.txtCloseDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCloseDesc.DataFormat = null;
            this.txtCloseDesc.DataMember = "";
            this.txtCloseDesc.DefaultValue = "";
            this.txtCloseDesc.FarsiName = "شرح سند";
            this.txtCloseDesc.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtCloseDesc.Location = new System.Drawing.Point(8, 246);
            this.txtCloseDesc.Name = "txtCloseDesc";
            this.txtCloseDesc.Resetable = true;
            this.txtCloseDesc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCloseDesc.Size = new System.Drawing.Size(219, 21);
            this.txtCloseDesc.TabIndex = 16;
            // 
            // txtRowsDesc
            // 
            this.txtRowsDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRowsDesc.BackColor = System.Drawing.SystemColors.Control;
            this.txtRowsDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRowsDesc.DataFormat = null;
            this.txtRowsDesc.DataMember = "";
            this.txtRowsDesc.DefaultValue = "";
            this.txtRowsDesc.FarsiName = "شرح سند";
            this.txtRowsDesc.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtRowsDesc.Location = new System.Drawing.Point(8, 105);
            this.txtRowsDesc.Name = "txtRowsDesc";
            this.txtRowsDesc.Resetable = true;
            this.txtRowsDesc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtRowsDesc.Size = new System.Drawing.Size(221, 21);
            this.txtRowsDesc.TabIndex = 14;
            // 
            // txtTransactionTitle
            // 
            this.txtTransactionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionTitle.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionTitle.DataFormat = null;
            this.txtTransactionTitle.DataMember = "";
            this.txtTransactionTitle.DefaultValue = "";
            this.txtTransactionTitle.FarsiName = "عنوان سند";
            this.txtTransactionTitle.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtTransactionTitle.Location = new System.Drawing.Point(8, 77);
            this.txtTransactionTitle.Name = "txtTransactionTitle";
            this.txtTransactionTitle.Resetable = true;
            this.txtTransactionTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionTitle.Size = new System.Drawing.Size(221, 21);
            this.txtTransactionTitle.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(242, 78);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 19);
            this.label5.TabIndex = 83;
            this.label5.Text = "عنوان سند :";
            // 
            // lblCloseAccDesc
            // 
            this.lblCloseAccDesc.Location = new System.Drawing.Point(153, 224);
            this.lblCloseAccDesc.Name = "lblCloseAccDesc";
            this.lblCloseAccDesc.Size = new System.Drawing.Size(155, 19);
            this.lblCloseAccDesc.TabIndex = 82;
            this.lblCloseAccDesc.Text = "شرح سرفصل بستن حسابها : ";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(229, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 19);
            this.label3.TabIndex = 81;
            this.label3.Text = "شرح رديف ها :";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(248, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 19);
            this.label2.TabIndex = 80;
            this.label2.Text = "نوع سند :";
            // 
            // cmbTransType
            // 
            this.cmbTransType.Criteria = null;
            this.cmbTransType.DataMember = "";
            this.cmbTransType.DefaultValue = resources.GetObject("cmbTransType.DefaultValue");
            this.cmbTransType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransType.FarsiName = "دوره مالي";
            this.cmbTransType.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbTransType.Location = new System.Drawing.Point(8, 49);
            this.cmbTransType.Name = "cmbTransType";
            this.cmbTransType.NullDisplayText = "--انتخاب از ليست--";
            this.cmbTransType.Required = false;
            this.cmbTransType.Resetable = true;
            this.cmbTransType.Service = null;
            this.cmbTransType.ShowNull = false;
            this.cmbTransType.Size = new System.Drawing.Size(117, 21);
            this.cmbTransType.TabIndex = 12;
            // 
            // dtToLabel
            // 
            this.dtToLabel.Location = new System.Drawing.Point(242, 22);
            this.dtToLabel.Name = "dtToLabel";
            this.dtToLabel.Size = new System.Drawing.Size(66, 19);
            this.dtToLabel.TabIndex = 8;
            this.dtToLabel.Text = "تاريخ سند :";
            // 
            // dtTransDate
            // 
            this.dtTransDate.AllowPromptAsInput = true;
            this.dtTransDate.AsciiOnly = false;
            this.dtTransDate.BackColor = System.Drawing.SystemColors.Control;
            this.dtTransDate.BeepOnError = false;
            this.dtTransDate.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransDate.DataMember = "";
            this.dtTransDate.FarsiName = "";
            this.dtTransDate.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Highlight;
            this.dtTransDate.HidePromptOnLeave = false;
            this.dtTransDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dtTransDate.Location = new System.Drawing.Point(8, 21);
            this.dtTransDate.Mask = "1000/00/00";
            this.dtTransDate.Name = "dtTransDate";
            this.dtTransDate.PromptChar = '_';
            this.dtTransDate.RejectInputOnFirstFailure = false;
            this.dtTransDate.Required = false;
            this.dtTransDate.Resetable = true;
            this.dtTransDate.ResetOnPrompt = true;
            this.dtTransDate.ResetOnSpace = true;
            this.dtTransDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtTransDate.Size = new System.Drawing.Size(84, 21);
            this.dtTransDate.SkipLiterals = true;
            this.dtTransDate.SolarValue = false;
            this.dtTransDate.TabIndex = 11;
            this.dtTransDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransDate.TimeControlEnable = false;
            // 
            // lblCloseAccMask
            // 
            this.lblCloseAccMask.Location = new System.Drawing.Point(182, 164);
            this.lblCloseAccMask.Name = "lblCloseAccMask";
            this.lblCloseAccMask.Size = new System.Drawing.Size(126, 17);
            this.lblCloseAccMask.TabIndex = 4;
            this.lblCloseAccMask.Text = "سرفصل بستن حسابها :";
            // 
            // btnDeleteSelectedItem
            // 
            this.btnDeleteSelectedItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteSelectedItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSelectedItem.ImageIndex = 9;
            this.btnDeleteSelectedItem.ImageList = this.imlButtons;
            this.btnDeleteSelectedItem.Location = new System.Drawing.Point(350, 542);
            this.btnDeleteSelectedItem.Name = "btnDeleteSelectedItem";
            this.btnDeleteSelectedItem.Size = new System.Drawing.Size(21, 24);
            this.btnDeleteSelectedItem.TabIndex = 9;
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
            this.btnCancel.Location = new System.Drawing.Point(12, 542);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 26);
            this.btnCancel.TabIndex = 18;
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
            this.btnOK.Location = new System.Drawing.Point(84, 542);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 26);
            this.btnOK.TabIndex = 17;
            this.btnOK.Text = "تاييد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteAll.ImageIndex = 3;
            this.btnDeleteAll.ImageList = this.imlButtons;
            this.btnDeleteAll.Location = new System.Drawing.Point(329, 542);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(21, 24);
            this.btnDeleteAll.TabIndex = 10;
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
            this.tabFinAccLists.Location = new System.Drawing.Point(329, 3);
            this.tabFinAccLists.Name = "tabFinAccLists";
            this.tabFinAccLists.SelectedIndex = 0;
            this.tabFinAccLists.Size = new System.Drawing.Size(270, 536);
            this.tabFinAccLists.TabIndex = 8;
            // 
            // tabPageSelectedFinAcc
            // 
            this.tabPageSelectedFinAcc.Controls.Add(this.gBoxSelectedFinAcc);
            this.tabPageSelectedFinAcc.Location = new System.Drawing.Point(4, 4);
            this.tabPageSelectedFinAcc.Name = "tabPageSelectedFinAcc";
            this.tabPageSelectedFinAcc.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSelectedFinAcc.Size = new System.Drawing.Size(262, 510);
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
            this.gBoxSelectedFinAcc.Size = new System.Drawing.Size(250, 542);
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
            this.gridSelectedAccList.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridSelectedAccList.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSelectedAccList.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridSelectedAccList.DeletePermissionName = "";
            gridSelectedAccList_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridSelectedAccList.DesignTimeLayout = gridSelectedAccList_DesignTimeLayout;
            this.gridSelectedAccList.EditLock = true;
            this.gridSelectedAccList.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridSelectedAccList.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridSelectedAccList.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridSelectedAccList.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridSelectedAccList.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Opaque;
            this.gridSelectedAccList.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridSelectedAccList.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridSelectedAccList.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccList.FrozenColumns = 1;
            this.gridSelectedAccList.GroupByBoxVisible = false;
            this.gridSelectedAccList.Location = new System.Drawing.Point(7, 18);
            this.gridSelectedAccList.Name = "gridSelectedAccList";
            this.gridSelectedAccList.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridSelectedAccList.Relation = null;
            this.gridSelectedAccList.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridSelectedAccList.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridSelectedAccList.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridSelectedAccList.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridSelectedAccList.SelfSecuritySupport = false;
            this.gridSelectedAccList.Size = new System.Drawing.Size(235, 478);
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
            this.tabPageSelectedCenters.Size = new System.Drawing.Size(262, 510);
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
            this.groupBox3.Size = new System.Drawing.Size(250, 566);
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
            this.gridSelectedAccCenter.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridSelectedAccCenter.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridSelectedAccCenter.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridSelectedAccCenter.DeletePermissionName = "";
            gridSelectedAccCenter_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridSelectedAccCenter.DesignTimeLayout = gridSelectedAccCenter_DesignTimeLayout;
            this.gridSelectedAccCenter.EditLock = true;
            this.gridSelectedAccCenter.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridSelectedAccCenter.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridSelectedAccCenter.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Opaque;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridSelectedAccCenter.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridSelectedAccCenter.FrozenColumns = 1;
            this.gridSelectedAccCenter.GroupByBoxVisible = false;
            this.gridSelectedAccCenter.Location = new System.Drawing.Point(7, 15);
            this.gridSelectedAccCenter.Name = "gridSelectedAccCenter";
            this.gridSelectedAccCenter.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridSelectedAccCenter.Relation = null;
            this.gridSelectedAccCenter.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridSelectedAccCenter.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridSelectedAccCenter.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridSelectedAccCenter.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridSelectedAccCenter.SelfSecuritySupport = false;
            this.gridSelectedAccCenter.Size = new System.Drawing.Size(235, 481);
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
            // toolTipDesc
            // 
            this.toolTipDesc.IsBalloon = true;
            // 
            // FinClosePeriod
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(890, 572);
            this.Controls.Add(this.tabFinAccLists);
            this.Controls.Add(this.btnDeleteAll);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gBoxRangeArea);
            this.Controls.Add(this.btnDeleteSelectedItem);
            this.Controls.Add(this.uiPanelGroup1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinClosePeriod";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "انتخاب سرفصل ها جهت بستن حسابها و صدور اسناد اختتاميه";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinReportFilter_FormClosing);
            this.Load += new System.EventHandler(this.FinReportFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiPanelGroup1)).EndInit();
            this.uiPanelGroup1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelAccTree)).EndInit();
            this.panelAccTree.ResumeLayout(false);
            this.panelAccTreeContainer.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelAccCostList)).EndInit();
            this.PanelAccCostList.ResumeLayout(false);
            this.PanelAccCostListContainer.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelSearchFinAcc)).EndInit();
            this.PanelSearchFinAcc.ResumeLayout(false);
            this.PanelSearchFinAccContainer.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelFinAccIndepCodes)).EndInit();
            this.panelFinAccIndepCodes.ResumeLayout(false);
            this.panelFinAccIndepCodesContainer.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.gBoxRangeArea.ResumeLayout(false);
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

        private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager1;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.UI.Dock.UIPanel panelFinAccIndepCodes;
        private Janus.Windows.UI.Dock.UIPanelGroup uiPanelGroup1;
        private System.Windows.Forms.GroupBox gBoxRangeArea;
        private System.Windows.Forms.Label lblCloseAccMask;
        private System.Windows.Forms.Label dtToLabel;
        private Janus.Windows.UI.Dock.UIPanel PanelSearchFinAcc;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer PanelSearchFinAccContainer;
        private Janus.Windows.UI.Dock.UIPanel panelAccTree;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer panelAccTreeContainer;
        private Janus.Windows.UI.Dock.UIPanel PanelAccCostList;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer PanelAccCostListContainer;
        private System.Windows.Forms.ImageList imlButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private MGS.Infra.UI.Controls.DateTimePicker dtTransDate;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnAddFinCenters;
        private Dalvonor.Treasury.UI.Controls.FinAccCenters finAccCentersList;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button btnAddFinAccSearch;
        private Dalvonor.Treasury.UI.Controls.FinAccCodeQuickSearch finAccCodeQuickSearch;
        private System.Windows.Forms.Button btnAddFinAccListFromTree;
        private System.Windows.Forms.Button btnDeleteSelectedItem;
        private MGS.Infra.UI.Controls.ComboBox cmbTransType;
        private FinAccCodesTree finAccCodesTree;
        private System.Windows.Forms.Button BtnAddAllFinAcces;
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.TabControl tabFinAccLists;
        private System.Windows.Forms.TabPage tabPageSelectedFinAcc;
        private System.Windows.Forms.TabPage tabPageSelectedCenters;
        private System.Windows.Forms.GroupBox gBoxSelectedFinAcc;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridSelectedAccList;
        private System.Windows.Forms.GroupBox groupBox3;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridSelectedAccCenter;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSelectAllIndeptAcc;
        private System.Windows.Forms.Button btnAddSelectedIndepAcc;
        private Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList finAccCodesIndependList;
        private System.Windows.Forms.ToolTip toolTipDesc;
        private Janus.Windows.UI.Dock.UIPanelInnerContainer panelFinAccIndepCodesContainer;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCloseAccDesc;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private MGS.Infra.UI.Controls.TextBox txtCloseDesc;
        private MGS.Infra.UI.Controls.TextBox txtRowsDesc;
        private MGS.Infra.UI.Controls.TextBox txtTransactionTitle;
        private System.Windows.Forms.Label lblCloseHint;
        private Dalvonor.Treasury.UI.Controls.FinAccCodeMask finAccCodeMask;
    }
}
