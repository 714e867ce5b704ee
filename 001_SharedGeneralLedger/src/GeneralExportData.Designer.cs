namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    partial class GeneralExportData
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralExportData));
            Janus.Windows.GridEX.GridEXLayout grdDetails_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdRows_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.grpMain = new System.Windows.Forms.GroupBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.picWait = new System.Windows.Forms.PictureBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.grdRows = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblCurrentBranch = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbDestinationBranch = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbTables = new System.Windows.Forms.ComboBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.dttFrom = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dttTo = new MGS.Infra.UI.Controls.DateTimePicker();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.button1 = new System.Windows.Forms.Button();
            this.grpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            this.grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpMain.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.grpMain.Controls.Add(this.lblStatus);
            this.grpMain.Controls.Add(this.picWait);
            this.grpMain.Controls.Add(this.btnSave);
            this.grpMain.Controls.Add(this.btnExit);
            this.grpMain.Controls.Add(this.grdDetails);
            this.grpMain.Controls.Add(this.grdRows);
            this.grpMain.Location = new System.Drawing.Point(1, 81);
            this.grpMain.Name = "grpMain";
            this.grpMain.Size = new System.Drawing.Size(596, 410);
            this.grpMain.TabIndex = 1;
            this.grpMain.TabStop = false;
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.Location = new System.Drawing.Point(310, 384);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(241, 13);
            this.lblStatus.TabIndex = 25;
            this.lblStatus.Text = "در حال انتقال ...";
            this.lblStatus.Visible = false;
            // 
            // picWait
            // 
            this.picWait.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picWait.BackColor = System.Drawing.Color.Transparent;
            this.picWait.Image = ((System.Drawing.Image)(resources.GetObject("picWait.Image")));
            this.picWait.Location = new System.Drawing.Point(557, 373);
            this.picWait.Name = "picWait";
            this.picWait.Size = new System.Drawing.Size(34, 34);
            this.picWait.TabIndex = 24;
            this.picWait.TabStop = false;
            this.picWait.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSave.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSave.ImageIndex = 7;
            this.btnSave.ImageList = this.imlButtons;
            this.btnSave.Location = new System.Drawing.Point(73, 381);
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
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(0, 236, 233, 216);
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(5, 381);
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
            this.grdDetails.Location = new System.Drawing.Point(5, 192);
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdDetails.Relation = null;
            this.grdDetails.SelfSecuritySupport = false;
            this.grdDetails.Size = new System.Drawing.Size(586, 177);
            this.grdDetails.TabIndex = 1;
            this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdDetails.UpdatePermissionName = "";
            // 
            // grdRows
            // 
            this.grdRows.AddPermissionName = "";
            this.grdRows.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdRows.AlternatingColors = true;
            this.grdRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdRows.AutomaticSort = false;
            this.grdRows.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdRows.DeletePermissionName = "";
            grdRows_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdRows.DesignTimeLayout = grdRows_DesignTimeLayout;
            this.grdRows.EditLock = true;
            this.grdRows.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.grdRows.GroupByBoxVisible = false;
            this.grdRows.Location = new System.Drawing.Point(5, 13);
            this.grdRows.Name = "grdRows";
            this.grdRows.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdRows.Relation = null;
            this.grdRows.SelfSecuritySupport = false;
            this.grdRows.Size = new System.Drawing.Size(586, 173);
            this.grdRows.TabIndex = 0;
            this.grdRows.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.grdRows.UpdatePermissionName = "";
            this.grdRows.SelectionChanged += new System.EventHandler(this.grdRows_SelectionChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.lblCurrentBranch);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cmbDestinationBranch);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cmbTables);
            this.groupBox1.Controls.Add(this.btnSearch);
            this.groupBox1.Controls.Add(this.dttFrom);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dttTo);
            this.groupBox1.Location = new System.Drawing.Point(2, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(595, 78);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblCurrentBranch
            // 
            this.lblCurrentBranch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblCurrentBranch.AutoSize = true;
            this.lblCurrentBranch.Location = new System.Drawing.Point(242, 23);
            this.lblCurrentBranch.Name = "lblCurrentBranch";
            this.lblCurrentBranch.Size = new System.Drawing.Size(83, 13);
            this.lblCurrentBranch.TabIndex = 163;
            this.lblCurrentBranch.Text = "< شعبه جاری >";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(178, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 13);
            this.label4.TabIndex = 162;
            this.label4.Text = "شعبه مقصد :";
            // 
            // cmbDestinationBranch
            // 
            this.cmbDestinationBranch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDestinationBranch.FormattingEnabled = true;
            this.cmbDestinationBranch.Location = new System.Drawing.Point(6, 47);
            this.cmbDestinationBranch.Name = "cmbDestinationBranch";
            this.cmbDestinationBranch.Size = new System.Drawing.Size(166, 21);
            this.cmbDestinationBranch.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(518, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 160;
            this.label3.Text = "نوع اطلاعات :";
            // 
            // cmbTables
            // 
            this.cmbTables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTables.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTables.FormattingEnabled = true;
            this.cmbTables.Location = new System.Drawing.Point(344, 47);
            this.cmbTables.Name = "cmbTables";
            this.cmbTables.Size = new System.Drawing.Size(166, 21);
            this.cmbTables.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSearch.ImageIndex = 7;
            this.btnSearch.ImageList = this.imlButtons;
            this.btnSearch.Location = new System.Drawing.Point(309, 47);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(29, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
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
            this.dttFrom.FarsiName = "";
            this.dttFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.dttFrom.HidePromptOnLeave = false;
            this.dttFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dttFrom.Location = new System.Drawing.Point(410, 20);
            this.dttFrom.Mask = "1000/00/00";
            this.dttFrom.Name = "dttFrom";
            this.dttFrom.PromptChar = '_';
            this.dttFrom.RejectInputOnFirstFailure = false;
            this.dttFrom.Required = false;
            this.dttFrom.Resetable = true;
            this.dttFrom.ResetOnPrompt = true;
            this.dttFrom.ResetOnSpace = true;
            this.dttFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dttFrom.Size = new System.Drawing.Size(100, 21);
            this.dttFrom.SkipLiterals = true;
            this.dttFrom.SolarValue = false;
            this.dttFrom.TabIndex = 0;
            this.dttFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dttFrom.TimeControlEnable = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(112, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "تا تاریخ :";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(542, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "از تاریخ :";
            // 
            // dttTo
            // 
            this.dttTo.AllowPromptAsInput = true;
            this.dttTo.AsciiOnly = false;
            this.dttTo.BackColor = System.Drawing.SystemColors.Control;
            this.dttTo.BeepOnError = false;
            this.dttTo.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dttTo.DataMember = "";
            this.dttTo.FarsiName = "";
            this.dttTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.dttTo.HidePromptOnLeave = false;
            this.dttTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dttTo.Location = new System.Drawing.Point(6, 20);
            this.dttTo.Mask = "1000/00/00";
            this.dttTo.Name = "dttTo";
            this.dttTo.PromptChar = '_';
            this.dttTo.RejectInputOnFirstFailure = false;
            this.dttTo.Required = false;
            this.dttTo.Resetable = true;
            this.dttTo.ResetOnPrompt = true;
            this.dttTo.ResetOnSpace = true;
            this.dttTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dttTo.Size = new System.Drawing.Size(100, 21);
            this.dttTo.SkipLiterals = true;
            this.dttTo.SolarValue = false;
            this.dttTo.TabIndex = 1;
            this.dttTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dttTo.TimeControlEnable = false;
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Xml Files | *.xml";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(337, 17);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 25);
            this.button1.TabIndex = 164;
            this.button1.Text = "23";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // GeneralExportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpMain);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "GeneralExportData";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(599, 494);
            this.Load += new System.EventHandler(this.GeneralExportData_Load);
            this.grpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picWait)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdRows)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imlButtons;
        private System.Windows.Forms.GroupBox grpMain;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnExit;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdRows;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbTables;
        private System.Windows.Forms.Button btnSearch;
        private MGS.Infra.UI.Controls.DateTimePicker dttFrom;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MGS.Infra.UI.Controls.DateTimePicker dttTo;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.PictureBox picWait;
        private System.Windows.Forms.Timer timer1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label lblCurrentBranch;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbDestinationBranch;
        private System.Windows.Forms.Button button1;
    }
}
