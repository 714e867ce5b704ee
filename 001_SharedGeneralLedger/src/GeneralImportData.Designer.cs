namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    partial class GeneralImportData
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralImportData));
            Janus.Windows.GridEX.GridEXLayout grdDetails_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdRows_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.grdRows = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.lblSourceBranch = new System.Windows.Forms.Label();
            this.lblCurrentBranch = new System.Windows.Forms.Label();
            this.btnPath = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTables = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.btnConfirmOKAll = new System.Windows.Forms.Button();
            this.btnConfirmNo = new System.Windows.Forms.Button();
            this.btnConfirmOK = new System.Windows.Forms.Button();
            this.btnConfirmNoAll = new System.Windows.Forms.Button();
            this.txtConfirm = new System.Windows.Forms.TextBox();
            this.prgWork = new System.Windows.Forms.ProgressBar();
            this.lblWorkTitle = new System.Windows.Forms.Label();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).BeginInit();
            this.grpHeader.SuspendLayout();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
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
            // grpMain
            // 
            this.grpMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpMain.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpMain.Controls.Add(this.btnSave);
            this.grpMain.Controls.Add(this.btnExit);
            this.grpMain.Controls.Add(this.grdDetails);
            this.grpMain.Controls.Add(this.grdRows);
            this.grpMain.Location = new System.Drawing.Point(2, 103);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(538, 388);
            this.grpMain.TabIndex = 3;
            this.grpMain.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnSave.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImageIndex = 7;
            this.btnSave.ImageList = this.imlButtons;
            this.btnSave.Location = new System.Drawing.Point(73, 359);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "ذخیره";
            this.btnSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(5, 359);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(62, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // grdDetails
            // 
            this.grdDetails.AddPermissionName = "";
            this.grdDetails.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdDetails.AlternatingColors = true;
            this.grdDetails.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdDetails.AutomaticSort = false;
            this.grdDetails.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdDetails.DeletePermissionName = "";
            grdDetails_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdDetails.DesignTimeLayout = grdDetails_DesignTimeLayout;
            this.grdDetails.EditLock = true;
            this.grdDetails.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.grdDetails.GroupByBoxVisible = false;
            this.grdDetails.Location = new System.Drawing.Point(5, 170);
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdDetails.Relation = null;
            this.grdDetails.SelfSecuritySupport = false;
            this.grdDetails.Size = new System.Drawing.Size(528, 184);
            this.grdDetails.TabIndex = 1;
            this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdDetails.UpdatePermissionName = "";
            // 
            // grdRows
            // 
            this.grdRows.AddPermissionName = "";
            this.grdRows.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdRows.AlternatingColors = true;
            this.grdRows.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grdRows.AutomaticSort = false;
            this.grdRows.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdRows.DeletePermissionName = "";
            grdRows_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdRows.DesignTimeLayout = grdRows_DesignTimeLayout;
            this.grdRows.EditLock = true;
            this.grdRows.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.None;
            this.grdRows.GroupByBoxVisible = false;
            this.grdRows.Location = new System.Drawing.Point(5, 13);
            this.grdRows.Name = "grdRows";
            this.grdRows.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdRows.Relation = null;
            this.grdRows.SelfSecuritySupport = false;
            this.grdRows.Size = new System.Drawing.Size(528, 151);
            this.grdRows.TabIndex = 0;
            this.grdRows.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdRows.UpdatePermissionName = "";
            this.grdRows.SelectionChanged += new System.EventHandler(this.grdRows_SelectionChanged);
            // 
            // grpHeader
            // 
            this.grpHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpHeader.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpHeader.Controls.Add(this.lblSourceBranch);
            this.grpHeader.Controls.Add(this.lblCurrentBranch);
            this.grpHeader.Controls.Add(this.btnPath);
            this.grpHeader.Controls.Add(this.txtPath);
            this.grpHeader.Controls.Add(this.label3);
            this.grpHeader.Controls.Add(this.cmbTables);
            this.grpHeader.Controls.Add(this.label1);
            this.grpHeader.Location = new System.Drawing.Point(2, 3);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(538, 97);
            this.grpHeader.TabIndex = 2;
            this.grpHeader.TabStop = false;
            // 
            // lblSourceBranch
            // 
            this.lblSourceBranch.AutoSize = true;
            this.lblSourceBranch.Location = new System.Drawing.Point(4, 77);
            this.lblSourceBranch.Name = "lblSourceBranch";
            this.lblSourceBranch.Size = new System.Drawing.Size(82, 13);
            this.lblSourceBranch.TabIndex = 165;
            this.lblSourceBranch.Text = "< شعبه مبداء >";
            // 
            // lblCurrentBranch
            // 
            this.lblCurrentBranch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCurrentBranch.AutoSize = true;
            this.lblCurrentBranch.Location = new System.Drawing.Point(229, 17);
            this.lblCurrentBranch.Name = "lblCurrentBranch";
            this.lblCurrentBranch.Size = new System.Drawing.Size(83, 13);
            this.lblCurrentBranch.TabIndex = 164;
            this.lblCurrentBranch.Text = "< شعبه جاری >";
            // 
            // btnPath
            // 
            this.btnPath.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnPath.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPath.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPath.ImageIndex = 7;
            this.btnPath.Location = new System.Drawing.Point(4, 40);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(29, 23);
            this.btnPath.TabIndex = 162;
            this.btnPath.Text = "...";
            this.btnPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPath.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPath.UseVisualStyleBackColor = false;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtPath
            // 
            this.txtPath.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtPath.Location = new System.Drawing.Point(39, 42);
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(414, 21);
            this.txtPath.TabIndex = 161;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(461, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 160;
            this.label3.Text = "نوع اطلاعات :";
            // 
            // cmbTables
            // 
            this.cmbTables.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTables.FormattingEnabled = true;
            this.cmbTables.Location = new System.Drawing.Point(219, 69);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(234, 21);
            this.cmbTables.TabIndex = 2;
            this.cmbTables.SelectedIndexChanged += new System.EventHandler(this.cmbTables_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(467, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "مسیر فایل :";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Xml Files | *.xml";
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlWork.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.pnlWork.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWork.Controls.Add(this.btnConfirmOKAll);
            this.pnlWork.Controls.Add(this.btnConfirmNo);
            this.pnlWork.Controls.Add(this.btnConfirmOK);
            this.pnlWork.Controls.Add(this.btnConfirmNoAll);
            this.pnlWork.Controls.Add(this.txtConfirm);
            this.pnlWork.Controls.Add(this.prgWork);
            this.pnlWork.Controls.Add(this.lblWorkTitle);
            this.pnlWork.Controls.Add(this.btnStart);
            this.pnlWork.Controls.Add(this.btnCancel);
            this.pnlWork.Location = new System.Drawing.Point(44, 156);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(455, 178);
            this.pnlWork.TabIndex = 5;
            this.pnlWork.Visible = false;
            // 
            // btnConfirmOKAll
            // 
            this.btnConfirmOKAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirmOKAll.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnConfirmOKAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfirmOKAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirmOKAll.ImageIndex = 7;
            this.btnConfirmOKAll.ImageList = this.imlButtons;
            this.btnConfirmOKAll.Location = new System.Drawing.Point(244, 149);
            this.btnConfirmOKAll.Name = "btnConfirmOKAll";
            this.btnConfirmOKAll.Size = new System.Drawing.Size(65, 23);
            this.btnConfirmOKAll.TabIndex = 13;
            this.btnConfirmOKAll.Text = "بلی";
            this.btnConfirmOKAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmOKAll.UseVisualStyleBackColor = false;
            this.btnConfirmOKAll.Visible = false;
            this.btnConfirmOKAll.Click += new System.EventHandler(this.btnConfirmOKAll_Click);
            // 
            // btnConfirmNo
            // 
            this.btnConfirmNo.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirmNo.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnConfirmNo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfirmNo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirmNo.ImageIndex = 6;
            this.btnConfirmNo.ImageList = this.imlButtons;
            this.btnConfirmNo.Location = new System.Drawing.Point(315, 149);
            this.btnConfirmNo.Name = "btnConfirmNo";
            this.btnConfirmNo.Size = new System.Drawing.Size(62, 23);
            this.btnConfirmNo.TabIndex = 14;
            this.btnConfirmNo.Text = "خیر";
            this.btnConfirmNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmNo.UseVisualStyleBackColor = false;
            this.btnConfirmNo.Visible = false;
            this.btnConfirmNo.Click += new System.EventHandler(this.btnConfirmNo_Click);
            // 
            // btnConfirmOK
            // 
            this.btnConfirmOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirmOK.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnConfirmOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfirmOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirmOK.ImageIndex = 7;
            this.btnConfirmOK.ImageList = this.imlButtons;
            this.btnConfirmOK.Location = new System.Drawing.Point(383, 149);
            this.btnConfirmOK.Name = "btnConfirmOK";
            this.btnConfirmOK.Size = new System.Drawing.Size(65, 23);
            this.btnConfirmOK.TabIndex = 11;
            this.btnConfirmOK.Text = "بلی";
            this.btnConfirmOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmOK.UseVisualStyleBackColor = false;
            this.btnConfirmOK.Visible = false;
            this.btnConfirmOK.Click += new System.EventHandler(this.btnConfirmOK_Click);
            // 
            // btnConfirmNoAll
            // 
            this.btnConfirmNoAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnConfirmNoAll.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnConfirmNoAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnConfirmNoAll.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnConfirmNoAll.ImageIndex = 6;
            this.btnConfirmNoAll.ImageList = this.imlButtons;
            this.btnConfirmNoAll.Location = new System.Drawing.Point(176, 149);
            this.btnConfirmNoAll.Name = "btnConfirmNoAll";
            this.btnConfirmNoAll.Size = new System.Drawing.Size(62, 23);
            this.btnConfirmNoAll.TabIndex = 12;
            this.btnConfirmNoAll.Text = "خیر";
            this.btnConfirmNoAll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnConfirmNoAll.UseVisualStyleBackColor = false;
            this.btnConfirmNoAll.Visible = false;
            this.btnConfirmNoAll.Click += new System.EventHandler(this.btnConfirmNoAll_Click);
            // 
            // txtConfirm
            // 
            this.txtConfirm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtConfirm.Location = new System.Drawing.Point(5, 34);
            this.txtConfirm.Multiline = true;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.ReadOnly = true;
            this.txtConfirm.Size = new System.Drawing.Size(443, 82);
            this.txtConfirm.TabIndex = 9;
            this.txtConfirm.Visible = false;
            // 
            // prgWork
            // 
            this.prgWork.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.prgWork.Location = new System.Drawing.Point(5, 122);
            this.prgWork.Name = "prgWork";
            this.prgWork.RightToLeftLayout = true;
            this.prgWork.Size = new System.Drawing.Size(443, 23);
            this.prgWork.TabIndex = 8;
            // 
            // lblWorkTitle
            // 
            this.lblWorkTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblWorkTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.lblWorkTitle.Location = new System.Drawing.Point(6, 8);
            this.lblWorkTitle.Name = "lblWorkTitle";
            this.lblWorkTitle.Size = new System.Drawing.Size(435, 17);
            this.lblWorkTitle.TabIndex = 7;
            this.lblWorkTitle.Text = "در حال انتقال اطلاعات ...";
            // 
            // btnStart
            // 
            this.btnStart.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnStart.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStart.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnStart.ImageIndex = 7;
            this.btnStart.ImageList = this.imlButtons;
            this.btnStart.Location = new System.Drawing.Point(74, 149);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(65, 23);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "شروع";
            this.btnStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.ImageIndex = 6;
            this.btnCancel.ImageList = this.imlButtons;
            this.btnCancel.Location = new System.Drawing.Point(6, 149);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(62, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "انصراف";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // GeneralImportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.grpHeader);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "GeneralImportData";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(543, 491);
            this.Load += new System.EventHandler(this.GeneralImportData_Load);
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).EndInit();
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imlButtons;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdRows;
        private System.Windows.Forms.GroupBox grpHeader;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTables;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.Button btnPath;
        private System.Windows.Forms.Panel pnlWork;
        private System.Windows.Forms.Button btnConfirmOKAll;
        private System.Windows.Forms.Button btnConfirmNo;
        private System.Windows.Forms.Button btnConfirmOK;
        private System.Windows.Forms.Button btnConfirmNoAll;
        private System.Windows.Forms.TextBox txtConfirm;
        private System.Windows.Forms.ProgressBar prgWork;
        private System.Windows.Forms.Label lblWorkTitle;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblCurrentBranch;
        private System.Windows.Forms.Label lblSourceBranch;
    }
}
