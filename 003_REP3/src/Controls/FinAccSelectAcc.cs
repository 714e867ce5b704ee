/*
 * Dialog for choosing one account code row, either from a tree or from a grid of search results,
 * with a small editor for adding and deleting codes beside the tree. The caller sets LevelType,
 * HasLastLevelSearchOption, ActivePage and CompleteCode before showing the form, because the Load
 * handler reads them to build the tree, grid and search combo and to preselect a code. Tree
 * selection events keep accCode and the data bind manager's current row in step. OK, Enter or a
 * double-click copies accCode into returnCode and closes the dialog. Before add and delete
 * commands the bind manager's hooks compute _CompleteCode, which is used after a save or delete to
 * rebuild the tree and reselect a node.
 */
using MGS.Data;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Utils;

namespace Dalvonor.Treasury.UI.Controls
{
	/// <summary>
	/// Modal picker whose result is read from returnCode after ShowDialog returns OK; the
	/// CompleteCode getter also reads the chosen row's code.
	/// </summary>
	public class FinAccSelectAcc : System.Windows.Forms.Form
	{
        #region Enums...
        /// <summary>
        /// SetPage maps TreeView to tab index 0, and the three search values to tab index 1 with
        /// search-combo values 1, 2 and 3.
        /// </summary>
        public enum PageName { TreeView, SearchDesc, SearchCode, SearchMinorCode }; 
        #endregion

        #region Members...
        /// <summary>
        /// Created in the constructor. On OK it receives the chosen row through FinAccDataRow.
        /// </summary>
        public FinAccCodeInfo returnCode;

		/// <summary>
		/// The currently chosen row, set from tree change events and from grid selections. When it
		/// is null at OK, the dialog result becomes Cancel.
		/// </summary>
		DataRow accCode;

        System.Windows.Forms.Button btnCancel;
		System.Windows.Forms.ImageList imlButtons;
		System.Windows.Forms.Button btnOK;
		FinAccCodesTree finAccCodesTree;
		/// <summary>
		/// Switched on by the search-type combo handler. Its first tick switches it off and runs
		/// one search, so a search runs about a second after the search type changes.
		/// </summary>
		System.Windows.Forms.Timer timerFind;
		private System.Windows.Forms.TabControl tabCtrl;
		private System.Windows.Forms.TabPage tabTreeView;
		private System.Windows.Forms.TabPage tabSearch;
        private System.Windows.Forms.Label label1;
        private MGS.Infra.UI.Controls.ComboBox cmbSearchBy;
        private System.Windows.Forms.Label label3;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridCodes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSearchKey;
        private System.Windows.Forms.Button btnSearch;
        private IContainer components;
        /// <summary>
        /// Default page. Set by the ActivePage setter, and updated when the user switches tabs.
        /// </summary>
        private PageName activePage = PageName.TreeView;
        /// <summary>
        /// Copied to the tree only in the Load handler, so a later value does not reach the tree.
        /// </summary>
        private int levelType = 0;
        /// <summary>
        /// Code to preselect on load. An empty string means no preselection.
        /// </summary>
        private string completeCode = "";
        /// <summary>
        /// Controls whether the "last level only" checkbox is shown; the Load handler applies it.
        /// </summary>
        private bool hasLastLevelSearchOption = true;
        private MGS.Infra.UI.Controls.MaskedEditBox txtFinAccCode;
        private MGS.Infra.UI.Controls.TextBox txtFinAccPersianName;
        private MGS.Infra.UI.Controls.Label lblFinAccPersianName;
        private MGS.Infra.UI.Controls.Label lblFinAccCode;
        private MGS.Infra.UI.Controls.UltraNavigator ultraNavigator;
        private System.Windows.Forms.CheckBox chkShowAllLevelDesc;
        private System.Windows.Forms.CheckBox chkShowOnlyLastLevel;
        /// <summary>
        /// Created by Initialize, which the Load handler calls. It is null before that, so the tree
        /// change handler checks for null.
        /// </summary>
        MGS.Infra.UI.Utils.DataBindManager _BindManager;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Dash-wrapped complete code computed before an add or delete, then selected in the
        /// rebuilt tree after a save or delete. An empty value makes the root node selected
        /// instead.
        /// </summary>
        private string _CompleteCode = string.Empty;
        #endregion

