namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    partial class FinTempDocsManager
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout grdDetails_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdHeader_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.chkNotGrouped = new System.Windows.Forms.CheckBox();
            this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.chkDateFilter = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dttFrom = new MGS.Infra.UI.Controls.DateTimePicker();
            this.grdHeader = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.dttTo = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label5 = new MGS.Infra.UI.Controls.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRegisterAcc = new System.Windows.Forms.Button();
            this.chkDefaultGrouping = new System.Windows.Forms.CheckBox();
            this.chkAllInOneDoc = new System.Windows.Forms.CheckBox();
            this.btnShowRegistered = new System.Windows.Forms.Button();
            this.chkRegisterDirect = new System.Windows.Forms.CheckBox();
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
            this.groupBox1.Controls.Add(this.chkNotGrouped);
            this.groupBox1.Controls.Add(this.grdDetails);
            this.groupBox1.Controls.Add(this.chkDateFilter);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.dttFrom);
            this.groupBox1.Controls.Add(this.grdHeader);
            this.groupBox1.Controls.Add(this.dttTo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(719, 410);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // chkNotGrouped
            // 
            this.chkNotGrouped.AutoSize = true;
            this.chkNotGrouped.Checked = true;
            this.chkNotGrouped.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkNotGrouped.Location = new System.Drawing.Point(79, 24);
            this.chkNotGrouped.Name = "chkNotGrouped";
            this.chkNotGrouped.Size = new System.Drawing.Size(212, 17);
            this.chkNotGrouped.TabIndex = 3;
            this.chkNotGrouped.Text = "فقط اسناد گروه بندی نشده را نمایش بده";
            this.chkNotGrouped.UseVisualStyleBackColor = true;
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
            this.grdDetails.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.grdDetails.GroupByBoxVisible = false;
            this.grdDetails.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grdDetails.Location = new System.Drawing.Point(6, 236);
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdDetails.Relation = null;
            this.grdDetails.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdDetails.SelfSecuritySupport = false;
            this.grdDetails.Size = new System.Drawing.Size(706, 168);
            this.grdDetails.TabIndex = 6;
            this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdDetails.UpdatePermissionName = "";
            this.grdDetails.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.grdDetails_DrawGridArea);
            // 
            // chkDateFilter
            // 
            this.chkDateFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDateFilter.AutoSize = true;
            this.chkDateFilter.Location = new System.Drawing.Point(641, 24);
            this.chkDateFilter.Name = "chkDateFilter";
            this.chkDateFilter.Size = new System.Drawing.Size(64, 17);
            this.chkDateFilter.TabIndex = 0;
            this.chkDateFilter.Text = "از تاریخ :";
            this.chkDateFilter.UseVisualStyleBackColor = true;
            this.chkDateFilter.CheckedChanged += new System.EventHandler(this.chkDateFilter_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.ImageIndex = 7;
            this.btnSearch.Location = new System.Drawing.Point(7, 20);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(65, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "جستجو";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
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
            this.dttFrom.Location = new System.Drawing.Point(497, 22);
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
            this.dttFrom.TabIndex = 1;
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
            this.grdHeader.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.grdHeader.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.grdHeader.Location = new System.Drawing.Point(7, 49);
            this.grdHeader.Name = "grdHeader";
            this.grdHeader.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdHeader.Relation = null;
            this.grdHeader.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdHeader.SelfSecuritySupport = false;
            this.grdHeader.Size = new System.Drawing.Size(706, 181);
            this.grdHeader.TabIndex = 5;
            this.grdHeader.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdHeader.UpdatePermissionName = "";
            this.grdHeader.SelectionChanged += new System.EventHandler(this.grdHeader_SelectionChanged);
            // 
            // dttTo
            // 
            this.dttTo.AllowPromptAsInput = true;
            this.dttTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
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
            this.dttTo.Location = new System.Drawing.Point(301, 22);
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
            this.dttTo.TabIndex = 2;
            this.dttTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dttTo.TimeControlEnable = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.DataMember = "";
            this.label5.DefaultValue = "";
            this.label5.FarsiName = "";
            this.label5.Location = new System.Drawing.Point(445, 25);
            this.label5.Name = "label5";
            this.label5.Resetable = false;
            this.label5.Size = new System.Drawing.Size(44, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "تا تاریخ :";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDelete.ImageIndex = 7;
            this.btnDelete.Location = new System.Drawing.Point(81, 444);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(65, 26);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "حذف";
            this.btnDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.Location = new System.Drawing.Point(9, 444);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(66, 26);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRegisterAcc
            // 
            this.btnRegisterAcc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRegisterAcc.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnRegisterAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRegisterAcc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegisterAcc.ImageIndex = 7;
            this.btnRegisterAcc.Location = new System.Drawing.Point(278, 444);
            this.btnRegisterAcc.Name = "btnRegisterAcc";
            this.btnRegisterAcc.Size = new System.Drawing.Size(80, 26);
            this.btnRegisterAcc.TabIndex = 3;
            this.btnRegisterAcc.Text = "گروه بندی";
            this.btnRegisterAcc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRegisterAcc.UseVisualStyleBackColor = false;
            this.btnRegisterAcc.Click += new System.EventHandler(this.btnRegisterAcc_Click);
            // 
            // chkDefaultGrouping
            // 
            this.chkDefaultGrouping.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkDefaultGrouping.AutoSize = true;
            this.chkDefaultGrouping.Checked = true;
            this.chkDefaultGrouping.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDefaultGrouping.Location = new System.Drawing.Point(466, 415);
            this.chkDefaultGrouping.Name = "chkDefaultGrouping";
            this.chkDefaultGrouping.Size = new System.Drawing.Size(248, 17);
            this.chkDefaultGrouping.TabIndex = 1;
            this.chkDefaultGrouping.Text = "گروه بندی اسناد ، بر اساس تنظیمات برنامه باشد";
            this.chkDefaultGrouping.UseVisualStyleBackColor = true;
            this.chkDefaultGrouping.CheckedChanged += new System.EventHandler(this.chkDefaultGrouping_CheckedChanged);
            // 
            // chkAllInOneDoc
            // 
            this.chkAllInOneDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkAllInOneDoc.AutoSize = true;
            this.chkAllInOneDoc.Enabled = false;
            this.chkAllInOneDoc.Location = new System.Drawing.Point(500, 438);
            this.chkAllInOneDoc.Name = "chkAllInOneDoc";
            this.chkAllInOneDoc.Size = new System.Drawing.Size(214, 17);
            this.chkAllInOneDoc.TabIndex = 2;
            this.chkAllInOneDoc.Text = "همه رکوردها در یک سند گروه بندی شوند";
            this.chkAllInOneDoc.UseVisualStyleBackColor = true;
            // 
            // btnShowRegistered
            // 
            this.btnShowRegistered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnShowRegistered.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnShowRegistered.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowRegistered.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowRegistered.ImageIndex = 7;
            this.btnShowRegistered.Location = new System.Drawing.Point(152, 444);
            this.btnShowRegistered.Name = "btnShowRegistered";
            this.btnShowRegistered.Size = new System.Drawing.Size(120, 26);
            this.btnShowRegistered.TabIndex = 4;
            this.btnShowRegistered.Text = "اسناد گروه بندی شده";
            this.btnShowRegistered.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowRegistered.UseVisualStyleBackColor = false;
            this.btnShowRegistered.Click += new System.EventHandler(this.btnShowRegistered_Click);
            // 
            // chkRegisterDirect
            // 
            this.chkRegisterDirect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkRegisterDirect.AutoSize = true;
            this.chkRegisterDirect.Location = new System.Drawing.Point(410, 460);
            this.chkRegisterDirect.Name = "chkRegisterDirect";
            this.chkRegisterDirect.Size = new System.Drawing.Size(304, 17);
            this.chkRegisterDirect.TabIndex = 7;
            this.chkRegisterDirect.Tag = "فعلا صلاح دیده شده اینویزیبل باشد. ولی کار می کند";
            this.chkRegisterDirect.Text = "بعد از عملیات گروه بندی ، به سیستم حسابداری منتقل شود";
            this.chkRegisterDirect.UseVisualStyleBackColor = true;
            this.chkRegisterDirect.Visible = false;
            // 
            // FinTempDocsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.chkRegisterDirect);
            this.Controls.Add(this.btnShowRegistered);
            this.Controls.Add(this.chkAllInOneDoc);
            this.Controls.Add(this.chkDefaultGrouping);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRegisterAcc);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinTempDocsManager";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(724, 480);
            this.Load += new System.EventHandler(this.FinTempDocsManager_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkDateFilter;
        private System.Windows.Forms.Button btnSearch;
        private MGS.Infra.UI.Controls.DateTimePicker dttFrom;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdHeader;
        private MGS.Infra.UI.Controls.DateTimePicker dttTo;
        private MGS.Infra.UI.Controls.Label label5;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
        private System.Windows.Forms.Button btnRegisterAcc;
        private System.Windows.Forms.CheckBox chkDefaultGrouping;
        private System.Windows.Forms.CheckBox chkAllInOneDoc;
        private System.Windows.Forms.CheckBox chkNotGrouped;
        private System.Windows.Forms.Button btnShowRegistered;
        private System.Windows.Forms.CheckBox chkRegisterDirect;
    }
}
