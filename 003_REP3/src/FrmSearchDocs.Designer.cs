namespace Dalvonor.Treasury.UI
{
  partial class FrmSearchDocs
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      Janus.Windows.GridEX.GridEXLayout grdDetails_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout grdHeader_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.btnExit = new System.Windows.Forms.Button();
      this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
      this.txtDocNoTo = new MGS.Infra.UI.Controls.TextBox();
      this.label1 = new MGS.Infra.UI.Controls.Label();
      this.chkNoFilter = new System.Windows.Forms.CheckBox();
      this.chkDateFilter = new System.Windows.Forms.CheckBox();
      this.btnSearch = new System.Windows.Forms.Button();
      this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
      this.dttFrom = new MGS.Infra.UI.Controls.DateTimePicker();
      this.grdHeader = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
      this.txtDocNoFrom = new MGS.Infra.UI.Controls.TextBox();
      this.dttTo = new MGS.Infra.UI.Controls.DateTimePicker();
      this.label5 = new MGS.Infra.UI.Controls.Label();
      this.btnOK = new System.Windows.Forms.Button();
      this.btnSelect = new System.Windows.Forms.Button();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).BeginInit();
      this.SuspendLayout();
      // 
      // btnExit
      // 
      this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnExit.BackColor = System.Drawing.Color.LightGray;
      this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnExit.ImageIndex = 6;
      this.btnExit.Location = new System.Drawing.Point(7, 412);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(66, 23);
      this.btnExit.TabIndex = 8;
      this.btnExit.Text = "خروج";
      this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnExit.UseVisualStyleBackColor = false;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.BackColor = System.Drawing.Color.LightGray;
      this.groupBox1.Controls.Add(this.txtDocNoTo);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.chkNoFilter);
      this.groupBox1.Controls.Add(this.chkDateFilter);
      this.groupBox1.Controls.Add(this.btnSearch);
      this.groupBox1.Controls.Add(this.grdDetails);
      this.groupBox1.Controls.Add(this.dttFrom);
      this.groupBox1.Controls.Add(this.grdHeader);
      this.groupBox1.Controls.Add(this.txtDocNoFrom);
      this.groupBox1.Controls.Add(this.dttTo);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.DataMember = "";
      this.groupBox1.DefaultValue = "";
      this.groupBox1.FarsiName = "";
      this.groupBox1.Location = new System.Drawing.Point(0, 6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Resetable = false;
      this.groupBox1.Size = new System.Drawing.Size(680, 400);
      this.groupBox1.TabIndex = 6;
      this.groupBox1.TabStop = false;
      // 
      // txtDocNoTo
      // 
      this.txtDocNoTo.BackColor = System.Drawing.SystemColors.Control;
      this.txtDocNoTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtDocNoTo.DataFormat = null;
      this.txtDocNoTo.DataMember = "";
      this.txtDocNoTo.DefaultValue = "";
      this.txtDocNoTo.Enabled = false;
      this.txtDocNoTo.FarsiName = "";
      this.txtDocNoTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
      this.txtDocNoTo.Location = new System.Drawing.Point(64, 20);
      this.txtDocNoTo.MaxLength = 10;
      this.txtDocNoTo.Name = "txtDocNoTo";
      this.txtDocNoTo.Resetable = true;
      this.txtDocNoTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.txtDocNoTo.Size = new System.Drawing.Size(140, 21);
      this.txtDocNoTo.TabIndex = 3;
      this.txtDocNoTo.TabStop = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.DataMember = "";
      this.label1.DefaultValue = "";
      this.label1.FarsiName = "";
      this.label1.Location = new System.Drawing.Point(206, 25);
      this.label1.Name = "label1";
      this.label1.Resetable = false;
      this.label1.Size = new System.Drawing.Size(53, 13);
      this.label1.TabIndex = 186;
      this.label1.Text = "تا شماره :";
      // 
      // chkNoFilter
      // 
      this.chkNoFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkNoFilter.AutoSize = true;
      this.chkNoFilter.Location = new System.Drawing.Point(596, 24);
      this.chkNoFilter.Name = "chkNoFilter";
      this.chkNoFilter.Size = new System.Drawing.Size(73, 17);
      this.chkNoFilter.TabIndex = 1;
      this.chkNoFilter.Text = "از شماره :";
      this.chkNoFilter.UseVisualStyleBackColor = true;
      this.chkNoFilter.CheckedChanged += new System.EventHandler(this.chkNoFilter_CheckedChanged);
      // 
      // chkDateFilter
      // 
      this.chkDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.chkDateFilter.AutoSize = true;
      this.chkDateFilter.Location = new System.Drawing.Point(606, 49);
      this.chkDateFilter.Name = "chkDateFilter";
      this.chkDateFilter.Size = new System.Drawing.Size(64, 17);
      this.chkDateFilter.TabIndex = 4;
      this.chkDateFilter.Text = "از تاریخ :";
      this.chkDateFilter.UseVisualStyleBackColor = true;
      this.chkDateFilter.CheckedChanged += new System.EventHandler(this.chkDateFilter_CheckedChanged);
      // 
      // btnSearch
      // 
      this.btnSearch.BackColor = System.Drawing.Color.LightGray;
      this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSearch.ImageIndex = 7;
      this.btnSearch.Location = new System.Drawing.Point(13, 72);
      this.btnSearch.Name = "btnSearch";
      this.btnSearch.Size = new System.Drawing.Size(84, 23);
      this.btnSearch.TabIndex = 12;
      this.btnSearch.Text = "جستجو";
      this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSearch.UseVisualStyleBackColor = false;
      this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
      // 
      // grdDetails
      // 
      this.grdDetails.AddPermissionName = "";
      this.grdDetails.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.grdDetails.AlternatingColors = true;
      this.grdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdDetails.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
      this.grdDetails.DeletePermissionName = "";
      grdDetails_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
      this.grdDetails.DesignTimeLayout = grdDetails_DesignTimeLayout;
      this.grdDetails.EditLock = true;
      this.grdDetails.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
      this.grdDetails.GroupByBoxVisible = false;
      this.grdDetails.Location = new System.Drawing.Point(7, 271);
      this.grdDetails.Name = "grdDetails";
      this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
      this.grdDetails.Relation = null;
      this.grdDetails.SelfSecuritySupport = false;
      this.grdDetails.Size = new System.Drawing.Size(667, 123);
      this.grdDetails.TabIndex = 14;
      this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
      this.grdDetails.UpdatePermissionName = "";
      // 
      // dttFrom
      // 
      this.dttFrom.AllowPromptAsInput = true;
      this.dttFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.dttFrom.AsciiOnly = false;
      this.dttFrom.BackColor = System.Drawing.SystemColors.Control;
      this.dttFrom.BeepOnError = false;
      this.dttFrom.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
      this.dttFrom.DataMember = "";
      this.dttFrom.Enabled = false;
      this.dttFrom.FarsiName = "";
      this.dttFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
      this.dttFrom.HidePromptOnLeave = false;
      this.dttFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
      this.dttFrom.Location = new System.Drawing.Point(414, 45);
      this.dttFrom.Mask = "1000/00/00";
      this.dttFrom.Name = "dttFrom";
      this.dttFrom.PromptChar = '_';
      this.dttFrom.RejectInputOnFirstFailure = false;
      this.dttFrom.Required = false;
      this.dttFrom.Resetable = true;
      this.dttFrom.ResetOnPrompt = true;
      this.dttFrom.ResetOnSpace = true;
      this.dttFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.dttFrom.Size = new System.Drawing.Size(142, 21);
      this.dttFrom.SkipLiterals = true;
      this.dttFrom.SolarValue = false;
      this.dttFrom.TabIndex = 5;
      this.dttFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
      this.dttFrom.TimeControlEnable = false;
      // 
      // grdHeader
      // 
      this.grdHeader.AddPermissionName = "";
      this.grdHeader.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.grdHeader.AlternatingColors = true;
      this.grdHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grdHeader.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
      this.grdHeader.DeletePermissionName = "";
      grdHeader_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
      this.grdHeader.DesignTimeLayout = grdHeader_DesignTimeLayout;
      this.grdHeader.EditLock = true;
      this.grdHeader.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
      this.grdHeader.GroupByBoxVisible = false;
      this.grdHeader.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.grdHeader.Location = new System.Drawing.Point(8, 101);
      this.grdHeader.Name = "grdHeader";
      this.grdHeader.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
      this.grdHeader.Relation = null;
      this.grdHeader.SelfSecuritySupport = false;
      this.grdHeader.Size = new System.Drawing.Size(666, 164);
      this.grdHeader.TabIndex = 13;
      this.grdHeader.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
      this.grdHeader.UpdatePermissionName = "";
      this.grdHeader.SelectionChanged += new System.EventHandler(this.grdHeader_SelectionChanged);
      this.grdHeader.DoubleClick += new System.EventHandler(this.grdHeader_DoubleClick);
      this.grdHeader.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdHeader_KeyDown);
      // 
      // txtDocNoFrom
      // 
      this.txtDocNoFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDocNoFrom.BackColor = System.Drawing.SystemColors.Control;
      this.txtDocNoFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtDocNoFrom.DataFormat = null;
      this.txtDocNoFrom.DataMember = "";
      this.txtDocNoFrom.DefaultValue = "";
      this.txtDocNoFrom.Enabled = false;
      this.txtDocNoFrom.FarsiName = "";
      this.txtDocNoFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
      this.txtDocNoFrom.Location = new System.Drawing.Point(416, 22);
      this.txtDocNoFrom.MaxLength = 10;
      this.txtDocNoFrom.Name = "txtDocNoFrom";
      this.txtDocNoFrom.Resetable = true;
      this.txtDocNoFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.txtDocNoFrom.Size = new System.Drawing.Size(140, 21);
      this.txtDocNoFrom.TabIndex = 2;
      this.txtDocNoFrom.TabStop = false;
      // 
      // dttTo
      // 
      this.dttTo.AllowPromptAsInput = true;
      this.dttTo.AsciiOnly = false;
      this.dttTo.BackColor = System.Drawing.SystemColors.Control;
      this.dttTo.BeepOnError = false;
      this.dttTo.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
      this.dttTo.DataMember = "";
      this.dttTo.Enabled = false;
      this.dttTo.FarsiName = "";
      this.dttTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
      this.dttTo.HidePromptOnLeave = false;
      this.dttTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
      this.dttTo.Location = new System.Drawing.Point(64, 45);
      this.dttTo.Mask = "1000/00/00";
      this.dttTo.Name = "dttTo";
      this.dttTo.PromptChar = '_';
      this.dttTo.RejectInputOnFirstFailure = false;
      this.dttTo.Required = false;
      this.dttTo.Resetable = true;
      this.dttTo.ResetOnPrompt = true;
      this.dttTo.ResetOnSpace = true;
      this.dttTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.dttTo.Size = new System.Drawing.Size(140, 21);
      this.dttTo.SkipLiterals = true;
      this.dttTo.SolarValue = false;
      this.dttTo.TabIndex = 6;
      this.dttTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
      this.dttTo.TimeControlEnable = false;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.DataMember = "";
      this.label5.DefaultValue = "";
      this.label5.FarsiName = "";
      this.label5.Location = new System.Drawing.Point(206, 50);
      this.label5.Name = "label5";
      this.label5.Resetable = false;
      this.label5.Size = new System.Drawing.Size(44, 13);
      this.label5.TabIndex = 4;
      this.label5.Text = "تا تاریخ :";
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnOK.BackColor = System.Drawing.Color.LightGray;
      this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnOK.ImageIndex = 7;
      this.btnOK.Location = new System.Drawing.Point(77, 412);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(65, 23);
      this.btnOK.TabIndex = 9;
      this.btnOK.Text = "صدور";
      this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnOK.UseVisualStyleBackColor = false;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnSelect
      // 
      this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSelect.BackColor = System.Drawing.Color.LightGray;
      this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
      this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.btnSelect.ImageIndex = 7;
      this.btnSelect.Location = new System.Drawing.Point(148, 412);
      this.btnSelect.Name = "btnSelect";
      this.btnSelect.Size = new System.Drawing.Size(65, 23);
      this.btnSelect.TabIndex = 10;
      this.btnSelect.Text = "انتخاب";
      this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.btnSelect.UseVisualStyleBackColor = false;
      // 
      // FrmSearchDocs
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.ClientSize = new System.Drawing.Size(681, 447);
      this.Controls.Add(this.btnSelect);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.btnOK);
      this.Name = "FrmSearchDocs";
      this.Load += new System.EventHandler(this.FrmSearchDocs_Load);
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).EndInit();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.Button btnExit;
    private MGS.Infra.UI.Controls.GroupBox groupBox1;
    private MGS.Infra.UI.Controls.TextBox txtDocNoTo;
    private MGS.Infra.UI.Controls.Label label1;
    private System.Windows.Forms.CheckBox chkNoFilter;
    private System.Windows.Forms.CheckBox chkDateFilter;
    private System.Windows.Forms.Button btnSearch;
    private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
    private MGS.Infra.UI.Controls.DateTimePicker dttFrom;
    private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdHeader;
    private MGS.Infra.UI.Controls.TextBox txtDocNoFrom;
    private MGS.Infra.UI.Controls.DateTimePicker dttTo;
    private MGS.Infra.UI.Controls.Label label5;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnSelect;
  }
}
