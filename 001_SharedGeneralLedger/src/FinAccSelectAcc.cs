/*
 * Shows a modal dialog for picking one account row, either from the account tree on the first tab
 * or from a search grid on the second. The caller sets LevelType, HasLastLevelSearchOption,
 * CompleteCode and ActivePage before showing the form, because Load reads them once to set up the
 * tree, the grid, the search-mode combo and the first selection. A search builds a LIKE criterion
 * on description, complete code or minor code, can limit it to accounts that are no other
 * account's parent, and binds the rows ordered by complete code. The field accCode holds the
 * current candidate row: tree change events or a grid pick set it. OK, Enter or a double-click
 * then copies it into returnCode.FinAccDataRow for the caller to read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.Data;
using MGS.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using FinAccCodesTree = Dalvonor.Treasury.UI.FinAccCodesTree;
using CheckBox = System.Windows.Forms.CheckBox;
using Label = System.Windows.Forms.Label;
using TabControl = System.Windows.Forms.TabControl;
using TextBox = System.Windows.Forms.TextBox;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	public class FinAccSelectAcc : Form
	{
        /// <summary>
        /// Registry-style key under which the window position is restored in Load and saved again
        /// in FormClosing.
        /// </summary>
        private static string AppKeyName = @"Software\Dalvonor IT Development\Treasury\GeneralLedgerUI";

		/// <summary>
		/// The three search pages share tabSearch and differ only in the search-by combo value: 1
		/// for SearchDesc, 2 for SearchCode and 3 for SearchMinorCode.
		/// </summary>
		public enum PageName
		{
			TreeView,
			SearchDesc,
			SearchCode,
			SearchMinorCode
		}

		/// <summary>
		/// Result holder read by the caller. It is created in the constructor, so it is never null,
		/// even when the dialog is cancelled.
		/// </summary>
		public FinAccCodeInfo		returnCode;
		/// <summary>
		/// Candidate row, null until the tree raises FinAccChange or a grid row is looked up by ID.
		/// btnOK_Click and the Enter handlers rely on that null to tell that nothing was picked.
		/// </summary>
		private System.Data.DataRow accCode;
        /// <summary>
        /// Kept in step with the selected tab by SetPage and tabCtrl_SelectedIndexChanged. It also
        /// tells FillSearchByCombo which search mode to preselect.
        /// </summary>
        PageName                    activePage = PageName.TreeView;

        private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ImageList imlButtons;
		private System.Windows.Forms.Button btnOK;
        private Timer timerFind;
        private FinAccCodesTree finAccCodesTree;
        private TabControl tabCtrl;
        private TabPage tabTreeView;
        private TabPage tabSearch;
        private Label label1;
        private Label label3;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridCodes;
        private MGS.Infra.UI.Controls.ComboBox cmbSearchBy;
        private Label label2;
        private TextBox txtSearchKey;
        /// <summary>
        /// Passed to finAccCodesTree in Load, so changing it after the form has loaded has no
        /// effect on the tree.
        /// </summary>
        int levelType = 0;
        private Button btnSearch;
        /// <summary>
        /// Initial code to show, filled only through the CompleteCode setter and read only in Load.
        /// </summary>
        string completeCode = "";
        private CheckBox chkShowAllLevelDesc;
        private CheckBox chkShowOnlyLastLevel;

        /// <summary>
        /// Controls only the visibility of chkShowOnlyLastLevel. The checkbox starts checked, so
        /// hiding it still leaves the last-level filter on in FillGridByCriteria.
        /// </summary>
        bool hasLastLevelSearchOption = true;

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// accCode starts null so that OK with no pick ends as Cancel.
		/// </summary>
		public FinAccSelectAcc()
		{
			InitializeComponent();
			accCode = null;
			returnCode = new FinAccCodeInfo();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-built layout. The tab Tag strings set here are the keys that btnOK_Click and
		/// tabCtrl_SelectedIndexChanged switch on.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccSelectAcc));
            Janus.Windows.GridEX.GridEXLayout gridCodes_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.timerFind = new System.Windows.Forms.Timer(this.components);
            this.tabCtrl = new System.Windows.Forms.TabControl();
            this.tabTreeView = new System.Windows.Forms.TabPage();
            this.finAccCodesTree = new Dalvonor.Treasury.UI.FinAccCodesTree();
            this.tabSearch = new System.Windows.Forms.TabPage();
            this.chkShowOnlyLastLevel = new System.Windows.Forms.CheckBox();
            this.chkShowAllLevelDesc = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.cmbSearchBy = new MGS.Infra.UI.Controls.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gridCodes = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSearchKey = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCtrl.SuspendLayout();
            this.tabTreeView.SuspendLayout();
            this.tabSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
            this.SuspendLayout();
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
            this.btnCancel.Location = new System.Drawing.Point(5, 349);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.btnOK.Location = new System.Drawing.Point(77, 349);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnOK.Size = new System.Drawing.Size(68, 26);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "تاييد";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // timerFind
            // 
            this.timerFind.Interval = 1000;
            this.timerFind.Tick += new System.EventHandler(this.timerFind_Tick);
            // 
            // tabCtrl
            // 
            this.tabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabCtrl.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabCtrl.Controls.Add(this.tabTreeView);
            this.tabCtrl.Controls.Add(this.tabSearch);
            this.tabCtrl.Location = new System.Drawing.Point(-1, 4);
            this.tabCtrl.Name = "tabCtrl";
            this.tabCtrl.SelectedIndex = 0;
            this.tabCtrl.Size = new System.Drawing.Size(455, 345);
            this.tabCtrl.TabIndex = 0;
            this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
            // 
            // tabTreeView
            // 
            this.tabTreeView.Controls.Add(this.finAccCodesTree);
            this.tabTreeView.Location = new System.Drawing.Point(4, 25);
            this.tabTreeView.Name = "tabTreeView";
            this.tabTreeView.Size = new System.Drawing.Size(447, 316);
            this.tabTreeView.TabIndex = 0;
            this.tabTreeView.Tag = "TREETAG";
            this.tabTreeView.Text = "نمايش درختي";
            this.tabTreeView.ToolTipText = "نمايش سرفصلها به شکل نمودار درختي";
            // 
            // finAccCodesTree
            // 
            this.finAccCodesTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodesTree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodesTree.HideSelection = true;
            this.finAccCodesTree.LevelType = 0;
            this.finAccCodesTree.Location = new System.Drawing.Point(0, 0);
            this.finAccCodesTree.Name = "finAccCodesTree";
            this.finAccCodesTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodesTree.RightToLeftLayout = true;
            this.finAccCodesTree.SelectedNode = null;
            this.finAccCodesTree.Size = new System.Drawing.Size(447, 316);
            this.finAccCodesTree.TabIndex = 0;
            this.finAccCodesTree.FinAccChange += new Dalvonor.Treasury.UI.FinAccCodesTree.FinAccChangeHandler(this.finAccCodesTree_FinAccChange);
            this.finAccCodesTree.FinAccDoubleClick += new Dalvonor.Treasury.UI.FinAccCodesTree.FinAccDoubleClickHandler(this.finAccCodesTree_FinAccDoubleClick);
            this.finAccCodesTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.finAccCodesTree_KeyDown);
            // 
            // tabSearch
            // 
            this.tabSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSearch.Controls.Add(this.chkShowOnlyLastLevel);
            this.tabSearch.Controls.Add(this.chkShowAllLevelDesc);
            this.tabSearch.Controls.Add(this.btnSearch);
            this.tabSearch.Controls.Add(this.cmbSearchBy);
            this.tabSearch.Controls.Add(this.label3);
            this.tabSearch.Controls.Add(this.gridCodes);
            this.tabSearch.Controls.Add(this.label2);
            this.tabSearch.Controls.Add(this.txtSearchKey);
            this.tabSearch.Location = new System.Drawing.Point(4, 25);
            this.tabSearch.Name = "tabSearch";
            this.tabSearch.Size = new System.Drawing.Size(447, 316);
            this.tabSearch.TabIndex = 1;
            this.tabSearch.Tag = "SEARCHDESCTAB";
            this.tabSearch.Text = "جستجوي سرفصل";
            this.tabSearch.ToolTipText = "جستجوي سرفصل ها";
            // 
            // chkShowOnlyLastLevel
            // 
            this.chkShowOnlyLastLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowOnlyLastLevel.AutoSize = true;
            this.chkShowOnlyLastLevel.Checked = true;
            this.chkShowOnlyLastLevel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowOnlyLastLevel.Location = new System.Drawing.Point(98, 294);
            this.chkShowOnlyLastLevel.Name = "chkShowOnlyLastLevel";
            this.chkShowOnlyLastLevel.Size = new System.Drawing.Size(182, 17);
            this.chkShowOnlyLastLevel.TabIndex = 86;
            this.chkShowOnlyLastLevel.Text = "جستجو در آخرين سطح انجام شود";
            this.chkShowOnlyLastLevel.UseVisualStyleBackColor = true;
            this.chkShowOnlyLastLevel.CheckedChanged += new System.EventHandler(this.chkShowOnlyLastLevel_CheckedChanged);
            // 
            // chkShowAllLevelDesc
            // 
            this.chkShowAllLevelDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkShowAllLevelDesc.AutoSize = true;
            this.chkShowAllLevelDesc.Checked = true;
            this.chkShowAllLevelDesc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowAllLevelDesc.Location = new System.Drawing.Point(296, 294);
            this.chkShowAllLevelDesc.Name = "chkShowAllLevelDesc";
            this.chkShowAllLevelDesc.Size = new System.Drawing.Size(141, 17);
            this.chkShowAllLevelDesc.TabIndex = 85;
            this.chkShowAllLevelDesc.Text = "نمايش شرح کامل سطوح";
            this.chkShowAllLevelDesc.UseVisualStyleBackColor = true;
            this.chkShowAllLevelDesc.CheckedChanged += new System.EventHandler(this.chkShowAllLevelDesc_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnSearch.Image")));
            this.btnSearch.Location = new System.Drawing.Point(3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(21, 21);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Tag = "جزئيات";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // cmbSearchBy
            // 
            this.cmbSearchBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSearchBy.Criteria = null;
            this.cmbSearchBy.DataMember = "";
            this.cmbSearchBy.DefaultValue = resources.GetObject("cmbSearchBy.DefaultValue");
            this.cmbSearchBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSearchBy.FarsiName = "";
            this.cmbSearchBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmbSearchBy.ItemHeight = 13;
            this.cmbSearchBy.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbSearchBy.Location = new System.Drawing.Point(3, 28);
            this.cmbSearchBy.Name = "cmbSearchBy";
            this.cmbSearchBy.NullDisplayText = "";
            this.cmbSearchBy.Required = false;
            this.cmbSearchBy.Resetable = false;
            this.cmbSearchBy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmbSearchBy.Service = null;
            this.cmbSearchBy.ShowNull = false;
            this.cmbSearchBy.Size = new System.Drawing.Size(347, 21);
            this.cmbSearchBy.TabIndex = 3;
            this.cmbSearchBy.SelectedValueChanged += new System.EventHandler(this.cmbSearchBy_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label3.Location = new System.Drawing.Point(348, 29);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label3.Size = new System.Drawing.Size(96, 22);
            this.label3.TabIndex = 77;
            this.label3.Text = "جستجو بر اساس :";
            // 
            // gridCodes
            // 
            this.gridCodes.AddPermissionName = "";
            this.gridCodes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridCodes.AlternatingColors = true;
            this.gridCodes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.PeachPuff;
            this.gridCodes.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.SandyBrown;
            this.gridCodes.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
            this.gridCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridCodes.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا " +
                "جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData" +
                ">";
            this.gridCodes.DeletePermissionName = "";
            gridCodes_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></Roo" +
                "tTable></GridEXLayoutData>";
            this.gridCodes.DesignTimeLayout = gridCodes_DesignTimeLayout;
            this.gridCodes.EditLock = true;
            this.gridCodes.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.EnterLikeTabKey;
            this.gridCodes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.gridCodes.GroupByBoxVisible = false;
            this.gridCodes.Location = new System.Drawing.Point(3, 55);
            this.gridCodes.Name = "gridCodes";
            this.gridCodes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridCodes.Relation = null;
            this.gridCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridCodes.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridCodes.SelfSecuritySupport = false;
            this.gridCodes.Size = new System.Drawing.Size(439, 237);
            this.gridCodes.TabIndex = 4;
            this.gridCodes.UpdatePermissionName = "";
            this.gridCodes.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridCodes_RowDoubleClick);
            this.gridCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCodes_KeyDown);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.label2.Location = new System.Drawing.Point(368, 6);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label2.Size = new System.Drawing.Size(76, 15);
            this.label2.TabIndex = 75;
            this.label2.Text = "شرح سرفصل :";
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSearchKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSearchKey.Location = new System.Drawing.Point(25, 3);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSearchKey.Size = new System.Drawing.Size(325, 21);
            this.txtSearchKey.TabIndex = 2;
            this.txtSearchKey.TextChanged += new System.EventHandler(this.txtSearchKey_TextChanged);
            this.txtSearchKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchKey_KeyDown);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(50, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 123);
            this.label1.TabIndex = 0;
            // 
            // FinAccSelectAcc
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(453, 378);
            this.Controls.Add(this.tabCtrl);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinAccSelectAcc";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "انتخاب سرفصل";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinAccSelectAcc_FormClosing);
            this.Load += new System.EventHandler(this.FinAccSelectAcc_Load);
            this.tabCtrl.ResumeLayout(false);
            this.tabTreeView.ResumeLayout(false);
            this.tabSearch.ResumeLayout(false);
            this.tabSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCodes)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// Setting this goes through SetPage, so the tab and the search mode change along with the
        /// field.
        /// </summary>
        public PageName ActivePage
        {
            get { return activePage; }
            set { SetPage(value); }
        }

        public int LevelType
        {
            get { return levelType; }
            set { levelType = value; }
        }

        public bool HasLastLevelSearchOption
        {
            get { return hasLastLevelSearchOption; }
            set { hasLastLevelSearchOption = value; }
        }

		/// <summary>
		/// Window position is restored before the controls are filled. levelType has to reach the
		/// tree before CreateRootTreeNode builds the root.
		/// </summary>
		private void FinAccSelectAcc_Load(object sender, EventArgs e)
		{
            SHCtrl.CtrlSizeUtil.LoadFormPos(this, AppKeyName);
            finAccCodesTree.LevelType = levelType;
            chkShowOnlyLastLevel.Visible = hasLastLevelSearchOption;
            // InitGrid must run before any search binds data, because the grid column keys and
            // DataMembers are defined there.
            InitGrid();
            FillComboes();
            finAccCodesTree.CreateRootTreeNode();
            if (activePage == PageName.TreeView)
            {
                if (completeCode != "")
                {
                    // Stops any delayed grid search armed while the combo was being filled, so the
                    // tree keeps the preset code selected.
                    timerFind.Enabled = false;
                    finAccCodesTree.SelectFinAccNode(completeCode);
                }
                else
                    finAccCodesTree.Select();
            }
            else if (completeCode != "" && activePage == PageName.SearchCode)
                txtSearchKey.Text = completeCode;
		}

        /// <summary>
        /// Only tracks the node under selection. Closing happens in the Enter and double-click
        /// handlers.
        /// </summary>
        private void finAccCodesTree_FinAccChange(object sender, FinAccCodesTree.FinAccEventArgs e)
		{
            if(e != null)
				accCode = e.FinAccRow;
		}

		/// <summary>
		/// Column widths are integer percentages of the grid's current width. At the designed width
		/// of 439 they come to 43, 109, 351, 263 and 65 pixels, and the ID column is 0.
		/// </summary>
		private void InitGrid()
		{
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn column;

			column						= new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
			column.Caption				= "رديف"; 
			column.Width				= ( gridCodes.Width * 10 ) / 100;
			column.EditType				= MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
			column.OwnerDrawnMode		= Janus.Windows.GridEX.ColumnOwnerDrawnMode.DrawCellOnly;
			column.HeaderAlignment		= Janus.Windows.GridEX.TextAlignment.Near;
			column.TextAlignment		= Janus.Windows.GridEX.TextAlignment.Near;
			gridCodes.Columns.Add( column );

			column						= new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
			column.DataMember			= FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
			column.Caption				= "کد سرفصل"; 
			column.Width				= ( gridCodes.Width * 25 ) / 100;
			column.HeaderAlignment		= Janus.Windows.GridEX.TextAlignment.Near;
			column.OwnerDrawnMode		= Janus.Windows.GridEX.ColumnOwnerDrawnMode.DrawCellOnly;
            column.LeftReadingOrder = true;
			gridCodes.Columns.Add( column );

			// Full multi-level description. Its key is toggled against the one-level name column
			// by chkShowAllLevelDesc_CheckedChanged.
			column						= new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
			column.DataMember			= FinAccCodesTableBase.FinAccCompleteDesc.ColumnName;
			column.Caption				= "نام فارسي"; 
			column.Width				= ( gridCodes.Width * 80 ) / 100;
			column.HeaderAlignment		= Janus.Windows.GridEX.TextAlignment.Near;
            column.Key = "FinAccPersianName";
			gridCodes.Columns.Add( column );

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.DataMember = FinAccCodesTableBase.FinAccPersianName.ColumnName;
            column.Caption = "نام فارسي";
            column.Width = (gridCodes.Width * 60) / 100;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            column.Key = "FinAccPersianNameOneLevel";
            column.Visible = false;
            gridCodes.Columns.Add(column);

			column						= new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
			column.DataMember			= FinAccCodesTableBase.FinAccMinorCode.ColumnName;
			column.Caption				= "کد فرعي"; 
			column.Width				= ( gridCodes.Width * 15 ) / 100;
			column.HeaderAlignment		= Janus.Windows.GridEX.TextAlignment.Near;
			column.Key					= "FinAccMinorCode";
			column.Visible				= true;
            gridCodes.Columns.Add(column);


            // Hidden column holding FinAccID. Every grid pick reads this IDKEY cell and reloads
            // the full row through SelectThisGridRow.
            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.DataMember = FinAccCodesTableBase.FinAccID.ColumnName;
            column.Caption = "ID";
            column.Key = "IDKEY";
            column.Width = 0;
            column.Visible = false;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            gridCodes.Columns.Add(column);
		}

		/// <summary>
		/// Runs before the button's DialogResult of OK closes the form, so resetting DialogResult
		/// here decides whether the form closes and with what result.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			switch(tabCtrl.SelectedTab.Tag.ToString())
			{
        			// On the tree tab, accCode was already set by FinAccChange.
        			case "TREETAG":
					break;
				case "SEARCHDESCTAB":
                    if (gridCodes.SelectedItems.Count <= 0)
                    {
                        // None keeps the dialog open when no grid row is selected.
                        DialogResult = DialogResult.None;
                        return;
                    }
                    SelectThisGridRow(gridCodes.SelectedItems[0].GetRow().Cells["IDKEY"].Value);
					break;
			}

			// Nothing picked turns OK into Cancel, so the caller does not read an empty
			// returnCode.
			if(accCode == null)
            {
				DialogResult = DialogResult.Cancel;
			}
			else
				returnCode.FinAccDataRow = accCode;
		}

		private void txtSearchKey_TextChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// One-shot delayed search: the tick disarms the timer first, so it runs once per arming by
		/// cmbSearchBy_SelectedValueChanged.
		/// </summary>
		private void timerFind_Tick(object sender, EventArgs e)
		{
			timerFind.Enabled	= false;
            FillGridByCriteria(txtSearchKey.Text);
		}

        /// <summary>
        /// Blank or whitespace input skips the query and leaves the previously bound rows in the
        /// grid. The cursor is still reset and focus goes back to the text box.
        /// </summary>
        private void FillGridByCriteria(string strSearchDesc)
		{
			this.Cursor						= Cursors.WaitCursor;

            strSearchDesc = strSearchDesc.Trim();
            if (strSearchDesc != "")
            {
			    FinAccCodesBFL finAccCodesBFL	= new FinAccCodesBFL();
			    System.Data.DataTable dataTable	= new System.Data.DataTable();

                // Wraps the key for a contains-match, so "  12 " becomes "%12%".
                strSearchDesc = "%" + strSearchDesc + "%";

                Criteria lastlevelCrit = null;

                // Keeps only accounts that are no other account's parent. The inner query collects
                // every FinAccParentID, qAll selects the IDs found among them, and NOT IN drops
                // them. For example, with A (id 1), B (id 2, parent 1) and C (id 3, parent 2), the
                // parent IDs are {1, 2}, so only C remains.
                if (chkShowOnlyLastLevel.Checked)
                {
                    QueryParameterCollection parentParams = new QueryParameterCollection();
                    parentParams.Add(new QueryParameter(FinAccCodesTableBase.FinAccParentID.ColumnName));
                    Query qParent = Query.SelectQuery(FinAccCodesTableBase.DataTableName, parentParams);
                    Criteria parentCr = Criteria.InCriteria(FinAccCodesTableBase.FinAccID.ColumnName, (Query)qParent);

                    QueryParameterCollection allParams = new QueryParameterCollection();
                    allParams.Add(new QueryParameter(FinAccCodesTableBase.FinAccID.ColumnName));
                    Query qAll = Query.SelectQuery(FinAccCodesTableBase.DataTableName, allParams, parentCr);
                    lastlevelCrit = Criteria.InCriteria(FinAccCodesTableBase.FinAccID.ColumnName, (Query)qAll);
                    lastlevelCrit = Criteria.NotCriteria(lastlevelCrit);

                }

                Criteria searchCrit=null;
                MGS.Infra.UI.Controls.ComboBox.ComboItem selectedItem = (MGS.Infra.UI.Controls.ComboBox.ComboItem)cmbSearchBy.SelectedItem;

                // 1 searches a name: the one-level name, or the full description when
                // chkShowAllLevelDesc is checked. 2 searches the complete code and 3 the minor
                // code.
                if(Convert.ToInt16(selectedItem.Value)==1)
                {
                    if(!chkShowAllLevelDesc.Checked)
                        searchCrit = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccPersianName.ColumnName, strSearchDesc);
                    else
                        searchCrit = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCompleteDesc.ColumnName, strSearchDesc);
                }
                else if(Convert.ToInt16(selectedItem.Value)==2)
                {
                    searchCrit = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, strSearchDesc);
                }
                else if(Convert.ToInt16(selectedItem.Value)==3)
                {
                    searchCrit = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccMinorCode.ColumnName, strSearchDesc);
                }
                // The last-level restriction is ANDed onto whichever field criterion was chosen.
                if (lastlevelCrit != null)
                    searchCrit = Criteria.AndCriteria(searchCrit, lastlevelCrit);

	            OrderByItem orderByItem		= new OrderByItem(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
	            OrderBy orderBy				= new OrderBy();
	            orderBy.Add(orderByItem);

	            dataTable = (DataTable)finAccCodesBFL.GetByCriteria(searchCrit, orderBy);
                gridCodes.SetDataBinding(dataTable, "");
            }
            txtSearchKey.Focus();
            this.Cursor		= Cursors.Arrow;
		}

        /// <summary>
        /// Reads the ID from the clicked row's cells, but SelectThisGridRow also returns early when
        /// the grid has no selected item.
        /// </summary>
        private void gridCodes_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
            SelectThisGridRow(e.Row.Cells["IDKEY"].Value);
			CloseForm(accCode);
		}

        /// <summary>
        /// Asymmetric: the setter stores the initial code for Load, while the getter reads the
        /// complete code of the picked row in accCode.
        /// </summary>
        public string CompleteCode
        {
            get { return accCode[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString(); }
            set { completeCode = value; }
        }

        /// <summary>
        /// Shared close path for grid Enter, grid double-click and tree Enter: stores the row, then
        /// sets OK before closing so the caller sees success.
        /// </summary>
        private void CloseForm(System.Data.DataRow dr)
        {
            returnCode.FinAccDataRow = dr;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Reloads the whole account row by its FinAccID from the business layer, instead of using
        /// the bound grid row, and stores it in accCode.
        /// </summary>
        private void SelectThisGridRow(object selectedRow)
        {
            if (gridCodes.SelectedItems.Count <= 0)
                return;

            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            Identity Identity = new Identity(new DataField[] {FinAccCodesTableBase.FinAccID});
            Identity.Columns[0].Value = selectedRow;
            accCode = (DataRow)finAccCodesBFL.GetByID(Identity);
        }

        /// <summary>
        /// Enter picks the selected row and closes at once. F7 jumps back to the tree page.
        /// </summary>
        private void gridCodes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Enter:
                    if (gridCodes.SelectedItems.Count <= 0)
                        return;

                    SelectThisGridRow(gridCodes.SelectedItems[0].GetRow().Cells["IDKEY"].Value);
                    CloseForm(accCode);
                    break;
                case System.Windows.Forms.Keys.F7:
                    if (activePage != PageName.TreeView)
                        SetPage(PageName.TreeView);
                    break;
            }
        }

        /// <summary>
        /// Clicking the search tab keeps a specific search page that SetPage already chose, and
        /// falls back to SearchDesc only when coming from the tree.
        /// </summary>
        private void tabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (tabCtrl.SelectedTab.Tag.ToString())
            {
                case "TREETAG":
                    finAccCodesTree.Focus();
                    activePage = PageName.TreeView;
                    break;
                case "SEARCHDESCTAB":
                    txtSearchKey.Focus();
                    if ((activePage != PageName.SearchDesc) && (activePage != PageName.SearchCode) && (activePage != PageName.SearchMinorCode))
                        activePage = PageName.SearchDesc;
                    break;
            }
        }

        /// <summary>
        /// Enter closes only if a node change has set accCode. F8 and F9 switch to description or
        /// code search.
        /// </summary>
        private void finAccCodesTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Enter:
                    if (accCode == null)
                        return;
                    CloseForm(accCode);
                    break;
                case System.Windows.Forms.Keys.F8:
                    if (activePage != PageName.SearchDesc)
                        SetPage(PageName.SearchDesc);
                    break;
                case System.Windows.Forms.Keys.F9:
                    if (activePage != PageName.SearchCode)
                        SetPage(PageName.SearchCode);
                    break;
            }
        }

        /// <summary>
        /// activePage is set before SelectedIndex changes, so tabCtrl_SelectedIndexChanged sees a
        /// search page and keeps it. Setting the combo value runs cmbSearchBy_SelectedValueChanged,
        /// which arms the delayed search.
        /// </summary>
        private void SetPage(PageName newPage)
        {
            activePage = newPage;
            switch (newPage)
            {
                case PageName.TreeView:
                    tabCtrl.SelectedIndex = 0;
                    break;
                case PageName.SearchDesc:
                    tabCtrl.SelectedIndex = 1;
                    cmbSearchBy.SelectedValue = 1;
                    txtSearchKey.Focus();
                    break;
                case PageName.SearchCode:
                    tabCtrl.SelectedIndex = 1;
                    cmbSearchBy.SelectedValue = 2;
                    txtSearchKey.Focus();
                    break;
                case PageName.SearchMinorCode:
                    tabCtrl.SelectedIndex = 1;
                    cmbSearchBy.SelectedValue = 3;
                    txtSearchKey.Focus();
                    break;

            }
        }

        /// <summary>
        /// Enter searches at once without the timer and, when rows come back, moves focus to the
        /// first grid row so a second Enter can pick it.
        /// </summary>
        private void txtSearchKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F7:
                    if (activePage != PageName.TreeView)
                        SetPage(PageName.TreeView);
                    break;
                case Keys.F8:
                    if (activePage != PageName.SearchDesc)
                        SetPage(PageName.SearchDesc);
                    break;
                case Keys.F9:
                    if (activePage != PageName.SearchCode)
                        SetPage(PageName.SearchCode);
                    break;
                case Keys.Enter:
                    FillGridByCriteria(txtSearchKey.Text);
                    if (gridCodes.RowCount > 0)
                    {
                        gridCodes.Focus();
                        gridCodes.MoveFirst();
                    }
                    break;
            }

        }

        private void FillComboes()
        {
            FillSearchByCombo();
        }

        /// <summary>
        /// Index 0 is selected first so the combo always has a value, even on the tree page. The
        /// switch then re-applies the search mode from activePage, because SetPage calls made
        /// before Load ran while the combo had no items.
        /// </summary>
        private void FillSearchByCombo()
        {
            cmbSearchBy.Items.Clear();
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("شرح سرفصل", 1));
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد سرفصل", 2));
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد فرعي", 3));
            cmbSearchBy.SelectedIndex = 0;
            switch (activePage)
            {
                case PageName.SearchDesc:
                    cmbSearchBy.SelectedValue = 1;
                    break;
                case PageName.SearchCode:
                    cmbSearchBy.SelectedValue = 2;
                    break;
                case PageName.SearchMinorCode:
                    cmbSearchBy.SelectedValue = 3;
                    break;
            }
        }

        /// <summary>
        /// Descriptions are typed right-to-left and codes left-to-right. Each mode change arms
        /// timerFind, so the grid is refilled with the current text under the new mode about a
        /// second later.
        /// </summary>
        private void cmbSearchBy_SelectedValueChanged(object sender, System.EventArgs e)
        {
            switch (Convert.ToInt16(cmbSearchBy.SelectedValue))
            {
                case 1:
                    txtSearchKey.RightToLeft = RightToLeft.Yes;
                    break;
                case 2:
                case 3:
                    txtSearchKey.RightToLeft = RightToLeft.No;
                    break;
            }
            timerFind.Enabled = true;
        }

        /// <summary>
        /// Unlike Enter in the text box, this search leaves focus in the text box instead of moving
        /// it to the grid.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtSearchKey.Text.Trim() != "")
                FillGridByCriteria(txtSearchKey.Text);
        }

        /// <summary>
        /// Saves under the same key that Load restores from, whichever way the form closes.
        /// </summary>
        private void FinAccSelectAcc_FormClosing(object sender, FormClosingEventArgs e)
        {
            SHCtrl.CtrlSizeUtil.SaveFormPos(this, AppKeyName);
        }

        /// <summary>
        /// Uses the row carried by the event directly rather than accCode.
        /// </summary>
        private void finAccCodesTree_FinAccDoubleClick(object sender, FinAccCodesTree.FinAccEventArgs e)
        {
            returnCode.FinAccDataRow = e.FinAccRow;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Swaps which name column is visible; checked shows the full multi-level description. It
        /// does not requery, and the next search picks the matching LIKE field.
        /// </summary>
        private void chkShowAllLevelDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (chkShowAllLevelDesc.Checked)
            {
               gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianName")).Visible = true;
               gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianNameOneLevel")).Visible = false;
            }
            else
            {
                gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianName")).Visible = false;
                gridCodes.Columns.GetColumnInPosition(gridCodes.Columns.ThisKeyPosition("FinAccPersianNameOneLevel")).Visible = true;
            }
        }

        /// <summary>
        /// Requeries right away so the grid reflects the changed leaf filter. With blank search
        /// text the grid keeps its old rows.
        /// </summary>
        private void chkShowOnlyLastLevel_CheckedChanged(object sender, EventArgs e)
        {
            FillGridByCriteria(txtSearchKey.Text);
            if (gridCodes.RowCount > 0)
            {
                gridCodes.Focus();
                gridCodes.MoveFirst();
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, so the caller sees Cancel after this Close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