        #region Constructors...
        /// <summary>
        /// Only builds the controls and resets the selection state. All data loading waits for the
        /// Load handler.
        /// </summary>
        public FinAccSelectAcc()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// No row is chosen until a tree event or a grid selection sets one.
			accCode=null;
			returnCode=new FinAccCodeInfo();

		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Standard dispose pattern: managed components are released only when called from
			// Dispose, not from the finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccSelectAcc));
			Janus.Windows.GridEX.GridEXLayout gridCodes_DesignTimeLayout_Reference_0 = new Janus.Windows.GridEX.GridEXLayout();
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
			this.txtFinAccCode = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
			this.txtFinAccPersianName = new MGS.Infra.UI.Controls.TextBox();
			this.lblFinAccPersianName = new MGS.Infra.UI.Controls.Label();
			this.lblFinAccCode = new MGS.Infra.UI.Controls.Label();
			this.ultraNavigator = new MGS.Infra.UI.Controls.UltraNavigator();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tabCtrl.SuspendLayout();
			this.tabTreeView.SuspendLayout();
			this.tabSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCodes)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.ImageIndex = 3;
			this.btnCancel.ImageList = this.imlButtons;
			this.btnCancel.Location = new System.Drawing.Point(4, 301);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(68, 26);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "خروج";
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
			this.btnOK.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.ImageIndex = 8;
			this.btnOK.ImageList = this.imlButtons;
			this.btnOK.Location = new System.Drawing.Point(76, 301);
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.btnOK.Size = new System.Drawing.Size(68, 26);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "انتخاب";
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
			this.tabCtrl.Location = new System.Drawing.Point(-1, 1);
			this.tabCtrl.Name = "tabCtrl";
			this.tabCtrl.SelectedIndex = 0;
			this.tabCtrl.Size = new System.Drawing.Size(605, 291);
			this.tabCtrl.TabIndex = 0;
			this.tabCtrl.SelectedIndexChanged += new System.EventHandler(this.tabCtrl_SelectedIndexChanged);
			// 
			// tabTreeView
			// 
			this.tabTreeView.Controls.Add(this.finAccCodesTree);
			this.tabTreeView.Location = new System.Drawing.Point(4, 25);
			this.tabTreeView.Name = "tabTreeView";
			this.tabTreeView.Size = new System.Drawing.Size(597, 262);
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
			this.finAccCodesTree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.finAccCodesTree.HideSelection = false;
			this.finAccCodesTree.LevelType = 0;
			this.finAccCodesTree.Location = new System.Drawing.Point(0, 0);
			this.finAccCodesTree.Name = "finAccCodesTree";
			this.finAccCodesTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.finAccCodesTree.RightToLeftLayout = true;
			this.finAccCodesTree.SelectedNode = null;
			this.finAccCodesTree.Size = new System.Drawing.Size(594, 259);
			this.finAccCodesTree.TabIndex = 1;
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
			this.tabSearch.Size = new System.Drawing.Size(597, 262);
			this.tabSearch.TabIndex = 1;
			this.tabSearch.Tag = "SEARCHDESCTAB";
			this.tabSearch.Text = "جستجوي سرفصل";
			this.tabSearch.ToolTipText = "جستجوي سرفصل ها";
			// 
			// chkShowOnlyLastLevel
			// 
			this.chkShowOnlyLastLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkShowOnlyLastLevel.AutoSize = true;
			this.chkShowOnlyLastLevel.Checked = true;
			this.chkShowOnlyLastLevel.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowOnlyLastLevel.Location = new System.Drawing.Point(142, 240);
			this.chkShowOnlyLastLevel.Name = "chkShowOnlyLastLevel";
			this.chkShowOnlyLastLevel.Size = new System.Drawing.Size(182, 17);
			this.chkShowOnlyLastLevel.TabIndex = 86;
			this.chkShowOnlyLastLevel.Text = "جستجو در آخرين سطح انجام شود";
			this.chkShowOnlyLastLevel.UseVisualStyleBackColor = true;
			this.chkShowOnlyLastLevel.CheckedChanged += new System.EventHandler(this.chkShowOnlyLastLevel_CheckedChanged);
			// 
			// chkShowAllLevelDesc
			// 
			this.chkShowAllLevelDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkShowAllLevelDesc.AutoSize = true;
			this.chkShowAllLevelDesc.Checked = true;
			this.chkShowAllLevelDesc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkShowAllLevelDesc.Location = new System.Drawing.Point(340, 240);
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
			this.cmbSearchBy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSearchBy.Criteria = null;
			this.cmbSearchBy.DataMember = "";
			this.cmbSearchBy.DefaultValue = resources.GetObject("cmbSearchBy.DefaultValue");
			this.cmbSearchBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSearchBy.FarsiName = "";
			this.cmbSearchBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.cmbSearchBy.ItemHeight = 13;
			this.cmbSearchBy.Language = MGS.Infra.UI.KeyboardLanguages.Persian;
			this.cmbSearchBy.Location = new System.Drawing.Point(20, 28);
			this.cmbSearchBy.Name = "cmbSearchBy";
			this.cmbSearchBy.NullDisplayText = "";
			this.cmbSearchBy.Required = false;
			this.cmbSearchBy.Resetable = false;
			this.cmbSearchBy.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.cmbSearchBy.Service = null;
			this.cmbSearchBy.ShowNull = false;
			this.cmbSearchBy.Size = new System.Drawing.Size(463, 21);
			this.cmbSearchBy.TabIndex = 3;
			this.cmbSearchBy.SelectedValueChanged += new System.EventHandler(this.cmbSearchBy_SelectedValueChanged);
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.label3.Location = new System.Drawing.Point(489, 30);
			this.label3.Name = "label3";
			this.label3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label3.Size = new System.Drawing.Size(96, 22);
			this.label3.TabIndex = 77;
			this.label3.Text = "جستجو بر اساس :";
			// 
			// gridCodes
			// 
			this.gridCodes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridCodes.AlternatingColors = true;
			this.gridCodes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.PeachPuff;
			this.gridCodes.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.SandyBrown;
			this.gridCodes.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Vertical;
			this.gridCodes.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gridCodes.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گر" +
				"وه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
			gridCodes_DesignTimeLayout_Reference_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
			this.gridCodes.DesignTimeLayout = gridCodes_DesignTimeLayout_Reference_0;
			this.gridCodes.EditLock = true;
			this.gridCodes.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
			this.gridCodes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.gridCodes.GroupByBoxVisible = false;
			this.gridCodes.Location = new System.Drawing.Point(20, 55);
			this.gridCodes.Name = "gridCodes";
			this.gridCodes.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
			this.gridCodes.Relation = null;
			this.gridCodes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.gridCodes.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
			this.gridCodes.Size = new System.Drawing.Size(463, 176);
			this.gridCodes.TabIndex = 4;
			this.gridCodes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridCodes_KeyDown);
			this.gridCodes.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridCodes_RowDoubleClick);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.label2.Location = new System.Drawing.Point(509, 7);
			this.label2.Name = "label2";
			this.label2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.label2.Size = new System.Drawing.Size(76, 15);
			this.label2.TabIndex = 75;
			this.label2.Text = "شرح سرفصل :";
			// 
			// txtSearchKey
			// 
			this.txtSearchKey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSearchKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtSearchKey.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
			this.txtSearchKey.Location = new System.Drawing.Point(42, 3);
			this.txtSearchKey.Name = "txtSearchKey";
			this.txtSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtSearchKey.Size = new System.Drawing.Size(441, 21);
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
			// txtFinAccCode
			// 
			this.txtFinAccCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFinAccCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtFinAccCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtFinAccCode.BorderStyle = Janus.Windows.GridEX.BorderStyle.Solid;
			this.txtFinAccCode.DataMember = "FinAccCode";
			this.txtFinAccCode.DefaultValue = "";
			this.txtFinAccCode.FarsiName = "کد سرفصل";
			this.txtFinAccCode.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Gradient1;
			this.txtFinAccCode.Language = MGS.Infra.UI.KeyboardLanguages.Persian;
			this.txtFinAccCode.Location = new System.Drawing.Point(229, 24);
			this.txtFinAccCode.Name = "txtFinAccCode";
			this.txtFinAccCode.Resetable = true;
			this.txtFinAccCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.txtFinAccCode.Size = new System.Drawing.Size(87, 21);
			this.txtFinAccCode.TabIndex = 64;
			this.txtFinAccCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.txtFinAccCode.Visible = false;
			this.txtFinAccCode.Enter += new System.EventHandler(this.txtFinAccCode_Enter);
			this.txtFinAccCode.Leave += new System.EventHandler(this.txtFinAccCode_Leave);
			// 
			// txtFinAccPersianName
			// 
			this.txtFinAccPersianName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtFinAccPersianName.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccPersianName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccPersianName.DataFormat = null;
			this.txtFinAccPersianName.DataMember = "FinAccPersianName";
			this.txtFinAccPersianName.DefaultValue = "";
			this.txtFinAccPersianName.FarsiName = "شرح فارسي سرفصل";
			this.txtFinAccPersianName.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Gradient1;
			this.txtFinAccPersianName.Location = new System.Drawing.Point(5, 24);
			this.txtFinAccPersianName.Name = "txtFinAccPersianName";
			this.txtFinAccPersianName.Required = true;
			this.txtFinAccPersianName.Resetable = true;
			this.txtFinAccPersianName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccPersianName.Size = new System.Drawing.Size(140, 21);
			this.txtFinAccPersianName.TabIndex = 65;
			this.txtFinAccPersianName.Visible = false;
			// 
			// lblFinAccPersianName
			// 
			this.lblFinAccPersianName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFinAccPersianName.DataMember = "";
			this.lblFinAccPersianName.DefaultValue = "";
			this.lblFinAccPersianName.FarsiName = "";
			this.lblFinAccPersianName.Location = new System.Drawing.Point(151, 25);
			this.lblFinAccPersianName.Name = "lblFinAccPersianName";
			this.lblFinAccPersianName.Resetable = false;
			this.lblFinAccPersianName.Size = new System.Drawing.Size(72, 20);
			this.lblFinAccPersianName.TabIndex = 67;
			this.lblFinAccPersianName.Text = "شرح فارسي :";
			this.lblFinAccPersianName.Visible = false;
			// 
			// lblFinAccCode
			// 
			this.lblFinAccCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblFinAccCode.DataMember = "";
			this.lblFinAccCode.DefaultValue = "";
			this.lblFinAccCode.FarsiName = "";
			this.lblFinAccCode.Location = new System.Drawing.Point(313, 25);
			this.lblFinAccCode.Name = "lblFinAccCode";
			this.lblFinAccCode.Resetable = false;
			this.lblFinAccCode.Size = new System.Drawing.Size(64, 20);
			this.lblFinAccCode.TabIndex = 66;
			this.lblFinAccCode.Text = "کد سرفصل :";
			this.lblFinAccCode.Visible = false;
			// 
			// ultraNavigator
			// 
			this.ultraNavigator.AddPermissionName = "SHTAS_GL_FINACC_NEW";
			this.ultraNavigator.AllowAdd = true;
			this.ultraNavigator.AllowDelete = true;
			this.ultraNavigator.AllowEdit = true;
			this.ultraNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.ultraNavigator.BackColor = System.Drawing.SystemColors.Control;
			this.ultraNavigator.BindingManager = null;
			this.ultraNavigator.DeletePermissionName = "SHTAS_GL_FINACC_DELETE";
			this.ultraNavigator.ExtendedNavigator = null;
			this.ultraNavigator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.ultraNavigator.Location = new System.Drawing.Point(379, 18);
			this.ultraNavigator.Name = "ultraNavigator";
			this.ultraNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ultraNavigator.SelfSecuritySupport = true;
			this.ultraNavigator.ShowEditor = true;
			this.ultraNavigator.ShowNavigation = false;
			this.ultraNavigator.Size = new System.Drawing.Size(213, 29);
			this.ultraNavigator.TabIndex = 80;
			this.ultraNavigator.UpdatePermissionName = "SHTAS_GL_FINACC_EDIT";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.ultraNavigator);
			this.groupBox1.Controls.Add(this.txtFinAccCode);
			this.groupBox1.Controls.Add(this.lblFinAccCode);
			this.groupBox1.Controls.Add(this.txtFinAccPersianName);
			this.groupBox1.Controls.Add(this.lblFinAccPersianName);
			this.groupBox1.Location = new System.Drawing.Point(6, 328);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(598, 53);
			this.groupBox1.TabIndex = 82;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "تغییر سرفصلها";
			// 
			// FinAccSelectAcc
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(607, 386);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.tabCtrl);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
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
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
        #region Overrided Methods...
        /// <summary>
        /// The order matters: properties the caller set are pushed into controls, the grid and
        /// combo are built, the tree is created and the preset code is selected, and only then is
        /// the bind manager created.
        /// </summary>
        private void FinAccSelectAcc_Load(object sender, System.EventArgs e)
        {
            // Restores the saved position. SaveFormPos in the FormClosing handler writes it back.
            GeneralModules.LoadFormPos(this);

            // Assigned before the tree root is created further down.
            finAccCodesTree.LevelType = levelType;
            chkShowOnlyLastLevel.Visible = hasLastLevelSearchOption;
            // Grid columns must exist before the checkbox handlers look them up by key.
            InitGrid();
            // Filling the combo reads activePage, so a search page chosen before load is
            // preselected there.
            FillComboes();
            finAccCodesTree.CreateRootTreeNode();
            if (activePage == PageName.TreeView)
            {
                if (completeCode != "")
                {
                    // The search-type combo handler switches this timer on whenever the value
                    // changes. Switching it off here stops a delayed search from firing while the
                    // preset code is shown in the tree.
                    timerFind.Enabled = false;
                    finAccCodesTree.SelectFinAccNode(completeCode, true);
                }
                else
                {
                    // No preset code: focus goes to the tree so keyboard navigation (Enter, F8,
                    // F9) works at once.
                    finAccCodesTree.Select();
                }
            }
            else if (completeCode != "" && activePage == PageName.SearchCode)
                txtSearchKey.Text = completeCode;

            // The bind manager loads all codes in ascending order of complete code.
            OrderByItem orderByItem = new OrderByItem(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
            OrderBy Order = new OrderBy();
            Order.Add(orderByItem);
            Initialize(Order);

            // Applies the minimum size and enables the editor box only on the tree tab.
            SetGroupbBoxEnable();

            // The preset code has no node in the tree. Its readable leading part is selected (or
            // the root when there is none), and a new row is started with the first invalid part
            // typed into the code box, so the user can create the missing code.
            if (finAccCodesTree.SelectedNode == null && completeCode != "")
            {
                // بایستی کد فوق تصحیح شود
                FinAccCodePartInfos finAccCodeInfo = new FinAccCodePartInfos();
                finAccCodeInfo.CompleteCode = completeCode;
                string validCompleteCode = finAccCodeInfo.GetValidCompleteCode();
                string invalidCode = finAccCodeInfo.GetFirstInvalidPart();
                if (validCompleteCode != "")
                {
                    finAccCodesTree.SelectFinAccNode(validCompleteCode);
                }
                else
                {
                    finAccCodesTree.SelectedNode = finAccCodesTree.RootNode;
                }

                // Any exception from preparing the new row is ignored, so the form still opens.
                try
                {
                    _BindManager.Navigator.BindingManager.AddNew();
                    // The code box gets focus first so its Enter handler sets the mask for the new
                    // level before the text is assigned. Moving focus to the name box then runs
                    // its Leave handler, which pads the text.
                    txtFinAccCode.Focus();
                    txtFinAccCode.Text = invalidCode;
                    txtFinAccPersianName.Focus();
                }
                catch
                {
                }
            }
        }
        #endregion

        #region PublicMethods...
        /// <summary>
        /// The setter goes through SetPage, so it also switches the tab and the search type. The
        /// getter returns the last page set or chosen.
        /// </summary>
        public PageName ActivePage
        {
            get { return this.activePage; }
            set { SetPage(value); }
        }
        public int LevelType
        {
            get { return this.levelType; }
            set { this.levelType = value; }
        }
        public bool HasLastLevelSearchOption
        {
            get { return hasLastLevelSearchOption; }
            set { hasLastLevelSearchOption = value; }
        }
        /// <summary>
        /// Gets the complete code of the selected fin acc, or sets the code to select on load
        /// </summary>
        /// <value>The complete code.</value>
        public string CompleteCode
        {
            // Returns the chosen row's code, not the preset written by the setter. It needs a
            // chosen row; read it only after the dialog returned OK.
            get { return accCode[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString(); }
            set { this.completeCode = value; }
        }

        /// <summary>
        /// Builds a new bind manager on each call. The Load handler calls it once, after the tree
        /// exists, because the handlers hooked here use the tree's selection.
        /// </summary>
        public void Initialize(OrderBy orderBy)
        {
            // Default mask for the first level. The code box's Enter handler replaces it based on
            // the tree selection.
            txtFinAccCode.Mask = App.finAccSysInfo.GetMask(1, false);

            _BindManager = new MGS.Infra.UI.Utils.DataBindManager();

            _BindManager.AfterCommandExec += new CommandExecEventHandler(_BindManager_AfterCommandExec);
            _BindManager.BeforeCommandExec += new CommandExecEventHandler(_BindManager_BeforeCommandExec);
            _BindManager.AfterValidateData += new ValidateDataEventHandler(_BindManager_AfterValidateData);
            _BindManager.EditModeChanged += new EditModeChangedEventHandler(_BindManager_EditModeChanged);

            // Service that loads and saves the bound rows.
            _BindManager.Service = new FinAccCodesBFL();

            // Only these two boxes are bound; each one's DataMember names the column it edits.
            _BindManager.Controls.Add(this.txtFinAccCode);
            _BindManager.Controls.Add(this.txtFinAccPersianName);

            _BindManager.Navigator = this.ultraNavigator;
            // A null criteria loads every row, in the given order.
            _BindManager.LoadData(null, orderBy);
        }

        #endregion

        #region UIEvents...
        /// <summary>
        /// Runs on each change of the tree selection. It updates accCode and moves the bind manager
        /// so the navigator's commands act on the selected code.
        /// </summary>
        private void finAccCodesTree_FinAccChange(object sender, FinAccCodesTree.FinAccEventArgs e)
        {

            // A null argument keeps the previous choice.
            if (e != null)
                accCode = e.FinAccRow;

            if (_BindManager != null)
            {
                Identity newIdentity = null;
                if (e != null)
                {
                    newIdentity = Identity.DiscoverPrimaryKey(e.FinAccRow);
                }
                // In browse mode the bound row follows the tree, so edit and delete act on the
                // code the user sees selected.
                if (_BindManager.EditMode == EditModeStyle.Browse)
                {
                    if (newIdentity != null)
                        _BindManager.MoveByID(newIdentity);
                }
                if (_BindManager.EditMode == EditModeStyle.NewAsChild)
                {
                    // در وضعیت درج همزاد جدید مشغول تغییر انتخاب گره هستیم
                    // باید مبدا درج جدید را تغییر دهیم
                    if (newIdentity != null)
                        _BindManager.MoveByID(newIdentity);
                }
                else if (_BindManager.EditMode == EditModeStyle.NewAsNeighbour)
                {
                    // حالت درج جدید فعال است
                    // بایستی فعالیت کنترل کد فرعی را مجدداً تنظیم کنیم
                    txtFinAccCode.Focus();
                }
            }
        }

        #region FormPaging
        /// <summary>
        /// SetPage selects the passed page
        /// </summary>
        /// <param name="newPage">new page index</param>
        private void SetPage(PageName newPage)
        {
            // Stored before the tab changes, so the tab change handler sees a search page and
            // keeps it instead of falling back to SearchDesc.
            activePage = newPage;
            switch (newPage)
            {
                case PageName.TreeView:
                    tabCtrl.SelectedIndex = 0;
                    break;
                case PageName.SearchDesc:
                    tabCtrl.SelectedIndex = 1;
                    // Values 1, 2 and 3 match the items added in FillSearchByCombo. Changing the
                    // value also starts the delayed search through the combo handler.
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

        #endregion
        #region GridOperation

        /// <summary>
        /// InitGrid prepares the grid for display
        /// </summary>
        private void InitGrid()
        {
            // Widths are percentages of the grid width at the moment this runs, using integer
            // division. For the designer width of 463 they are 46, 115, 370, 277 and 69.
            UltraGridColumn col;

            // Column Index
            col = new UltraGridColumn();
            // Row-number column. It has no DataMember and is owner-drawn.
            col.Caption = "رديف";
            col.Width = gridCodes.Width * 10 / 100;
            col.EditType = EditType.NoEdit;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Large;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCodes.Columns.Add(col);

            // Column Complete Code
            col = new UltraGridColumn();
            col.DataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            col.Caption = "کد سرفصل";
            col.Width = gridCodes.Width * 25 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Large;
            col.LeftReadingOrder = true;
            gridCodes.Columns.Add(col);

            // Column Persian Name
            col = new UltraGridColumn();
            // Two name columns share one caption: the full multi-level description (key
            // FinAccPersianName) and the single-level name (key FinAccPersianNameOneLevel). The
            // description checkbox swaps their visibility. The full one starts visible, matching
            // that checkbox's initial checked state.
            col.DataMember = FinAccCodesTableBase.FinAccCompleteDesc.ColumnName;
            col.Caption = "نام فارسي";
            col.Width = gridCodes.Width * 80 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Key = "FinAccPersianName";
            gridCodes.Columns.Add(col);
            col = new UltraGridColumn();
            col.DataMember = FinAccCodesTableBase.FinAccPersianName.ColumnName;
            col.Caption = "نام فارسي";
            col.Width = gridCodes.Width * 60 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Key = "FinAccPersianNameOneLevel";
            col.Visible = false;
            gridCodes.Columns.Add(col);

            // Column MinorCode
            col = new UltraGridColumn();
            col.DataMember = FinAccCodesTableBase.FinAccMinorCode.ColumnName;
            col.Caption = "کد فرعي";
            col.Width = gridCodes.Width * 15 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Key = "FinAccMinorCode";
            col.Visible = true;
            gridCodes.Columns.Add(col);

            // Column FinAccCode ID
            col = new UltraGridColumn();
            // Hidden ID column with key IDKEY. Selection handlers read it to reload the full row
            // by ID.
            col.DataMember = FinAccCodesTableBase.FinAccID.ColumnName;
            col.Caption = "ID";
            col.Key = "IDKEY";
            col.Width = 0;
            col.Visible = false;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridCodes.Columns.Add(col);
        }

        #endregion
        #region SearchPanelOperation

        /// <summary>
        /// The button's DialogResult is OK from the designer. On the tree tab accCode already holds
        /// the selection. On the search tab the first selected grid row is reloaded.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            switch (tabCtrl.SelectedTab.Tag.ToString())
            {
                case "TREETAG":
                    break;
                case "SEARCHDESCTAB":
                    if (gridCodes.SelectedItems.Count > 0)
                        SelectThisGridRow(gridCodes.SelectedItems[0].GetRow().Cells["IDKEY"].Value);
                    else
                    {
                        // With no grid row selected, setting None keeps the dialog open.
                        DialogResult = DialogResult.None;
                        return;
                    }
                    break;
            }

            // Nothing chosen turns the close into Cancel, so returnCode is left as it was.
            if (accCode == null)
                DialogResult = DialogResult.Cancel;
            else
                returnCode.FinAccDataRow = accCode;

        }

        private void txtSearchKey_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void timerFind_Tick(object sender, System.EventArgs e)
        {
            // Stops the timer so each start causes only one search.
            timerFind.Enabled = false;
            FillGridByCriteria(txtSearchKey.Text);
        }

        /// <summary>
        /// Searches the code table with a contains-style LIKE on the column that matches the search
        /// type, and binds the result to the grid. Blank or whitespace text leaves the grid
        /// unchanged and only moves focus back to the search box.
        /// </summary>
        private void FillGridByCriteria(string strSearchDesc)
        {
            this.Cursor = Cursors.WaitCursor;
            strSearchDesc = strSearchDesc.Trim();
            if (strSearchDesc != "")
            {
                FinAccCodesBFL LevelSetupBFL = new FinAccCodesBFL();
                DataTable dtLevelSetup = new DataTable();

                // Wraps the key for a contains match. For example, "bank" becomes "%bank%".
                strSearchDesc = "%" + strSearchDesc + "%";

                Criteria oFilterBy = null;
                // Keeps leaf codes only. The inner query collects every FinAccParentID, the middle
                // query keeps IDs found among them (codes that have children), and the NOT
                // excludes those IDs.
                if (chkShowOnlyLastLevel.Checked)
                {
                    QueryParameter qprmFinAccPID = new QueryParameter(FinAccCodesTableBase.FinAccParentID.ColumnName);
                    QueryParameterCollection qprmcolFinAccPID = new QueryParameterCollection();
                    qprmcolFinAccPID.Add(qprmFinAccPID);
                    Query qryFinAccPID = Query.SelectQuery(FinAccCodesTableBase.DataTableName, qprmcolFinAccPID);

                    Criteria criFinAcc = Criteria.InCriteria(FinAccCodesTableBase.FinAccID.ColumnName, qryFinAccPID);

                    QueryParameter qprmFinAcc = new QueryParameter(FinAccCodesTableBase.FinAccID.ColumnName);
                    QueryParameterCollection qprmcolFinAcc = new QueryParameterCollection();
                    qprmcolFinAcc.Add(qprmFinAcc);
                    Query qryFinAcc = Query.SelectQuery(FinAccCodesTableBase.DataTableName, qprmcolFinAcc, criFinAcc);
                    oFilterBy = Criteria.InCriteria(FinAccCodesTableBase.FinAccID.ColumnName, qryFinAcc);
                    oFilterBy = Criteria.NotCriteria(oFilterBy);
                }

                Criteria strCriterion = null;
                // Value 1 searches descriptions (the single-level name or the full description,
                // depending on the checkbox), 2 the complete code and 3 the minor code.
                MGS.Infra.UI.Controls.ComboBox.ComboItem citem = (MGS.Infra.UI.Controls.ComboBox.ComboItem)cmbSearchBy.SelectedItem;
                if (Convert.ToInt16(citem.Value) == 1)
                    if (!chkShowAllLevelDesc.Checked)
                        strCriterion = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccPersianName.ColumnName, strSearchDesc);
                    else
                        strCriterion = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCompleteDesc.ColumnName, strSearchDesc);
                else if (Convert.ToInt16(citem.Value) == 2)
                {
                    strCriterion = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, strSearchDesc);
                }
                else if (Convert.ToInt16(citem.Value) == 3)
                {
                    strCriterion = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccMinorCode.ColumnName, strSearchDesc);
                }

                // The leaf filter is ANDed with the text condition.
                if (oFilterBy != null)
                    strCriterion = Criteria.AndCriteria(strCriterion, oFilterBy);

                OrderByItem orderByItem = new OrderByItem(FinAccCodesTableBase.FinAccCompleteCode.ColumnName, OrderingType.Ascending);
                OrderBy Order = new OrderBy();
                Order.Add(orderByItem);

                // Replaces the grid's previous contents with the new results, sorted by complete
                // code.
                dtLevelSetup = (DataTable)(LevelSetupBFL.GetByCriteria(strCriterion, Order));
                gridCodes.SetDataBinding(dtLevelSetup, "");
            }
            // Focus returns to the search box. Its Enter handler then moves focus to the grid when
            // there are rows.
            txtSearchKey.Focus();
            this.Cursor = Cursors.Arrow;
        }

        private void gridCodes_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            // Reloads the clicked row by its hidden ID, then closes with OK.
            SelectThisGridRow(e.Row.Cells["IDKEY"].Value);
            CloseForm(accCode);
        }

        private void CloseForm(DataRow dr)
        {
            // Sets the result explicitly, because this path does not pass through the OK button.
            returnCode.FinAccDataRow = dr;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void SelectThisGridRow(object selectedRow)
        {
            // Does nothing when no grid row is selected, so accCode keeps its previous value.
            if (gridCodes.SelectedItems.Count > 0)
            {
                FinAccCodesBFL LevelSetupBFL = new FinAccCodesBFL();
                Identity selectedRowID = new Identity(FinAccCodesTableBase.FinAccID);
                selectedRowID.Columns[0].Value = selectedRow;
                // The row comes from the service's GetByID lookup rather than from the grid's
                // table.
                accCode = (DataRow)LevelSetupBFL.GetByID(selectedRowID);
            }
        }

        private void gridCodes_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter picks the selected row and closes; with no selection it does nothing.
                case System.Windows.Forms.Keys.Return:
                    if (gridCodes.SelectedItems.Count == 0)
                        return;
                    SelectThisGridRow(gridCodes.SelectedItems[0].GetRow().Cells["IDKEY"].Value);
                    CloseForm(accCode);
                    break;
                // F7 switches back to the tree page.
                case System.Windows.Forms.Keys.F7:
                    if (activePage != PageName.TreeView)
                    {
                        SetPage(PageName.TreeView);
                    }
                    break;
            }
        }

        #endregion

        #region TreeOperation


        /// <summary>
        /// Runs for user tab clicks and for index changes made by SetPage.
        /// </summary>
        private void tabCtrl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            SetGroupbBoxEnable();
            switch (tabCtrl.SelectedTab.Tag.ToString())
            {
                case "TREETAG":
                    finAccCodesTree.Focus();
                    activePage = PageName.TreeView;
                    break;

                case "SEARCHDESCTAB":
                    txtSearchKey.Focus();
                    // Keeps a search type already chosen through SetPage. Only a plain tab click
                    // from the tree page defaults to description search.
                    if (activePage != PageName.SearchDesc && activePage != PageName.SearchCode
                        && activePage != PageName.SearchMinorCode)
                        activePage = PageName.SearchDesc;
                    break;
            }
        }

        private void finAccCodesTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                // Enter closes with the current tree choice, and is ignored while nothing is
                // chosen.
                case System.Windows.Forms.Keys.Return:
                    if (accCode == null)
                        return;
                    CloseForm(accCode);
                    break;
                // F8 and F9 open description search and code search; the guard skips the switch
                // when that page is already active.
                case System.Windows.Forms.Keys.F8:
                    if (activePage != PageName.SearchDesc)
                    {
                        SetPage(PageName.SearchDesc);
                    }
                    break;
                case System.Windows.Forms.Keys.F9:
                    if (activePage != PageName.SearchCode)
                    {
                        SetPage(PageName.SearchCode);
                    }
                    break;

            }

        }

        #endregion

        #region SearchOperation



        /// <summary>
        /// F7, F8 and F9 switch pages just as in the tree handler. Enter searches at once instead
        /// of waiting for the timer.
        /// </summary>
        private void txtSearchKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.F7:
                    if (activePage != PageName.TreeView)
                    {
                        SetPage(PageName.TreeView);
                    }
                    break;
                case System.Windows.Forms.Keys.F8:
                    if (activePage != PageName.SearchDesc)
                    {
                        SetPage(PageName.SearchDesc);
                    }
                    break;
                case System.Windows.Forms.Keys.F9:
                    if (activePage != PageName.SearchCode)
                    {
                        SetPage(PageName.SearchCode);
                    }
                    break;
                case System.Windows.Forms.Keys.Return:
                    // After a search, focus moves to the first row so a second Enter in the grid
                    // picks it.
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
        private void FillSearchByCombo()
        {
            // Item values 1 to 3 are the search types that FillGridByCriteria and SetPage rely on.
            cmbSearchBy.Items.Clear();
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("شرح سرفصل", 1));
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد سرفصل", 2));
            cmbSearchBy.Items.Add(new MGS.Infra.UI.Controls.ComboBox.ComboItem("کد فرعي", 3));
            // Starts on description search. A search page chosen before load then overrides the
            // selection, while the tree page keeps description search.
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

        private void cmbSearchBy_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Description searches type right-to-left, while code and minor-code searches type
            // left-to-right.
            switch (Convert.ToInt16(cmbSearchBy.SelectedValue))
            {
                case 1:
                    txtSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                    break;
                case 2:
                case 3:
                    txtSearchKey.RightToLeft = System.Windows.Forms.RightToLeft.No;
                    break;
            }
            // Each change of search type starts a search one timer interval later.
            timerFind.Enabled = true;
        }

        #endregion


        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            // Blank text is ignored, so the grid keeps its last results.
            if (txtSearchKey.Text.Trim() != "")
                FillGridByCriteria(txtSearchKey.Text);

        }

        private void FinAccSelectAcc_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Saves the position that LoadFormPos restores on the next load.
            GeneralModules.SaveFormPos(this);
        }

        private void finAccCodesTree_FinAccDoubleClick(object sender, FinAccCodesTree.FinAccEventArgs e)
        {
            // Uses the row carried by the event rather than accCode.
            returnCode.FinAccDataRow = e.FinAccRow;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chkShowAllLevelDesc_CheckedChanged(object sender, EventArgs e)
        {
            // Swaps between the full-description column and the single-level name column, found by
            // key. This assumes InitGrid has already added both.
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

        private void chkShowOnlyLastLevel_CheckedChanged(object sender, EventArgs e)
        {
            // Searches again so the leaf filter applies to the current text. Blank text leaves the
            // grid unchanged.
            FillGridByCriteria(txtSearchKey.Text);
            if (gridCodes.RowCount > 0)
            {
                gridCodes.Focus();
                gridCodes.MoveFirst();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The button's DialogResult is Cancel from the designer, so the caller sees Cancel.
            this.Close();
        }


        #region FormOperation

        /// <summary>
        /// Rejects a new row when the code it is being added under already has transaction rows.
        /// Rows with no parent are accepted without the check.
        /// </summary>
        private void _BindManager_AfterValidateData(object sender, ValidateDataEventArgs e)
        {
            if (e.Row[FinAccCodesTableBase.FinAccParentID.ColumnName] == System.DBNull.Value || e.Row[FinAccCodesTableBase.FinAccParentID.ColumnName] == null)
                return;
            if (e.Row.RowState == DataRowState.Added)
            {
                FinTransactionRowBFL finTransRowBFL = new FinTransactionRowBFL();
                Criteria criRowInFinAccCode = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName, e.Row[FinAccCodesTableBase.FinAccParentID.ColumnName]);
                // Counts transaction rows whose FinAccID equals the new row's parent ID. Any count
                // above zero shows an error and marks the data invalid.
                int cntRowInFinAccCode = finTransRowBFL.GetRecordCount(criRowInFinAccCode, null);

                if (cntRowInFinAccCode > 0)
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("با این سرفصل سند زده شده است.", "پیغام", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.IsValid = false;
                }
            }
        }

        /// <summary>
        /// Prepares a new row before it is added, and records in _CompleteCode where the tree
        /// should reselect after the save or delete.
        /// </summary>
        private void _BindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command == CommandExecTypes.AddNewRow)
            {
                if (_BindManager.EditMode == EditModeStyle.NewAsNeighbour)
                {
                    // In NewAsNeighbour mode the selected tree code becomes the parent. With no
                    // selection the parent is DBNull, which makes the row a top-level code.
                    if (finAccCodesTree.SelectedFinCode != null)
                        e.Row[FinAccCodesTableBase.FinAccParentID.ColumnName] = finAccCodesTree.SelectedFinCode[FinAccCodesTableBase.FinAccID.ColumnName];
                    else
                        e.Row[FinAccCodesTableBase.FinAccParentID.ColumnName] = System.DBNull.Value;

                    // Default values for a new code: essence 1 and not blocked.
                    e.Row[FinAccCodesTableBase.FinAccEssence.ColumnName] = 1;
                    e.Row[FinAccCodesTableBase.FinAccIsBlock.ColumnName] = false;
                    if (finAccCodesTree.SelectedFinCode != null)
                    {
                        // Builds the code to reselect after the save. For example, selected code
                        // "101" with typed "05" gives "-101-05-", and with no selection just
                        // "-05-".
                        _CompleteCode = string.Format("-{0}-{1}-",
                            finAccCodesTree.SelectedFinCode[FinAccCodesTableBase.FinAccCompleteCode.ColumnName], txtFinAccCode.Text);
                    }
                    else
                    { _CompleteCode = "-" + txtFinAccCode.Text + "-"; }
                }
                else if (_BindManager.EditMode == EditModeStyle.NewAsChild)
                {
                    DataRow drSelected = null;
                    try
                    {
                        // In NewAsChild mode the dashed code comes from the parent of the selected
                        // node. When that node, its parent or its tag is missing, the exception is
                        // ignored and the code falls back to "-".
                        drSelected = ((FinAccCodesTree.FinAccEventArgs)(this.finAccCodesTree.SelectedNode.Parent.Tag)).FinAccRow;
                    }
                    catch { }
                    if (drSelected != null)
                        _CompleteCode = drSelected[FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName].ToString();
                    else
                        _CompleteCode = "-";
                    // Appends the typed part. For example, a parent of "-101-" with "05" typed
                    // gives "-101-05-".
                    _CompleteCode += txtFinAccCode.Text + "-";
                }
            }
            else if (e.Command == CommandExecTypes.DeleteRow)
            {
                DataRow drSelected = null;
                try
                {
                    // Before a delete, the previous sibling's code is kept so the tree can
                    // reselect it afterwards. With no previous sibling the code is empty, which
                    // later selects the root.
                    drSelected = ((FinAccCodesTree.FinAccEventArgs)(this.finAccCodesTree.SelectedNode.PrevNode.Tag)).FinAccRow;
                }
                catch { }
                if (drSelected != null)
                    _CompleteCode = drSelected[FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName].ToString();
                else
                    _CompleteCode = "";
            }
        }

        private void _BindManager_AfterCommandExec(object sender, CommandExecEventArgs e)
        {
            if (e.Command == CommandExecTypes.SaveEdit || e.Command == CommandExecTypes.DeleteRow)
            {
                // The tree is rebuilt from scratch after each save or delete, so it shows the
                // changed codes.
                this.finAccCodesTree.CreateRootTreeNode();
                if (e.Command == CommandExecTypes.SaveEdit || e.Command == CommandExecTypes.DeleteRow)
                {
                    if (_CompleteCode != "")
                        finAccCodesTree.SelectFinAccNode(_CompleteCode);
                    else
                        finAccCodesTree.SelectedNode = finAccCodesTree.RootNode;
                }
            }
        }


        private void _BindManager_EditModeChanged(object sender, EditModeChangedEventArgs e)
        {
            // The code and name boxes are shown only while a new row is being entered, in either
            // insert mode.
            if (e.EditMode == EditModeStyle.NewAsChild ||
                e.EditMode == EditModeStyle.NewAsNeighbour)
            {
                SetEditableControls(true);
            }
            else
            {
                SetEditableControls(false);
            }
        }

        private void SetEditableControls(bool editable)
        {
            txtFinAccCode.Visible = editable;
            txtFinAccPersianName.Visible = editable;
            lblFinAccCode.Visible = editable;
            lblFinAccPersianName.Visible = editable;
        }

        private void SetGroupbBoxEnable()
        {


            // Minimum form size of 615 by 420. A smaller saved position is enlarged to it.
            int newHeihg = 420;
            int newWidth = 615;


            if (this.Height < newHeihg)
                this.Height = newHeihg;
            if (this.Width < newWidth)
                this.Width = newWidth;
            // The editor box is enabled only on the tree tab, because its commands use the tree
            // selection.
            switch (tabCtrl.SelectedTab.Tag.ToString())
            {
                case "TREETAG":
                    groupBox1.Enabled = true;
                    break;
                case "SEARCHDESCTAB":
                    groupBox1.Enabled = false;
                    break;
            }
        }


        #endregion

        #region info
        private void txtFinAccCode_Enter(object sender, EventArgs e)
        {
            // In the two insert modes, the mask is set from the level of the selected tree code.
            if (_BindManager.EditMode == EditModeStyle.NewAsNeighbour ||
                       _BindManager.EditMode == EditModeStyle.NewAsChild)
            {
                Identity ID = null;
                if (finAccCodesTree.SelectedFinCode != null)
                    ID = Identity.DiscoverPrimaryKey(finAccCodesTree.SelectedFinCode);
                if (ID != null)
                {
                    // The level comes from the stored row. An ID holding DBNull counts as level 0.
                    int currentLevel = ID.Columns[0].Value == System.DBNull.Value ? 0 : Convert.ToInt16(_BindManager.Service.GetByID(ID)[FinAccCodesTableBase.FinAccLevel.ColumnName]);
                    int showLevel;
                    if (_BindManager.EditMode == EditModeStyle.NewAsNeighbour)
                    {
                        // For NewAsNeighbour the mask covers one level deeper than the selected
                        // code. For NewAsChild it covers the same level.
                        showLevel = App.finAccSysInfo.GetLevelFormLen(currentLevel) + 1;
                    }
                    else
                    {
                        showLevel = App.finAccSysInfo.GetLevelFormLen(currentLevel);
                    }
                    txtFinAccCode.Mask = App.finAccSysInfo.GetMask(showLevel, showLevel);
                    // An empty mask means no level is available. The box is cleared and made
                    // read-only.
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
                else
                {
                    // Without a tree selection, the first-level mask is used.
                    txtFinAccCode.Mask = App.finAccSysInfo.GetMask(1, false);
                }
            }
        }

        private void txtFinAccCode_Leave(object sender, EventArgs e)
        {
            // Padding is applied only while inserting, so typed parts are stored at full length.
            if (_BindManager.EditMode == EditModeStyle.NewAsNeighbour ||
                (_BindManager.EditMode == EditModeStyle.NewAsChild))
                TrimText();
        }

        /// <summary>
        /// Pads each dash-separated part of the code on the left with zeros to the length of the
        /// matching mask part. For example, with mask parts of lengths 3 and 2, "5-7" becomes
        /// "005-07". The text must not have more parts than the mask.
        /// </summary>
        private void TrimText()
        {
            // A box holding only dashes or spaces is left unchanged.
            if (txtFinAccCode.Text.Replace("-", "").Trim() == "")
                return;
            string[] items = txtFinAccCode.Text.Split('-');
            string[] mask = txtFinAccCode.Mask.Split('-');
            for (int index = 0; index < items.Length; index++)
            {
                while (items[index].Length < mask[index].Length)
                    items[index] = "0" + items[index];
                // Puts back the dashes that Split removed, between parts only.
                if (index < items.Length - 1) items[index] += "-";
            }
            txtFinAccCode.Text = String.Concat(items);
        }
        #endregion
    }

    #endregion

}
