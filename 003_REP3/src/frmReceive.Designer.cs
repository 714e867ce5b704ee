namespace Dalvonor.Treasury.UI
{
    partial class frmReceive
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridPayment_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReceive));
            Janus.Windows.GridEX.GridEXLayout gridDocs_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Dalvonor.Treasury.UI.FinAccCodeInfo finAccCodeInfo1 = new Dalvonor.Treasury.UI.FinAccCodeInfo();
            this.gridPayment = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.gridEditor = new MGS.Infra.UI.Controls.GridEditor();
            this.btnToTheFund = new System.Windows.Forms.Button();
            this.btnCashFund = new System.Windows.Forms.Button();
            this.btnProcessPass = new System.Windows.Forms.Button();
            this.btnFinishPass = new System.Windows.Forms.Button();
            this.btnReturnFund = new System.Windows.Forms.Button();
            this.btnReturnBank = new System.Windows.Forms.Button();
            this.btnReturnCustomer = new System.Windows.Forms.Button();
            this.btnChopReceive = new System.Windows.Forms.Button();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.cmbFund = new MGS.Infra.UI.Controls.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDocType = new MGS.Infra.UI.Controls.TextBox();
            this.txtTreasuryPaymentId = new MGS.Infra.UI.Controls.TextBox();
            this.txtFinPeriodId = new MGS.Infra.UI.Controls.TextBox();
            this.dtTransactionDate = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label12 = new MGS.Infra.UI.Controls.Label();
            this.label11 = new MGS.Infra.UI.Controls.Label();
            this.label13 = new MGS.Infra.UI.Controls.Label();
            this.txtTransactionNo = new MGS.Infra.UI.Controls.TextBox();
            this.txtTransactionTitle = new MGS.Infra.UI.Controls.TextBox();
            this.gridDocs = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.ultraNavigator = new MGS.Infra.UI.Controls.UltraNavigator();
            this.txtFromDocNoSrch = new MGS.Infra.UI.Controls.TextBox();
            this.txtToDocNoSrch = new MGS.Infra.UI.Controls.TextBox();
            this.label2 = new MGS.Infra.UI.Controls.Label();
            this.dtFromDateSrch = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label4 = new MGS.Infra.UI.Controls.Label();
            this.dtToDateSrch = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label5 = new MGS.Infra.UI.Controls.Label();
            this.label6 = new MGS.Infra.UI.Controls.Label();
            this.cmbDocTypeSrch = new MGS.Infra.UI.Controls.ComboBox();
            this.label8 = new MGS.Infra.UI.Controls.Label();
            this.txtToPriceSrch = new MGS.Infra.UI.Controls.TextBox();
            this.txtFromPriceSrch = new MGS.Infra.UI.Controls.TextBox();
            this.label3 = new MGS.Infra.UI.Controls.Label();
            this.txtDocDescSrch = new MGS.Infra.UI.Controls.TextBox();
            this.label9 = new MGS.Infra.UI.Controls.Label();
            this.label10 = new MGS.Infra.UI.Controls.Label();
            this.label7 = new MGS.Infra.UI.Controls.Label();
            this.btnSearchPayment = new System.Windows.Forms.Button();
            this.finAccCodeMaskSrch = new Dalvonor.Treasury.UI.Controls.FinAccCodeMask();
            ((System.ComponentModel.ISupportInitialize)(this.gridPayment)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocs)).BeginInit();
            this.SuspendLayout();
            // 
            // gridPayment
            // 
            this.gridPayment.AddPermissionName = "";
            this.gridPayment.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridPayment.AlternatingColors = true;
            this.gridPayment.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridPayment.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridPayment.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridPayment.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridPayment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.gridPayment.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا " +
                "جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableD" +
                "ata>";
            this.gridPayment.DeletePermissionName = "";
            gridPayment_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridPayment.DesignTimeLayout = gridPayment_Layout_0;
            this.gridPayment.EditLock = true;
            this.gridPayment.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridPayment.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridPayment.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridPayment.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Opaque;
            this.gridPayment.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridPayment.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridPayment.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridPayment.FrozenColumns = 1;
            this.gridPayment.GroupByBoxVisible = false;
            this.gridPayment.Location = new System.Drawing.Point(12, 64);
            this.gridPayment.Name = "gridPayment";
            this.gridPayment.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridPayment.Relation = null;
            this.gridPayment.RowWithErrorsFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.gridPayment.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridPayment.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridPayment.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridPayment.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridPayment.SelfSecuritySupport = false;
            this.gridPayment.Size = new System.Drawing.Size(1056, 181);
            this.gridPayment.TabIndex = 7;
            this.gridPayment.UpdatePermissionName = "";
            this.gridPayment.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridPayment.FieldChooserClosed += new System.EventHandler(this.gridPayment_FieldChooserClosed);
            this.gridPayment.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridPayment_CellEdited);
            this.gridPayment.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridPayment_EditingCell);
            this.gridPayment.AddingRecord += new System.ComponentModel.CancelEventHandler(this.gridPayment_AddingRecord);
            this.gridPayment.SelectionChanged += new System.EventHandler(this.gridPayment_SelectionChanged);
            this.gridPayment.FilterApplied += new System.EventHandler(this.gridPayment_FilterApplied);
            this.gridPayment.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridPayment_InitCustomEdit);
            this.gridPayment.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridPayment_EndCustomEdit);
            this.gridPayment.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridPayment_KeyDown);
            // 
            // gridEditor
            // 
            this.gridEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEditor.BindingManager = null;
            this.gridEditor.ExtendedNavigator = null;
            this.gridEditor.Location = new System.Drawing.Point(927, 251);
            this.gridEditor.Name = "gridEditor";
            this.gridEditor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridEditor.Size = new System.Drawing.Size(140, 29);
            this.gridEditor.TabIndex = 9;
            // 
            // btnToTheFund
            // 
            this.btnToTheFund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnToTheFund.BackColor = System.Drawing.SystemColors.Control;
            this.btnToTheFund.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnToTheFund.Location = new System.Drawing.Point(547, 251);
            this.btnToTheFund.Name = "btnToTheFund";
            this.btnToTheFund.Size = new System.Drawing.Size(68, 26);
            this.btnToTheFund.TabIndex = 105;
            this.btnToTheFund.Text = "نزد صندوق";
            this.btnToTheFund.UseVisualStyleBackColor = false;
            this.btnToTheFund.Click += new System.EventHandler(this.btnToTheFund_Click);
            // 
            // btnCashFund
            // 
            this.btnCashFund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCashFund.BackColor = System.Drawing.SystemColors.Control;
            this.btnCashFund.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCashFund.Location = new System.Drawing.Point(491, 251);
            this.btnCashFund.Name = "btnCashFund";
            this.btnCashFund.Size = new System.Drawing.Size(50, 26);
            this.btnCashFund.TabIndex = 106;
            this.btnCashFund.Text = "نقدی صندوق";
            this.btnCashFund.UseVisualStyleBackColor = false;
            this.btnCashFund.Click += new System.EventHandler(this.btnCashFund_Click);
            // 
            // btnProcessPass
            // 
            this.btnProcessPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnProcessPass.BackColor = System.Drawing.SystemColors.Control;
            this.btnProcessPass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnProcessPass.Location = new System.Drawing.Point(400, 251);
            this.btnProcessPass.Name = "btnProcessPass";
            this.btnProcessPass.Size = new System.Drawing.Size(85, 26);
            this.btnProcessPass.TabIndex = 107;
            this.btnProcessPass.Text = "در جریان وصول";
            this.btnProcessPass.UseVisualStyleBackColor = false;
            this.btnProcessPass.Click += new System.EventHandler(this.btnProcessPass_Click);
            // 
            // btnFinishPass
            // 
            this.btnFinishPass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFinishPass.BackColor = System.Drawing.SystemColors.Control;
            this.btnFinishPass.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFinishPass.Location = new System.Drawing.Point(309, 251);
            this.btnFinishPass.Name = "btnFinishPass";
            this.btnFinishPass.Size = new System.Drawing.Size(85, 26);
            this.btnFinishPass.TabIndex = 108;
            this.btnFinishPass.Text = "وصولی بانک";
            this.btnFinishPass.UseVisualStyleBackColor = false;
            this.btnFinishPass.Click += new System.EventHandler(this.btn_Click);
            // 
            // btnReturnFund
            // 
            this.btnReturnFund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReturnFund.BackColor = System.Drawing.SystemColors.Control;
            this.btnReturnFund.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturnFund.Location = new System.Drawing.Point(206, 251);
            this.btnReturnFund.Name = "btnReturnFund";
            this.btnReturnFund.Size = new System.Drawing.Size(97, 26);
            this.btnReturnFund.TabIndex = 109;
            this.btnReturnFund.Text = "برگشت از صندوق";
            this.btnReturnFund.UseVisualStyleBackColor = false;
            this.btnReturnFund.Click += new System.EventHandler(this.btnReturnFund_Click);
            // 
            // btnReturnBank
            // 
            this.btnReturnBank.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReturnBank.BackColor = System.Drawing.SystemColors.Control;
            this.btnReturnBank.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturnBank.Location = new System.Drawing.Point(112, 251);
            this.btnReturnBank.Name = "btnReturnBank";
            this.btnReturnBank.Size = new System.Drawing.Size(88, 26);
            this.btnReturnBank.TabIndex = 110;
            this.btnReturnBank.Text = "برگشت از بانک";
            this.btnReturnBank.UseVisualStyleBackColor = false;
            this.btnReturnBank.Click += new System.EventHandler(this.btnReturnBank_Click);
            // 
            // btnReturnCustomer
            // 
            this.btnReturnCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReturnCustomer.BackColor = System.Drawing.SystemColors.Control;
            this.btnReturnCustomer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnReturnCustomer.Location = new System.Drawing.Point(12, 251);
            this.btnReturnCustomer.Name = "btnReturnCustomer";
            this.btnReturnCustomer.Size = new System.Drawing.Size(94, 26);
            this.btnReturnCustomer.TabIndex = 111;
            this.btnReturnCustomer.Text = "عودت به مشتری";
            this.btnReturnCustomer.UseVisualStyleBackColor = false;
            this.btnReturnCustomer.Click += new System.EventHandler(this.btnReturnCustomer_Click);
            // 
            // btnChopReceive
            // 
            this.btnChopReceive.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChopReceive.BackColor = System.Drawing.SystemColors.Control;
            this.btnChopReceive.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnChopReceive.ImageKey = "(none)";
            this.btnChopReceive.Location = new System.Drawing.Point(766, 254);
            this.btnChopReceive.Name = "btnChopReceive";
            this.btnChopReceive.Size = new System.Drawing.Size(135, 26);
            this.btnChopReceive.TabIndex = 112;
            this.btnChopReceive.Text = "چاپ فرم دریافت";
            this.btnChopReceive.UseVisualStyleBackColor = false;
            this.btnChopReceive.Click += new System.EventHandler(this.btnChopReceive_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.DataMember = "";
            this.label1.DefaultValue = "";
            this.label1.FarsiName = "";
            this.label1.Location = new System.Drawing.Point(1024, 25);
            this.label1.Name = "label1";
            this.label1.Resetable = false;
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 114;
            this.label1.Text = "صندوق :";
            // 
            // cmbFund
            // 
            this.cmbFund.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFund.Criteria = null;
            this.cmbFund.DataMember = "";
            this.cmbFund.DefaultValue = resources.GetObject("cmbFund.DefaultValue");
            this.cmbFund.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFund.FarsiName = "";
            this.cmbFund.FormattingEnabled = true;
            this.cmbFund.Language = MGS.Infra.UI.KeyboardLanguages.Persian;
            this.cmbFund.Location = new System.Drawing.Point(878, 22);
            this.cmbFund.Name = "cmbFund";
            this.cmbFund.NullDisplayText = "--انتخاب از ليست--";
            this.cmbFund.Required = false;
            this.cmbFund.Resetable = false;
            this.cmbFund.Service = null;
            this.cmbFund.ShowNull = false;
            this.cmbFund.Size = new System.Drawing.Size(140, 21);
            this.cmbFund.TabIndex = 113;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.txtDocType);
            this.groupBox1.Controls.Add(this.txtTreasuryPaymentId);
            this.groupBox1.Controls.Add(this.txtFinPeriodId);
            this.groupBox1.Controls.Add(this.dtTransactionDate);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtTransactionNo);
            this.groupBox1.Controls.Add(this.txtTransactionTitle);
            this.groupBox1.Controls.Add(this.gridDocs);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(12, 286);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1064, 230);
            this.groupBox1.TabIndex = 116;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "لیست اسناد";
            // 
            // txtDocType
            // 
            this.txtDocType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocType.BackColor = System.Drawing.SystemColors.Control;
            this.txtDocType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocType.DataFormat = null;
            this.txtDocType.DataMember = "";
            this.txtDocType.DefaultValue = "";
            this.txtDocType.Enabled = false;
            this.txtDocType.FarsiName = "شماره سند";
            this.txtDocType.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtDocType.ForeColor = System.Drawing.Color.Black;
            this.txtDocType.Location = new System.Drawing.Point(36, 15);
            this.txtDocType.Name = "txtDocType";
            this.txtDocType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDocType.Size = new System.Drawing.Size(10, 21);
            this.txtDocType.TabIndex = 131;
            this.txtDocType.Visible = false;
            // 
            // txtTreasuryPaymentId
            // 
            this.txtTreasuryPaymentId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTreasuryPaymentId.BackColor = System.Drawing.SystemColors.Control;
            this.txtTreasuryPaymentId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTreasuryPaymentId.DataFormat = null;
            this.txtTreasuryPaymentId.DataMember = "";
            this.txtTreasuryPaymentId.DefaultValue = "";
            this.txtTreasuryPaymentId.Enabled = false;
            this.txtTreasuryPaymentId.FarsiName = "شماره سند";
            this.txtTreasuryPaymentId.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtTreasuryPaymentId.ForeColor = System.Drawing.Color.Black;
            this.txtTreasuryPaymentId.Location = new System.Drawing.Point(20, 15);
            this.txtTreasuryPaymentId.Name = "txtTreasuryPaymentId";
            this.txtTreasuryPaymentId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTreasuryPaymentId.Size = new System.Drawing.Size(10, 21);
            this.txtTreasuryPaymentId.TabIndex = 130;
            this.txtTreasuryPaymentId.Visible = false;
            // 
            // txtFinPeriodId
            // 
            this.txtFinPeriodId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFinPeriodId.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinPeriodId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinPeriodId.DataFormat = null;
            this.txtFinPeriodId.DataMember = "";
            this.txtFinPeriodId.DefaultValue = "";
            this.txtFinPeriodId.Enabled = false;
            this.txtFinPeriodId.FarsiName = "شماره سند";
            this.txtFinPeriodId.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtFinPeriodId.ForeColor = System.Drawing.Color.Black;
            this.txtFinPeriodId.Location = new System.Drawing.Point(6, 15);
            this.txtFinPeriodId.Name = "txtFinPeriodId";
            this.txtFinPeriodId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinPeriodId.Size = new System.Drawing.Size(12, 21);
            this.txtFinPeriodId.TabIndex = 129;
            this.txtFinPeriodId.Visible = false;
            // 
            // dtTransactionDate
            // 
            this.dtTransactionDate.AllowPromptAsInput = true;
            this.dtTransactionDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtTransactionDate.AsciiOnly = false;
            this.dtTransactionDate.BackColor = System.Drawing.SystemColors.Control;
            this.dtTransactionDate.BeepOnError = false;
            this.dtTransactionDate.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransactionDate.DataMember = "";
            this.dtTransactionDate.FarsiName = "تاريخ سند";
            this.dtTransactionDate.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.dtTransactionDate.ForeColor = System.Drawing.Color.Black;
            this.dtTransactionDate.HidePromptOnLeave = false;
            this.dtTransactionDate.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtTransactionDate.Location = new System.Drawing.Point(132, 15);
            this.dtTransactionDate.Mask = "1000/00/00";
            this.dtTransactionDate.Name = "dtTransactionDate";
            this.dtTransactionDate.PromptChar = '_';
            this.dtTransactionDate.RejectInputOnFirstFailure = false;
            this.dtTransactionDate.Required = false;
            this.dtTransactionDate.Resetable = false;
            this.dtTransactionDate.ResetOnPrompt = true;
            this.dtTransactionDate.ResetOnSpace = true;
            this.dtTransactionDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtTransactionDate.Size = new System.Drawing.Size(125, 21);
            this.dtTransactionDate.SkipLiterals = true;
            this.dtTransactionDate.SolarValue = false;
            this.dtTransactionDate.TabIndex = 128;
            this.dtTransactionDate.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransactionDate.TimeControlEnable = false;
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.DataMember = "";
            this.label12.DefaultValue = "";
            this.label12.FarsiName = "";
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(254, 17);
            this.label12.Name = "label12";
            this.label12.Resetable = false;
            this.label12.Size = new System.Drawing.Size(62, 20);
            this.label12.TabIndex = 127;
            this.label12.Text = "تاريخ سند :";
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.DataMember = "";
            this.label11.DefaultValue = "";
            this.label11.FarsiName = "";
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(936, 16);
            this.label11.Name = "label11";
            this.label11.Resetable = false;
            this.label11.Size = new System.Drawing.Size(101, 20);
            this.label11.TabIndex = 123;
            this.label11.Text = "شماره سند مالی :";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.DataMember = "";
            this.label13.DefaultValue = "";
            this.label13.FarsiName = "";
            this.label13.ForeColor = System.Drawing.Color.Blue;
            this.label13.Location = new System.Drawing.Point(747, 16);
            this.label13.Name = "label13";
            this.label13.Resetable = false;
            this.label13.Size = new System.Drawing.Size(67, 20);
            this.label13.TabIndex = 125;
            this.label13.Text = "عنوان سند :";
            // 
            // txtTransactionNo
            // 
            this.txtTransactionNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionNo.DataFormat = null;
            this.txtTransactionNo.DataMember = "";
            this.txtTransactionNo.DefaultValue = "";
            this.txtTransactionNo.Enabled = false;
            this.txtTransactionNo.FarsiName = "شماره سند";
            this.txtTransactionNo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtTransactionNo.ForeColor = System.Drawing.Color.Black;
            this.txtTransactionNo.Location = new System.Drawing.Point(818, 15);
            this.txtTransactionNo.Name = "txtTransactionNo";
            this.txtTransactionNo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionNo.Size = new System.Drawing.Size(100, 21);
            this.txtTransactionNo.TabIndex = 124;
            // 
            // txtTransactionTitle
            // 
            this.txtTransactionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionTitle.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionTitle.DataFormat = null;
            this.txtTransactionTitle.DataMember = "";
            this.txtTransactionTitle.DefaultValue = "";
            this.txtTransactionTitle.FarsiName = "عنوان سند";
            this.txtTransactionTitle.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtTransactionTitle.ForeColor = System.Drawing.Color.Black;
            this.txtTransactionTitle.Location = new System.Drawing.Point(323, 16);
            this.txtTransactionTitle.Name = "txtTransactionTitle";
            this.txtTransactionTitle.Resetable = true;
            this.txtTransactionTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionTitle.Size = new System.Drawing.Size(418, 21);
            this.txtTransactionTitle.TabIndex = 126;
            // 
            // gridDocs
            // 
            this.gridDocs.AddPermissionName = "";
            this.gridDocs.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridDocs.AlternatingColors = true;
            this.gridDocs.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridDocs.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridDocs.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridDocs.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridDocs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDocs.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا " +
                "جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableD" +
                "ata>";
            this.gridDocs.DeletePermissionName = "";
            gridDocs_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridDocs.DesignTimeLayout = gridDocs_Layout_0;
            this.gridDocs.EditLock = true;
            this.gridDocs.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.gridDocs.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridDocs.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridDocs.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.Opaque;
            this.gridDocs.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridDocs.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridDocs.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridDocs.FrozenColumns = 1;
            this.gridDocs.GroupByBoxVisible = false;
            this.gridDocs.Location = new System.Drawing.Point(4, 43);
            this.gridDocs.Name = "gridDocs";
            this.gridDocs.NewRowFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.gridDocs.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridDocs.Relation = null;
            this.gridDocs.RowFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.gridDocs.RowWithErrorsFormatStyle.ForeColor = System.Drawing.Color.Black;
            this.gridDocs.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridDocs.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridDocs.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.ForwardDiagonal;
            this.gridDocs.SelfSecuritySupport = false;
            this.gridDocs.Size = new System.Drawing.Size(1056, 183);
            this.gridDocs.TabIndex = 122;
            this.gridDocs.UpdatePermissionName = "";
            this.gridDocs.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocs.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridDocs_CellEdited);
            this.gridDocs.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridDocs_EditingCell);
            this.gridDocs.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridDocs_InitCustomEdit);
            this.gridDocs.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridDocs_EndCustomEdit);
            this.gridDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridDocs_KeyDown);
            // 
            // ultraNavigator
            // 
            this.ultraNavigator.AddPermissionName = "SHTAS_GL_TRANS_NEW";
            this.ultraNavigator.AllowAdd = true;
            this.ultraNavigator.AllowDelete = true;
            this.ultraNavigator.AllowEdit = true;
            this.ultraNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNavigator.BackColor = System.Drawing.SystemColors.Control;
            this.ultraNavigator.BindingManager = null;
            this.ultraNavigator.DeletePermissionName = "SHTAS_GL_TRANS_DELETE";
            this.ultraNavigator.ExtendedNavigator = null;
            this.ultraNavigator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ultraNavigator.Location = new System.Drawing.Point(634, 518);
            this.ultraNavigator.Name = "ultraNavigator";
            this.ultraNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraNavigator.SelfSecuritySupport = true;
            this.ultraNavigator.ShowEditor = true;
            this.ultraNavigator.ShowNavigation = true;
            this.ultraNavigator.Size = new System.Drawing.Size(438, 29);
            this.ultraNavigator.TabIndex = 117;
            this.ultraNavigator.UpdatePermissionName = "SHTAS_GL_TRANS_EDIT";
            // 
            // txtFromDocNoSrch
            // 
            this.txtFromDocNoSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFromDocNoSrch.BackColor = System.Drawing.SystemColors.Control;
            this.txtFromDocNoSrch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFromDocNoSrch.DataFormat = null;
            this.txtFromDocNoSrch.DataMember = "";
            this.txtFromDocNoSrch.DefaultValue = "";
            this.txtFromDocNoSrch.FarsiName = "عنوان سند";
            this.txtFromDocNoSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtFromDocNoSrch.ForeColor = System.Drawing.Color.Red;
            this.txtFromDocNoSrch.Location = new System.Drawing.Point(680, 5);
            this.txtFromDocNoSrch.Name = "txtFromDocNoSrch";
            this.txtFromDocNoSrch.Resetable = true;
            this.txtFromDocNoSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFromDocNoSrch.Size = new System.Drawing.Size(80, 21);
            this.txtFromDocNoSrch.TabIndex = 131;
            // 
            // txtToDocNoSrch
            // 
            this.txtToDocNoSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtToDocNoSrch.BackColor = System.Drawing.SystemColors.Control;
            this.txtToDocNoSrch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtToDocNoSrch.DataFormat = null;
            this.txtToDocNoSrch.DataMember = "";
            this.txtToDocNoSrch.DefaultValue = "";
            this.txtToDocNoSrch.FarsiName = "عنوان سند";
            this.txtToDocNoSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtToDocNoSrch.ForeColor = System.Drawing.Color.Red;
            this.txtToDocNoSrch.Location = new System.Drawing.Point(680, 32);
            this.txtToDocNoSrch.Name = "txtToDocNoSrch";
            this.txtToDocNoSrch.Resetable = true;
            this.txtToDocNoSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtToDocNoSrch.Size = new System.Drawing.Size(80, 21);
            this.txtToDocNoSrch.TabIndex = 132;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.DataMember = "";
            this.label2.DefaultValue = "";
            this.label2.FarsiName = "";
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(766, 8);
            this.label2.Name = "label2";
            this.label2.Resetable = false;
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 133;
            this.label2.Text = " شماره سند :";
            // 
            // dtFromDateSrch
            // 
            this.dtFromDateSrch.AllowPromptAsInput = true;
            this.dtFromDateSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtFromDateSrch.AsciiOnly = false;
            this.dtFromDateSrch.BackColor = System.Drawing.SystemColors.Control;
            this.dtFromDateSrch.BeepOnError = false;
            this.dtFromDateSrch.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtFromDateSrch.DataMember = "";
            this.dtFromDateSrch.FarsiName = "تاريخ سند";
            this.dtFromDateSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.dtFromDateSrch.ForeColor = System.Drawing.Color.Red;
            this.dtFromDateSrch.HidePromptOnLeave = false;
            this.dtFromDateSrch.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtFromDateSrch.Location = new System.Drawing.Point(513, 5);
            this.dtFromDateSrch.Mask = "1000/00/00";
            this.dtFromDateSrch.Name = "dtFromDateSrch";
            this.dtFromDateSrch.PromptChar = '_';
            this.dtFromDateSrch.RejectInputOnFirstFailure = false;
            this.dtFromDateSrch.Required = false;
            this.dtFromDateSrch.Resetable = false;
            this.dtFromDateSrch.ResetOnPrompt = true;
            this.dtFromDateSrch.ResetOnSpace = true;
            this.dtFromDateSrch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtFromDateSrch.Size = new System.Drawing.Size(85, 21);
            this.dtFromDateSrch.SkipLiterals = true;
            this.dtFromDateSrch.SolarValue = false;
            this.dtFromDateSrch.TabIndex = 132;
            this.dtFromDateSrch.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtFromDateSrch.TimeControlEnable = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.DataMember = "";
            this.label4.DefaultValue = "";
            this.label4.FarsiName = "";
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(604, 8);
            this.label4.Name = "label4";
            this.label4.Resetable = false;
            this.label4.Size = new System.Drawing.Size(59, 13);
            this.label4.TabIndex = 131;
            this.label4.Text = "تاريخ سند :";
            // 
            // dtToDateSrch
            // 
            this.dtToDateSrch.AllowPromptAsInput = true;
            this.dtToDateSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtToDateSrch.AsciiOnly = false;
            this.dtToDateSrch.BackColor = System.Drawing.SystemColors.Control;
            this.dtToDateSrch.BeepOnError = false;
            this.dtToDateSrch.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtToDateSrch.DataMember = "";
            this.dtToDateSrch.FarsiName = "تاريخ سند";
            this.dtToDateSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.dtToDateSrch.ForeColor = System.Drawing.Color.Red;
            this.dtToDateSrch.HidePromptOnLeave = false;
            this.dtToDateSrch.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtToDateSrch.Location = new System.Drawing.Point(513, 32);
            this.dtToDateSrch.Mask = "1000/00/00";
            this.dtToDateSrch.Name = "dtToDateSrch";
            this.dtToDateSrch.PromptChar = '_';
            this.dtToDateSrch.RejectInputOnFirstFailure = false;
            this.dtToDateSrch.Required = false;
            this.dtToDateSrch.Resetable = false;
            this.dtToDateSrch.ResetOnPrompt = true;
            this.dtToDateSrch.ResetOnSpace = true;
            this.dtToDateSrch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtToDateSrch.Size = new System.Drawing.Size(85, 21);
            this.dtToDateSrch.SkipLiterals = true;
            this.dtToDateSrch.SolarValue = false;
            this.dtToDateSrch.TabIndex = 136;
            this.dtToDateSrch.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtToDateSrch.TimeControlEnable = false;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.DataMember = "";
            this.label5.DefaultValue = "";
            this.label5.FarsiName = "";
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(604, 36);
            this.label5.Name = "label5";
            this.label5.Resetable = false;
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 135;
            this.label5.Text = "لغایت :";
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.AutoSize = true;
            this.label6.DataMember = "";
            this.label6.DefaultValue = "";
            this.label6.FarsiName = "";
            this.label6.Location = new System.Drawing.Point(291, 8);
            this.label6.Name = "label6";
            this.label6.Resetable = false;
            this.label6.Size = new System.Drawing.Size(53, 13);
            this.label6.TabIndex = 138;
            this.label6.Text = "نوع سند :";
            // 
            // cmbDocTypeSrch
            // 
            this.cmbDocTypeSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDocTypeSrch.Criteria = null;
            this.cmbDocTypeSrch.DataMember = "";
            this.cmbDocTypeSrch.DefaultValue = resources.GetObject("cmbDocTypeSrch.DefaultValue");
            this.cmbDocTypeSrch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDocTypeSrch.FarsiName = "";
            this.cmbDocTypeSrch.FormattingEnabled = true;
            this.cmbDocTypeSrch.Language = MGS.Infra.UI.KeyboardLanguages.Persian;
            this.cmbDocTypeSrch.Location = new System.Drawing.Point(176, 5);
            this.cmbDocTypeSrch.Name = "cmbDocTypeSrch";
            this.cmbDocTypeSrch.NullDisplayText = "--انتخاب از ليست--";
            this.cmbDocTypeSrch.Required = false;
            this.cmbDocTypeSrch.Resetable = false;
            this.cmbDocTypeSrch.Service = null;
            this.cmbDocTypeSrch.ShowNull = true;
            this.cmbDocTypeSrch.Size = new System.Drawing.Size(109, 21);
            this.cmbDocTypeSrch.TabIndex = 137;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.DataMember = "";
            this.label8.DefaultValue = "";
            this.label8.FarsiName = "";
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(464, 8);
            this.label8.Name = "label8";
            this.label8.Resetable = false;
            this.label8.Size = new System.Drawing.Size(37, 13);
            this.label8.TabIndex = 141;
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
            this.txtToPriceSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtToPriceSrch.ForeColor = System.Drawing.Color.Red;
            this.txtToPriceSrch.Location = new System.Drawing.Point(361, 32);
            this.txtToPriceSrch.Name = "txtToPriceSrch";
            this.txtToPriceSrch.Resetable = true;
            this.txtToPriceSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtToPriceSrch.Size = new System.Drawing.Size(97, 21);
            this.txtToPriceSrch.TabIndex = 140;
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
            this.txtFromPriceSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtFromPriceSrch.ForeColor = System.Drawing.Color.Red;
            this.txtFromPriceSrch.Location = new System.Drawing.Point(361, 5);
            this.txtFromPriceSrch.Name = "txtFromPriceSrch";
            this.txtFromPriceSrch.Resetable = true;
            this.txtFromPriceSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFromPriceSrch.Size = new System.Drawing.Size(97, 21);
            this.txtFromPriceSrch.TabIndex = 139;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.DataMember = "";
            this.label3.DefaultValue = "";
            this.label3.FarsiName = "";
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(770, 36);
            this.label3.Name = "label3";
            this.label3.Resetable = false;
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 142;
            this.label3.Text = "لغایت :";
            // 
            // txtDocDescSrch
            // 
            this.txtDocDescSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDocDescSrch.BackColor = System.Drawing.SystemColors.Control;
            this.txtDocDescSrch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDocDescSrch.DataFormat = null;
            this.txtDocDescSrch.DataMember = "";
            this.txtDocDescSrch.DefaultValue = "";
            this.txtDocDescSrch.FarsiName = "عنوان سند";
            this.txtDocDescSrch.FocusStyle = MGS.Infra.UI.ControlFocusStyle.WholeField;
            this.txtDocDescSrch.ForeColor = System.Drawing.Color.Red;
            this.txtDocDescSrch.Location = new System.Drawing.Point(12, 5);
            this.txtDocDescSrch.Name = "txtDocDescSrch";
            this.txtDocDescSrch.Resetable = true;
            this.txtDocDescSrch.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDocDescSrch.Size = new System.Drawing.Size(91, 21);
            this.txtDocDescSrch.TabIndex = 144;
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.DataMember = "";
            this.label9.DefaultValue = "";
            this.label9.FarsiName = "";
            this.label9.Location = new System.Drawing.Point(109, 8);
            this.label9.Name = "label9";
            this.label9.Resetable = false;
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 145;
            this.label9.Text = "شرح سند :";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.DataMember = "";
            this.label10.DefaultValue = "";
            this.label10.FarsiName = "";
            this.label10.Location = new System.Drawing.Point(291, 36);
            this.label10.Name = "label10";
            this.label10.Resetable = false;
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 147;
            this.label10.Text = "طرف حساب :";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.DataMember = "";
            this.label7.DefaultValue = "";
            this.label7.FarsiName = "";
            this.label7.ForeColor = System.Drawing.Color.Red;
            this.label7.Location = new System.Drawing.Point(464, 36);
            this.label7.Name = "label7";
            this.label7.Resetable = false;
            this.label7.Size = new System.Drawing.Size(39, 13);
            this.label7.TabIndex = 148;
            this.label7.Text = "لغایت :";
            // 
            // btnSearchPayment
            // 
            this.btnSearchPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearchPayment.BackColor = System.Drawing.SystemColors.Control;
            this.btnSearchPayment.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchPayment.ImageKey = "(none)";
            this.btnSearchPayment.Location = new System.Drawing.Point(11, 32);
            this.btnSearchPayment.Name = "btnSearchPayment";
            this.btnSearchPayment.Size = new System.Drawing.Size(92, 26);
            this.btnSearchPayment.TabIndex = 149;
            this.btnSearchPayment.Text = "جستجو";
            this.btnSearchPayment.UseVisualStyleBackColor = false;
            this.btnSearchPayment.Click += new System.EventHandler(this.btnSearchPayment_Click);
            // 
            // finAccCodeMaskSrch
            // 
            this.finAccCodeMaskSrch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodeMaskSrch.AutoTrim = true;
            finAccCodeInfo1.CompleteCode = "";
            finAccCodeInfo1.FinAccDataRow = null;
            finAccCodeInfo1.FinID = ((long)(-1));
            this.finAccCodeMaskSrch.FinAccItem = finAccCodeInfo1;
            this.finAccCodeMaskSrch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodeMaskSrch.HasLastLevelSearchOption = true;
            this.finAccCodeMaskSrch.Location = new System.Drawing.Point(112, 32);
            this.finAccCodeMaskSrch.MaskType = Dalvonor.Treasury.UI.Controls.FinAccMaskType.Last;
            this.finAccCodeMaskSrch.Name = "finAccCodeMaskSrch";
            this.finAccCodeMaskSrch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.finAccCodeMaskSrch.Size = new System.Drawing.Size(173, 21);
            this.finAccCodeMaskSrch.TabIndex = 150;
            this.finAccCodeMaskSrch.TextWithMask = "";
            this.finAccCodeMaskSrch.TextWithOutMask = "";
            // 
            // frmReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 553);
            this.Controls.Add(this.finAccCodeMaskSrch);
            this.Controls.Add(this.btnSearchPayment);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtDocDescSrch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtToPriceSrch);
            this.Controls.Add(this.txtFromPriceSrch);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbDocTypeSrch);
            this.Controls.Add(this.dtToDateSrch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dtFromDateSrch);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtToDocNoSrch);
            this.Controls.Add(this.txtFromDocNoSrch);
            this.Controls.Add(this.ultraNavigator);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbFund);
            this.Controls.Add(this.btnChopReceive);
            this.Controls.Add(this.btnReturnCustomer);
            this.Controls.Add(this.btnReturnBank);
            this.Controls.Add(this.btnReturnFund);
            this.Controls.Add(this.btnFinishPass);
            this.Controls.Add(this.btnProcessPass);
            this.Controls.Add(this.btnCashFund);
            this.Controls.Add(this.btnToTheFund);
            this.Controls.Add(this.gridEditor);
            this.Controls.Add(this.gridPayment);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "frmReceive";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "فرم دریافت";
            ((System.ComponentModel.ISupportInitialize)(this.gridPayment)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDocs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
