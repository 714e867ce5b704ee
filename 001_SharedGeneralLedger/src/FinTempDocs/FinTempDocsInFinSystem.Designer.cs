namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    partial class FinTempDocsInFinSystem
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinTempDocsInFinSystem));
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.grdHeader = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.chkOnlyNewTempTransactions = new System.Windows.Forms.CheckBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.chkDateFilter = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dttTo = new MGS.Infra.UI.Controls.DateTimePicker();
            this.dttFrom = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSystems = new MGS.Infra.UI.Controls.ComboBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox1.Controls.Add(this.grdDetails);
            this.groupBox1.Controls.Add(this.grdHeader);
            this.groupBox1.Controls.Add(this.chkOnlyNewTempTransactions);
            this.groupBox1.Controls.Add(this.btnShow);
            this.groupBox1.Controls.Add(this.chkDateFilter);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dttTo);
            this.groupBox1.Controls.Add(this.dttFrom);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmbSystems);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(854, 438);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // grdDetails
            // 
            this.grdDetails.AddPermissionName = "";
            this.grdDetails.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdDetails.AlternatingColors = true;
            this.grdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetails.AutomaticSort = false;
            this.grdDetails.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdDetails.DeletePermissionName = "";
            grdDetails_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdDetails.DesignTimeLayout = grdDetails_DesignTimeLayout;
            this.grdDetails.EditLock = true;
            this.grdDetails.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.grdDetails.GroupByBoxVisible = false;
            this.grdDetails.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grdDetails.Location = new System.Drawing.Point(6, 280);
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdDetails.Relation = null;
            this.grdDetails.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdDetails.SelfSecuritySupport = false;
            this.grdDetails.Size = new System.Drawing.Size(842, 153);
            this.grdDetails.TabIndex = 81;
            this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlToControl;
            this.grdDetails.UpdatePermissionName = "";
            this.grdDetails.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.grdDetails_EndCustomEdit);
            this.grdDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grdDetails_KeyDown);
            this.grdDetails.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.grdDetails_DrawGridArea);
            this.grdDetails.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grdDetails_InitCustomEdit);
            // 
            // grdHeader
            // 
            this.grdHeader.AddPermissionName = "";
            this.grdHeader.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdHeader.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHeader.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdHeader.DeletePermissionName = "";
            grdHeader_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdHeader.DesignTimeLayout = grdHeader_DesignTimeLayout;
            this.grdHeader.EditLock = true;
            this.grdHeader.GroupByBoxVisible = false;
            this.grdHeader.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grdHeader.Location = new System.Drawing.Point(6, 86);
            this.grdHeader.Name = "grdHeader";
            this.grdHeader.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdHeader.Relation = null;
            this.grdHeader.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdHeader.SelfSecuritySupport = false;
            this.grdHeader.Size = new System.Drawing.Size(842, 192);
            this.grdHeader.TabIndex = 7;
            this.grdHeader.UpdatePermissionName = "";
            this.grdHeader.SelectionChanged += new System.EventHandler(this.grdHeader_SelectionChanged);
            // 
            // chkOnlyNewTempTransactions
            // 
            this.chkOnlyNewTempTransactions.AutoSize = true;
            this.chkOnlyNewTempTransactions.Checked = true;
            this.chkOnlyNewTempTransactions.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOnlyNewTempTransactions.Location = new System.Drawing.Point(18, 22);
            this.chkOnlyNewTempTransactions.Name = "chkOnlyNewTempTransactions";
            this.chkOnlyNewTempTransactions.Size = new System.Drawing.Size(322, 17);
            this.chkOnlyNewTempTransactions.TabIndex = 1;
            this.chkOnlyNewTempTransactions.Text = "فقط اسنادی که از روی آنها سندی صادر نشده است را نمایش بده";
            this.chkOnlyNewTempTransactions.UseVisualStyleBackColor = true;
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnShow.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShow.ImageIndex = 7;
            this.btnShow.Location = new System.Drawing.Point(122, 52);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 26);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "نمايش";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(782, 59);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Size = new System.Drawing.Size(64, 17);
            this.chkDateFilter.TabIndex = 2;
            this.chkDateFilter.Text = "از تاریخ :";
            this.chkDateFilter.UseVisualStyleBackColor = true;
            this.chkDateFilter.CheckedChanged += new System.EventHandler(this.chkDateFilter_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(298, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "تا تاریخ :";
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
            this.dttTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Highlight;
            this.dttTo.HidePromptOnLeave = false;
            this.dttTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dttTo.Location = new System.Drawing.Point(203, 57);
            this.dttTo.Mask = "1000/00/00";
            this.dttTo.Name = "dttTo";
            this.dttTo.PromptChar = '_';
            this.dttTo.RejectInputOnFirstFailure = false;
            this.dttTo.Required = false;
            this.dttTo.Resetable = true;
            this.dttTo.ResetOnPrompt = true;
            this.dttTo.ResetOnSpace = true;
            this.dttTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dttTo.Size = new System.Drawing.Size(90, 21);
            this.dttTo.SkipLiterals = true;
            this.dttTo.SolarValue = false;
            this.dttTo.TabIndex = 4;
            this.dttTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dttTo.TimeControlEnable = false;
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
            this.dttFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Highlight;
            this.dttFrom.HidePromptOnLeave = false;
            this.dttFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dttFrom.Location = new System.Drawing.Point(663, 57);
            this.dttFrom.Mask = "1000/00/00";
            this.dttFrom.Name = "dttFrom";
            this.dttFrom.PromptChar = '_';
            this.dttFrom.RejectInputOnFirstFailure = false;
            this.dttFrom.Required = false;
            this.dttFrom.Resetable = true;
            this.dttFrom.ResetOnPrompt = true;
            this.dttFrom.ResetOnSpace = true;
            this.dttFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dttFrom.Size = new System.Drawing.Size(90, 21);
            this.dttFrom.SkipLiterals = true;
            this.dttFrom.SolarValue = false;
            this.dttFrom.TabIndex = 3;
            this.dttFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dttFrom.TimeControlEnable = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(764, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 13);
            this.label1.TabIndex = 77;
            this.label1.Text = "انتخاب سیستم :";
            // 
            // cmbSystems
            // 
            this.cmbSystems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSystems.Criteria = null;
            this.cmbSystems.DataMember = "";
            this.cmbSystems.DefaultValue = resources.GetObject("cmbSystems.DefaultValue");
            this.cmbSystems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystems.FarsiName = "";
            this.cmbSystems.FormattingEnabled = true;
            this.cmbSystems.Language = MGS.Infra.UI.KeyboardLanguages.None;
            this.cmbSystems.Location = new System.Drawing.Point(597, 20);
            this.cmbSystems.Name = "cmbSystems";
            this.cmbSystems.NullDisplayText = "--- Select From List ---";
            this.cmbSystems.Required = false;
            this.cmbSystems.Resetable = false;
            this.cmbSystems.Service = null;
            this.cmbSystems.ShowNull = true;
            this.cmbSystems.Size = new System.Drawing.Size(156, 21);
            this.cmbSystems.TabIndex = 0;
            // 
            // btnRegister
            // 
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegister.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnRegister.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRegister.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegister.ImageIndex = 7;
            this.btnRegister.Location = new System.Drawing.Point(152, 446);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new System.Drawing.Size(154, 26);
            this.btnRegister.TabIndex = 2;
            this.btnRegister.Text = "ارسال به سیستم حسابداری";
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.Location = new System.Drawing.Point(9, 446);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 26);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.ImageIndex = 7;
            this.btnDelete.Location = new System.Drawing.Point(81, 446);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 26);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImageIndex = 7;
            this.btnSave.Location = new System.Drawing.Point(766, 446);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "ثبت تغییرات";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(310, 453);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(439, 13);
            this.label3.TabIndex = 81;
            this.label3.Text = "برای تغییر مکان ردیفهای سند ، از کلیدهای ترکیبی CTRL + Up یا CTRL + Down استفاده کنید. ";
            // 
            // FinTempDocsInFinSystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnRegister);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinTempDocsInFinSystem";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(859, 480);
            this.Load += new System.EventHandler(this.FinTempDocsInFinSystem_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkOnlyNewTempTransactions;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.CheckBox chkDateFilter;
        private System.Windows.Forms.Label label2;
        private MGS.Infra.UI.Controls.DateTimePicker dttTo;
        private MGS.Infra.UI.Controls.DateTimePicker dttFrom;
        private System.Windows.Forms.Label label1;
        private MGS.Infra.UI.Controls.ComboBox cmbSystems;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdHeader;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
        private System.Windows.Forms.Label label3;
    }
}
