namespace Dalvonor.Treasury.UI
{
    partial class FinAccCode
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinAccCode));
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.uiTab = new Janus.Windows.UI.Tab.UITab();
            this.uiTabPageFinAcc = new Janus.Windows.UI.Tab.UITabPage();
            this.statusChangerMGS = new MGS.Infra.UI.Controls.StatusChanger();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSeachFinAccCode = new System.Windows.Forms.Button();
            this.cmbFinAccParentCode = new MGS.Infra.UI.Controls.ComboBox();
            this.txtMinorCode = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
            this.label10 = new MGS.Infra.UI.Controls.Label();
            this.txtFinAccCode = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
            this.btnFinAccCats = new System.Windows.Forms.Button();
            this.txtShowStatus = new MGS.Infra.UI.Controls.TextBox();
            this.btnShowStatus = new System.Windows.Forms.Button();
            this.lblParentDesc = new MGS.Infra.UI.Controls.Label();
            this.ultraNavigator = new MGS.Infra.UI.Controls.UltraNavigator();
            this.txtFinAccCreditLimit = new MGS.Infra.UI.Controls.TextBox();
            this.txtFinAccDebitLimit = new MGS.Infra.UI.Controls.TextBox();
            this.txtFinAccMaxValRow = new MGS.Infra.UI.Controls.TextBox();
            this.txtFinAccMinValRow = new MGS.Infra.UI.Controls.TextBox();
            this.cmbFinAccEssence = new MGS.Infra.UI.Controls.ComboBox();
            this.txtFinAccEnglishName = new MGS.Infra.UI.Controls.TextBox();
            this.txtFinAccPersianName = new MGS.Infra.UI.Controls.TextBox();
            this.groupHaveItems = new MGS.Infra.UI.Controls.GroupBox();
            this.chkFinAccHaveCenter = new MGS.Infra.UI.Controls.CheckBox();
            this.cmbDefaultCurrency = new MGS.Infra.UI.Controls.ComboBox();
            this.chkFinAccHaveCurrency = new MGS.Infra.UI.Controls.CheckBox();
            this.chkFinAccHaveTime = new MGS.Infra.UI.Controls.CheckBox();
            this.chkFinAccHaveQty = new MGS.Infra.UI.Controls.CheckBox();
            this.chkFinAccHaveDocument = new MGS.Infra.UI.Controls.CheckBox();
            this.label8 = new MGS.Infra.UI.Controls.Label();
            this.label7 = new MGS.Infra.UI.Controls.Label();
            this.label6 = new MGS.Infra.UI.Controls.Label();
            this.label5 = new MGS.Infra.UI.Controls.Label();
            this.label4 = new MGS.Infra.UI.Controls.Label();
            this.label3 = new MGS.Infra.UI.Controls.Label();
            this.label2 = new MGS.Infra.UI.Controls.Label();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.groupTreeView = new System.Windows.Forms.GroupBox();
            this.finAccCodesTree = new FinAccCodesTree();
            this.uiTabPageFinAccIndept = new Janus.Windows.UI.Tab.UITabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.finAccCodesIndependList = new Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList();
            this.finAccInDependCodesList = new Dalvonor.Treasury.UI.Controls.FinAccCodesList();
            this.imagePics = new System.Windows.Forms.ImageList(this.components);
            this.btnExit = new System.Windows.Forms.Button();
            this.cntxMenuPrintType = new System.Windows.Forms.ContextMenu();
            this.timerfetchData = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab)).BeginInit();
            this.uiTab.SuspendLayout();
            this.uiTabPageFinAcc.SuspendLayout();
            this.groupHaveItems.SuspendLayout();
            this.groupTreeView.SuspendLayout();
            this.uiTabPageFinAccIndept.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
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
            // uiTab
            // 
            this.uiTab.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTab.Controls.Add(this.uiTabPageFinAcc);
            this.uiTab.Controls.Add(this.uiTabPageFinAccIndept);
            this.uiTab.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.uiTab.ImageList = this.imagePics;
            this.uiTab.Location = new System.Drawing.Point(0, 0);
            this.uiTab.Name = "uiTab";
            this.uiTab.SelectedIndex = 0;
            this.uiTab.Size = new System.Drawing.Size(669, 404);
            this.uiTab.TabIndex = 62;
            this.uiTab.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPageFinAcc,
            this.uiTabPageFinAccIndept});
            this.uiTab.TabStripFormatStyle.BackColor = System.Drawing.Color.Silver;
            this.uiTab.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.WhiteSmoke;
            this.uiTab.TabStripFormatStyle.BackgroundGradientMode = (Janus.Windows.UI.BackgroundGradientMode)3;
            this.uiTab.VisualStyle = (Janus.Windows.UI.Tab.TabVisualStyle)1;
            this.uiTab.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.uiTab_SelectedTabChanged);
            // 
            // uiTabPageFinAcc
            // 
            this.uiTabPageFinAcc.Controls.Add(this.statusChangerMGS);
            this.uiTabPageFinAcc.Controls.Add(this.btnPrint);
            this.uiTabPageFinAcc.Controls.Add(this.btnSeachFinAccCode);
            this.uiTabPageFinAcc.Controls.Add(this.cmbFinAccParentCode);
            this.uiTabPageFinAcc.Controls.Add(this.txtMinorCode);
            this.uiTabPageFinAcc.Controls.Add(this.label10);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccCode);
            this.uiTabPageFinAcc.Controls.Add(this.btnFinAccCats);
            this.uiTabPageFinAcc.Controls.Add(this.txtShowStatus);
            this.uiTabPageFinAcc.Controls.Add(this.btnShowStatus);
            this.uiTabPageFinAcc.Controls.Add(this.lblParentDesc);
            this.uiTabPageFinAcc.Controls.Add(this.ultraNavigator);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccCreditLimit);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccDebitLimit);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccMaxValRow);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccMinValRow);
            this.uiTabPageFinAcc.Controls.Add(this.cmbFinAccEssence);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccEnglishName);
            this.uiTabPageFinAcc.Controls.Add(this.txtFinAccPersianName);
            this.uiTabPageFinAcc.Controls.Add(this.groupHaveItems);
            this.uiTabPageFinAcc.Controls.Add(this.label8);
            this.uiTabPageFinAcc.Controls.Add(this.label7);
            this.uiTabPageFinAcc.Controls.Add(this.label6);
            this.uiTabPageFinAcc.Controls.Add(this.label5);
            this.uiTabPageFinAcc.Controls.Add(this.label4);
            this.uiTabPageFinAcc.Controls.Add(this.label3);
            this.uiTabPageFinAcc.Controls.Add(this.label2);
            this.uiTabPageFinAcc.Controls.Add(this.label1);
            this.uiTabPageFinAcc.Controls.Add(this.groupTreeView);
            this.uiTabPageFinAcc.Location = new System.Drawing.Point(1, 22);
            this.uiTabPageFinAcc.Name = "uiTabPageFinAcc";
            this.uiTabPageFinAcc.Size = new System.Drawing.Size(667, 381);
            this.uiTabPageFinAcc.TabIndex = 1;
            this.uiTabPageFinAcc.Text = "کليه سرفصل ";
            // 
            // statusChangerMGS
            // 
            this.statusChangerMGS.Criteria = null;
            this.statusChangerMGS.DataMember = "";
            this.statusChangerMGS.DefaultValue = "False";
            this.statusChangerMGS.DisplayMember = "";
            this.statusChangerMGS.DisplayMode = MGS.Infra.UI.Controls.StatusChanger.DisplayType.ComboBox;
            this.statusChangerMGS.FarsiName = "";
            this.statusChangerMGS.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.statusChangerMGS.Language = MGS.Infra.UI.KeyboardLanguages.English;
            this.statusChangerMGS.Location = new System.Drawing.Point(7, 289);
            this.statusChangerMGS.Name = "statusChangerMGS";
            this.statusChangerMGS.NullDisplayText = "--نامشخص--";
            this.statusChangerMGS.Required = false;
            this.statusChangerMGS.Resetable = true;
            this.statusChangerMGS.SelectedValue = "False";
            this.statusChangerMGS.Service = null;
            this.statusChangerMGS.ShowNull = false;
            this.statusChangerMGS.Size = new System.Drawing.Size(67, 20);
            this.statusChangerMGS.TabIndex = 107;
            this.statusChangerMGS.ValueMember = "";
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.btnPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrint.Location = new System.Drawing.Point(77, 346);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 26);
            this.btnPrint.TabIndex = 104;
            this.btnPrint.Text = "چاپ";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSeachFinAccCode
            // 
            this.btnSeachFinAccCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSeachFinAccCode.BackColor = System.Drawing.SystemColors.Control;
            this.btnSeachFinAccCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSeachFinAccCode.Location = new System.Drawing.Point(154, 346);
            this.btnSeachFinAccCode.Name = "btnSeachFinAccCode";
            this.btnSeachFinAccCode.Size = new System.Drawing.Size(75, 26);
            this.btnSeachFinAccCode.TabIndex = 101;
            this.btnSeachFinAccCode.Text = "جستجو...";
            this.btnSeachFinAccCode.UseVisualStyleBackColor = false;
            this.btnSeachFinAccCode.Click += new System.EventHandler(this.btnSeachFinAccCode_Click);
            // 
            // cmbFinAccParentCode
            // 
            this.cmbFinAccParentCode.Criteria = null;
            this.cmbFinAccParentCode.DataMember = "";
            this.cmbFinAccParentCode.DefaultValue = resources.GetObject("cmbFinAccParentCode.DefaultValue");
            this.cmbFinAccParentCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinAccParentCode.FarsiName = "ارز پيش فرض";
            this.cmbFinAccParentCode.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbFinAccParentCode.Location = new System.Drawing.Point(8, 4);
            this.cmbFinAccParentCode.Name = "cmbFinAccParentCode";
            this.cmbFinAccParentCode.NullDisplayText = "--شاخه اصلي--";
            this.cmbFinAccParentCode.Required = false;
            this.cmbFinAccParentCode.Resetable = true;
            this.cmbFinAccParentCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cmbFinAccParentCode.Service = null;
            this.cmbFinAccParentCode.ShowNull = true;
            this.cmbFinAccParentCode.Size = new System.Drawing.Size(208, 21);
            this.cmbFinAccParentCode.TabIndex = 97;
            this.cmbFinAccParentCode.SelectedIndexChanged += new System.EventHandler(this.cmbFinAccParentCode_SelectedIndexChanged);
            // 
            // txtMinorCode
            // 
            this.txtMinorCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtMinorCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtMinorCode.BorderStyle = (Janus.Windows.GridEX.BorderStyle)1;
            this.txtMinorCode.DataMember = "FinAccMinorCode";
            this.txtMinorCode.DefaultValue = "";
            this.txtMinorCode.FarsiName = "کد فرعي";
            this.txtMinorCode.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtMinorCode.Language = MGS.Infra.UI.KeyboardLanguages.English;
            this.txtMinorCode.Location = new System.Drawing.Point(221, 228);
            this.txtMinorCode.Name = "txtMinorCode";
            this.txtMinorCode.Resetable = true;
            this.txtMinorCode.Size = new System.Drawing.Size(111, 21);
            this.txtMinorCode.TabIndex = 9;
            this.txtMinorCode.TextAlignment = (Janus.Windows.GridEX.TextAlignment)1;
            // 
            // label10
            // 
            this.label10.DataMember = "";
            this.label10.DefaultValue = "";
            this.label10.FarsiName = "";
            this.label10.Location = new System.Drawing.Point(352, 228);
            this.label10.Name = "label10";
            this.label10.Resetable = false;
            this.label10.Size = new System.Drawing.Size(64, 20);
            this.label10.TabIndex = 93;
            this.label10.Text = "کد فرعي :";
            // 
            // txtFinAccCode
            // 
            this.txtFinAccCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtFinAccCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtFinAccCode.BorderStyle = (Janus.Windows.GridEX.BorderStyle)1;
            this.txtFinAccCode.DataMember = "FinAccCode";
            this.txtFinAccCode.DefaultValue = "";
            this.txtFinAccCode.FarsiName = "کد سرفصل";
            this.txtFinAccCode.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccCode.Language = MGS.Infra.UI.KeyboardLanguages.English;
            this.txtFinAccCode.Location = new System.Drawing.Point(220, 4);
            this.txtFinAccCode.Name = "txtFinAccCode";
            this.txtFinAccCode.Resetable = true;
            this.txtFinAccCode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtFinAccCode.Size = new System.Drawing.Size(112, 21);
            this.txtFinAccCode.TabIndex = 1;
            this.txtFinAccCode.TextAlignment = (Janus.Windows.GridEX.TextAlignment)1;
            this.txtFinAccCode.TextChanged += new System.EventHandler(this.txtFinAccCode_TextChanged);
            this.txtFinAccCode.Leave += new System.EventHandler(this.txtFinAccCode_Leave);
            // 
            // btnFinAccCats
            // 
            this.btnFinAccCats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFinAccCats.BackColor = System.Drawing.SystemColors.Control;
            this.btnFinAccCats.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFinAccCats.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnFinAccCats.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnFinAccCats.ImageIndex = 1;
            this.btnFinAccCats.ImageList = this.imlButtons;
            this.btnFinAccCats.Location = new System.Drawing.Point(7, 346);
            this.btnFinAccCats.Name = "btnFinAccCats";
            this.btnFinAccCats.Size = new System.Drawing.Size(68, 26);
            this.btnFinAccCats.TabIndex = 86;
            this.btnFinAccCats.Text = "طبقات";
            this.btnFinAccCats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnFinAccCats.UseVisualStyleBackColor = false;
            this.btnFinAccCats.Click += new System.EventHandler(this.btnFinAccCats_Click);
            // 
            // txtShowStatus
            // 
            this.txtShowStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.txtShowStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.txtShowStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtShowStatus.DataFormat = null;
            this.txtShowStatus.DataMember = "";
            this.txtShowStatus.DefaultValue = "";
            this.txtShowStatus.FarsiName = "";
            this.txtShowStatus.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtShowStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtShowStatus.Location = new System.Drawing.Point(78, 289);
            this.txtShowStatus.Multiline = true;
            this.txtShowStatus.Name = "txtShowStatus";
            this.txtShowStatus.ReadOnly = true;
            this.txtShowStatus.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtShowStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtShowStatus.Size = new System.Drawing.Size(338, 20);
            this.txtShowStatus.TabIndex = 84;
            // 
            // btnShowStatus
            // 
            this.btnShowStatus.BackColor = System.Drawing.SystemColors.Control;
            this.btnShowStatus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnShowStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnShowStatus.ImageIndex = 7;
            this.btnShowStatus.ImageList = this.imlButtons;
            this.btnShowStatus.Location = new System.Drawing.Point(7, 314);
            this.btnShowStatus.Name = "btnShowStatus";
            this.btnShowStatus.Size = new System.Drawing.Size(68, 26);
            this.btnShowStatus.TabIndex = 83;
            this.btnShowStatus.Text = "جزئيات";
            this.btnShowStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnShowStatus.UseVisualStyleBackColor = false;
            this.btnShowStatus.Click += new System.EventHandler(this.btnShowStatus_Click);
            // 
            // lblParentDesc
            // 
            this.lblParentDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.lblParentDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParentDesc.DataMember = "";
            this.lblParentDesc.DefaultValue = "";
            this.lblParentDesc.FarsiName = "";
            this.lblParentDesc.ForeColor = System.Drawing.Color.Maroon;
            this.lblParentDesc.Location = new System.Drawing.Point(78, 254);
            this.lblParentDesc.Name = "lblParentDesc";
            this.lblParentDesc.Resetable = false;
            this.lblParentDesc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblParentDesc.Size = new System.Drawing.Size(338, 33);
            this.lblParentDesc.TabIndex = 82;
            this.lblParentDesc.Text = "شرح سطوح بالاتر";
            this.lblParentDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ultraNavigator
            // 
            this.ultraNavigator.AddPermissionName = "SHTAS_GL_FINACC_NEW";
            this.ultraNavigator.AllowAdd = false;
            this.ultraNavigator.AllowDelete = false;
            this.ultraNavigator.AllowEdit = false;
            this.ultraNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraNavigator.BackColor = System.Drawing.SystemColors.Control;
            this.ultraNavigator.BindingManager = null;
            this.ultraNavigator.DeletePermissionName = "SHTAS_GL_FINACC_DELETE";
            this.ultraNavigator.ExtendedNavigator = null;
            this.ultraNavigator.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ultraNavigator.Location = new System.Drawing.Point(230, 345);
            this.ultraNavigator.Name = "ultraNavigator";
            this.ultraNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ultraNavigator.SelfSecuritySupport = true;
            this.ultraNavigator.ShowEditor = true;
            this.ultraNavigator.ShowNavigation = true;
            this.ultraNavigator.Size = new System.Drawing.Size(434, 29);
            this.ultraNavigator.TabIndex = 79;
            this.ultraNavigator.UpdatePermissionName = "SHTAS_GL_FINACC_EDIT";
            // 
            // txtFinAccCreditLimit
            // 
            this.txtFinAccCreditLimit.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinAccCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinAccCreditLimit.DataFormat = "###,###";
            this.txtFinAccCreditLimit.DataMember = "FinAccCreditLimit";
            this.txtFinAccCreditLimit.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
            this.txtFinAccCreditLimit.DefaultValue = "";
            this.txtFinAccCreditLimit.FarsiName = "سقف بستانکار";
            this.txtFinAccCreditLimit.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccCreditLimit.Location = new System.Drawing.Point(140, 201);
            this.txtFinAccCreditLimit.Name = "txtFinAccCreditLimit";
            this.txtFinAccCreditLimit.Resetable = true;
            this.txtFinAccCreditLimit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinAccCreditLimit.Size = new System.Drawing.Size(136, 20);
            this.txtFinAccCreditLimit.TabIndex = 8;
            // 
            // txtFinAccDebitLimit
            // 
            this.txtFinAccDebitLimit.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinAccDebitLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinAccDebitLimit.DataFormat = "###,###";
            this.txtFinAccDebitLimit.DataMember = "FinAccDebitLimit";
            this.txtFinAccDebitLimit.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
            this.txtFinAccDebitLimit.DefaultValue = "";
            this.txtFinAccDebitLimit.FarsiName = "سقف بدهکار";
            this.txtFinAccDebitLimit.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccDebitLimit.Location = new System.Drawing.Point(140, 173);
            this.txtFinAccDebitLimit.Name = "txtFinAccDebitLimit";
            this.txtFinAccDebitLimit.Resetable = true;
            this.txtFinAccDebitLimit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinAccDebitLimit.Size = new System.Drawing.Size(136, 20);
            this.txtFinAccDebitLimit.TabIndex = 7;
            // 
            // txtFinAccMaxValRow
            // 
            this.txtFinAccMaxValRow.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinAccMaxValRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinAccMaxValRow.DataFormat = "###,###";
            this.txtFinAccMaxValRow.DataMember = "FinAccMaxValRow";
            this.txtFinAccMaxValRow.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
            this.txtFinAccMaxValRow.DefaultValue = "";
            this.txtFinAccMaxValRow.FarsiName = "حداکثر مقدار رديف";
            this.txtFinAccMaxValRow.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccMaxValRow.Location = new System.Drawing.Point(140, 145);
            this.txtFinAccMaxValRow.Name = "txtFinAccMaxValRow";
            this.txtFinAccMaxValRow.Resetable = true;
            this.txtFinAccMaxValRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinAccMaxValRow.Size = new System.Drawing.Size(136, 20);
            this.txtFinAccMaxValRow.TabIndex = 6;
            // 
            // txtFinAccMinValRow
            // 
            this.txtFinAccMinValRow.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinAccMinValRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinAccMinValRow.DataFormat = "###,###";
            this.txtFinAccMinValRow.DataMember = "FinAccMinValRow";
            this.txtFinAccMinValRow.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
            this.txtFinAccMinValRow.DefaultValue = "";
            this.txtFinAccMinValRow.FarsiName = "مقدار وارد شده معتبر نميباشد";
            this.txtFinAccMinValRow.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccMinValRow.Location = new System.Drawing.Point(140, 117);
            this.txtFinAccMinValRow.Name = "txtFinAccMinValRow";
            this.txtFinAccMinValRow.Resetable = true;
            this.txtFinAccMinValRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinAccMinValRow.Size = new System.Drawing.Size(136, 20);
            this.txtFinAccMinValRow.TabIndex = 5;
            // 
            // cmbFinAccEssence
            // 
            this.cmbFinAccEssence.Criteria = null;
            this.cmbFinAccEssence.DataMember = "";
            this.cmbFinAccEssence.DefaultValue = resources.GetObject("cmbFinAccEssence.DefaultValue");
            this.cmbFinAccEssence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinAccEssence.FarsiName = "ماهيت مانده سرفصل";
            this.cmbFinAccEssence.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbFinAccEssence.Location = new System.Drawing.Point(140, 85);
            this.cmbFinAccEssence.Name = "cmbFinAccEssence";
            this.cmbFinAccEssence.NullDisplayText = "--انتخاب از ليست--";
            this.cmbFinAccEssence.Required = true;
            this.cmbFinAccEssence.Resetable = true;
            this.cmbFinAccEssence.Service = null;
            this.cmbFinAccEssence.ShowNull = false;
            this.cmbFinAccEssence.Size = new System.Drawing.Size(136, 21);
            this.cmbFinAccEssence.TabIndex = 4;
            this.cmbFinAccEssence.ValueMember = "1";
            // 
            // txtFinAccEnglishName
            // 
            this.txtFinAccEnglishName.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinAccEnglishName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinAccEnglishName.DataFormat = null;
            this.txtFinAccEnglishName.DataMember = "FinAccEnglishName";
            this.txtFinAccEnglishName.DefaultValue = "";
            this.txtFinAccEnglishName.FarsiName = "شرح لاتين سرفصل";
            this.txtFinAccEnglishName.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccEnglishName.Language = MGS.Infra.UI.KeyboardLanguages.English;
            this.txtFinAccEnglishName.Location = new System.Drawing.Point(8, 61);
            this.txtFinAccEnglishName.Name = "txtFinAccEnglishName";
            this.txtFinAccEnglishName.Resetable = true;
            this.txtFinAccEnglishName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinAccEnglishName.Size = new System.Drawing.Size(324, 20);
            this.txtFinAccEnglishName.TabIndex = 3;
            // 
            // txtFinAccPersianName
            // 
            this.txtFinAccPersianName.BackColor = System.Drawing.SystemColors.Control;
            this.txtFinAccPersianName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFinAccPersianName.DataFormat = null;
            this.txtFinAccPersianName.DataMember = "FinAccPersianName";
            this.txtFinAccPersianName.DefaultValue = "";
            this.txtFinAccPersianName.FarsiName = "شرح فارسي سرفصل";
            this.txtFinAccPersianName.FocusStyle = MGS.Infra.UI.ControlFocusStyle.None;
            this.txtFinAccPersianName.Location = new System.Drawing.Point(8, 33);
            this.txtFinAccPersianName.Name = "txtFinAccPersianName";
            this.txtFinAccPersianName.Required = true;
            this.txtFinAccPersianName.Resetable = true;
            this.txtFinAccPersianName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtFinAccPersianName.Size = new System.Drawing.Size(324, 20);
            this.txtFinAccPersianName.TabIndex = 2;
            // 
            // groupHaveItems
            // 
            this.groupHaveItems.Controls.Add(this.chkFinAccHaveCenter);
            this.groupHaveItems.Controls.Add(this.cmbDefaultCurrency);
            this.groupHaveItems.Controls.Add(this.chkFinAccHaveCurrency);
            this.groupHaveItems.Controls.Add(this.chkFinAccHaveTime);
            this.groupHaveItems.Controls.Add(this.chkFinAccHaveQty);
            this.groupHaveItems.Controls.Add(this.chkFinAccHaveDocument);
            this.groupHaveItems.DataMember = "";
            this.groupHaveItems.DefaultValue = "";
            this.groupHaveItems.FarsiName = "";
            this.groupHaveItems.Location = new System.Drawing.Point(8, 109);
            this.groupHaveItems.Name = "groupHaveItems";
            this.groupHaveItems.Resetable = false;
            this.groupHaveItems.Size = new System.Drawing.Size(120, 140);
            this.groupHaveItems.TabIndex = 70;
            this.groupHaveItems.TabStop = false;
            // 
            // chkFinAccHaveCenter
            // 
            this.chkFinAccHaveCenter.DataMember = "FinAccHaveCenter";
            this.chkFinAccHaveCenter.FarsiName = "مرکز پذيري";
            this.chkFinAccHaveCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFinAccHaveCenter.Location = new System.Drawing.Point(8, 10);
            this.chkFinAccHaveCenter.Name = "chkFinAccHaveCenter";
            this.chkFinAccHaveCenter.Size = new System.Drawing.Size(104, 16);
            this.chkFinAccHaveCenter.TabIndex = 10;
            this.chkFinAccHaveCenter.Text = "مرکز پذير است";
            // 
            // cmbDefaultCurrency
            // 
            this.cmbDefaultCurrency.Criteria = null;
            this.cmbDefaultCurrency.DataMember = "CurrencyID";
            this.cmbDefaultCurrency.DefaultValue = resources.GetObject("cmbDefaultCurrency.DefaultValue");
            this.cmbDefaultCurrency.DisplayMember = "CurrencyPersianName";
            this.cmbDefaultCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDefaultCurrency.Enabled = false;
            this.cmbDefaultCurrency.FarsiName = "ارز پيش فرض";
            this.cmbDefaultCurrency.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbDefaultCurrency.Location = new System.Drawing.Point(8, 112);
            this.cmbDefaultCurrency.Name = "cmbDefaultCurrency";
            this.cmbDefaultCurrency.NullDisplayText = "--انتخاب از ليست--";
            this.cmbDefaultCurrency.Required = false;
            this.cmbDefaultCurrency.Resetable = true;
            this.cmbDefaultCurrency.Service = null;
            this.cmbDefaultCurrency.ShowNull = true;
            this.cmbDefaultCurrency.Size = new System.Drawing.Size(104, 21);
            this.cmbDefaultCurrency.TabIndex = 15;
            this.cmbDefaultCurrency.ValueMember = "CurrencyID";
            // 
            // chkFinAccHaveCurrency
            // 
            this.chkFinAccHaveCurrency.DataMember = "FinAccHaveCurrency";
            this.chkFinAccHaveCurrency.FarsiName = "ارز پذيري";
            this.chkFinAccHaveCurrency.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFinAccHaveCurrency.Location = new System.Drawing.Point(8, 90);
            this.chkFinAccHaveCurrency.Name = "chkFinAccHaveCurrency";
            this.chkFinAccHaveCurrency.Size = new System.Drawing.Size(104, 16);
            this.chkFinAccHaveCurrency.TabIndex = 14;
            this.chkFinAccHaveCurrency.Text = "ارز پذير است";
            this.chkFinAccHaveCurrency.CheckedChanged += new System.EventHandler(this.chkFinAccHaveCurrency_CheckedChanged);
            // 
            // chkFinAccHaveTime
            // 
            this.chkFinAccHaveTime.DataMember = "FinAccHaveTime";
            this.chkFinAccHaveTime.FarsiName = "زمان پذيري";
            this.chkFinAccHaveTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFinAccHaveTime.Location = new System.Drawing.Point(8, 70);
            this.chkFinAccHaveTime.Name = "chkFinAccHaveTime";
            this.chkFinAccHaveTime.Size = new System.Drawing.Size(104, 16);
            this.chkFinAccHaveTime.TabIndex = 13;
            this.chkFinAccHaveTime.Text = "زمان پذير است";
            // 
            // chkFinAccHaveQty
            // 
            this.chkFinAccHaveQty.DataMember = "FinAccHaveQty";
            this.chkFinAccHaveQty.FarsiName = "تعداد پذيري";
            this.chkFinAccHaveQty.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFinAccHaveQty.Location = new System.Drawing.Point(8, 50);
            this.chkFinAccHaveQty.Name = "chkFinAccHaveQty";
            this.chkFinAccHaveQty.Size = new System.Drawing.Size(104, 16);
            this.chkFinAccHaveQty.TabIndex = 12;
            this.chkFinAccHaveQty.Text = "تعداد پذير است";
            // 
            // chkFinAccHaveDocument
            // 
            this.chkFinAccHaveDocument.DataMember = "FinAccHaveDocument";
            this.chkFinAccHaveDocument.FarsiName = "مدرک پذيري";
            this.chkFinAccHaveDocument.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkFinAccHaveDocument.Location = new System.Drawing.Point(8, 29);
            this.chkFinAccHaveDocument.Name = "chkFinAccHaveDocument";
            this.chkFinAccHaveDocument.Size = new System.Drawing.Size(104, 16);
            this.chkFinAccHaveDocument.TabIndex = 11;
            this.chkFinAccHaveDocument.Text = "مدرک پذير است";
            // 
            // label8
            // 
            this.label8.DataMember = "";
            this.label8.DefaultValue = "";
            this.label8.FarsiName = "";
            this.label8.Location = new System.Drawing.Point(292, 201);
            this.label8.Name = "label8";
            this.label8.Resetable = false;
            this.label8.Size = new System.Drawing.Size(124, 20);
            this.label8.TabIndex = 69;
            this.label8.Text = "سقف بستانکار سرفصل :";
            // 
            // label7
            // 
            this.label7.DataMember = "";
            this.label7.DefaultValue = "";
            this.label7.FarsiName = "";
            this.label7.Location = new System.Drawing.Point(296, 173);
            this.label7.Name = "label7";
            this.label7.Resetable = false;
            this.label7.Size = new System.Drawing.Size(120, 20);
            this.label7.TabIndex = 68;
            this.label7.Text = "سقف بدهکار سرفصل :";
            // 
            // label6
            // 
            this.label6.DataMember = "";
            this.label6.DefaultValue = "";
            this.label6.FarsiName = "";
            this.label6.Location = new System.Drawing.Point(280, 145);
            this.label6.Name = "label6";
            this.label6.Resetable = false;
            this.label6.Size = new System.Drawing.Size(136, 20);
            this.label6.TabIndex = 67;
            this.label6.Text = "حداکثر مقدار در رديف سند :";
            // 
            // label5
            // 
            this.label5.DataMember = "";
            this.label5.DefaultValue = "";
            this.label5.FarsiName = "";
            this.label5.Location = new System.Drawing.Point(280, 117);
            this.label5.Name = "label5";
            this.label5.Resetable = false;
            this.label5.Size = new System.Drawing.Size(136, 20);
            this.label5.TabIndex = 66;
            this.label5.Text = "حداقل مقدار در رديف سند :";
            // 
            // label4
            // 
            this.label4.DataMember = "";
            this.label4.DefaultValue = "";
            this.label4.FarsiName = "";
            this.label4.Location = new System.Drawing.Point(288, 89);
            this.label4.Name = "label4";
            this.label4.Resetable = false;
            this.label4.Size = new System.Drawing.Size(128, 20);
            this.label4.TabIndex = 65;
            this.label4.Text = "ماهيت مانده سرفصل :";
            // 
            // label3
            // 
            this.label3.DataMember = "";
            this.label3.DefaultValue = "";
            this.label3.FarsiName = "";
            this.label3.Location = new System.Drawing.Point(344, 61);
            this.label3.Name = "label3";
            this.label3.Resetable = false;
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.TabIndex = 64;
            this.label3.Text = "شرح لاتين :";
            // 
            // label2
            // 
            this.label2.DataMember = "";
            this.label2.DefaultValue = "";
            this.label2.FarsiName = "";
            this.label2.Location = new System.Drawing.Point(344, 33);
            this.label2.Name = "label2";
            this.label2.Resetable = false;
            this.label2.Size = new System.Drawing.Size(72, 20);
            this.label2.TabIndex = 63;
            this.label2.Text = "شرح فارسي :";
            // 
            // label1
            // 
            this.label1.DataMember = "";
            this.label1.DefaultValue = "";
            this.label1.FarsiName = "";
            this.label1.Location = new System.Drawing.Point(352, 5);
            this.label1.Name = "label1";
            this.label1.Resetable = false;
            this.label1.Size = new System.Drawing.Size(64, 20);
            this.label1.TabIndex = 62;
            this.label1.Text = "کد سرفصل :";
            // 
            // groupTreeView
            // 
            this.groupTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupTreeView.Controls.Add(this.finAccCodesTree);
            this.groupTreeView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.groupTreeView.Location = new System.Drawing.Point(422, 0);
            this.groupTreeView.Name = "groupTreeView";
            this.groupTreeView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupTreeView.Size = new System.Drawing.Size(243, 339);
            this.groupTreeView.TabIndex = 33;
            this.groupTreeView.TabStop = false;
            // 
            // finAccCodesTree
            // 
            this.finAccCodesTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.finAccCodesTree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodesTree.HideSelection = false;
            this.finAccCodesTree.LevelType = 0;
            this.finAccCodesTree.Location = new System.Drawing.Point(5, 12);
            this.finAccCodesTree.Name = "finAccCodesTree";
            this.finAccCodesTree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodesTree.RightToLeftLayout = true;
            this.finAccCodesTree.SelectedNode = null;
            this.finAccCodesTree.Size = new System.Drawing.Size(231, 320);
            this.finAccCodesTree.TabIndex = 0;
            this.finAccCodesTree.FinAccChange += new FinAccCodesTree.FinAccChangeHandler(this.finAccCodesTree_FinAccChange);
            this.finAccCodesTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.finAccCodesTree_KeyDown);
            // 
            // uiTabPageFinAccIndept
            // 
            this.uiTabPageFinAccIndept.Controls.Add(this.splitContainer1);
            this.uiTabPageFinAccIndept.Location = new System.Drawing.Point(1, 22);
            this.uiTabPageFinAccIndept.Name = "uiTabPageFinAccIndept";
            this.uiTabPageFinAccIndept.Size = new System.Drawing.Size(667, 381);
            this.uiTabPageFinAccIndept.TabIndex = 2;
            this.uiTabPageFinAccIndept.Text = "سرفصل هاي مستقل";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.finAccCodesIndependList);
            this.splitContainer1.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.finAccInDependCodesList);
            this.splitContainer1.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.splitContainer1.Size = new System.Drawing.Size(667, 381);
            this.splitContainer1.SplitterDistance = 222;
            this.splitContainer1.TabIndex = 0;
            // 
            // finAccCodesIndependList
            // 
            this.finAccCodesIndependList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.finAccCodesIndependList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodesIndependList.HaveIsBlockColumn = false;
            this.finAccCodesIndependList.Location = new System.Drawing.Point(0, 0);
            this.finAccCodesIndependList.Name = "finAccCodesIndependList";
            this.finAccCodesIndependList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccCodesIndependList.Size = new System.Drawing.Size(222, 381);
            this.finAccCodesIndependList.TabIndex = 75;
            this.finAccCodesIndependList.ViewMode = FormGeneralShowType.FormEditableMode;
            this.finAccCodesIndependList.FinAccChange += new Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList.FinAccChangeHandler(this.finAccCodesIndependList_FinAccChange);
            this.finAccCodesIndependList.FinAccDataChanged += new Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList.FinAccDataChangedHandler(this.finAccCodesIndependList_FinAccDataChanged);
            // 
            // finAccInDependCodesList
            // 
            this.finAccInDependCodesList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.finAccInDependCodesList.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccInDependCodesList.Location = new System.Drawing.Point(0, 0);
            this.finAccInDependCodesList.Name = "finAccInDependCodesList";
            this.finAccInDependCodesList.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.finAccInDependCodesList.SelectedFinAccCode = "";
            this.finAccInDependCodesList.Size = new System.Drawing.Size(441, 381);
            this.finAccInDependCodesList.TabIndex = 75;
            this.finAccInDependCodesList.ViewMode = Dalvonor.Treasury.UI.Controls.FinAccCodesList.ViewModeEnum.Editable;
            this.finAccInDependCodesList.FinAccDataChanged += new Dalvonor.Treasury.UI.Controls.FinAccCodesList.FinAccDataChangedHandler(this.finAccInDependCodesList_FinAccDataChanged);
            // 
            // imagePics
            // 
            this.imagePics.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagePics.ImageStream")));
            this.imagePics.TransparentColor = System.Drawing.Color.Transparent;
            this.imagePics.Images.SetKeyName(0, "");
            this.imagePics.Images.SetKeyName(1, "");
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(4, 408);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 26);
            this.btnExit.TabIndex = 63;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // cntxMenuPrintType
            // 
            this.cntxMenuPrintType.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            // 
            // timerfetchData
            // 
            this.timerfetchData.Interval = 500;
            this.timerfetchData.Tick += new System.EventHandler(this.timerfetchData_Tick);
            // 
            // FinAccCode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(669, 437);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.uiTab);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "FinAccCode";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "سرفصل هاي حسابداري";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinAccCode_FormClosing);
            this.Load += new System.EventHandler(this.FinAccCode_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinAccCode_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab)).EndInit();
            this.uiTab.ResumeLayout(false);
            this.uiTabPageFinAcc.ResumeLayout(false);
            this.uiTabPageFinAcc.PerformLayout();
            this.groupHaveItems.ResumeLayout(false);
            this.groupTreeView.ResumeLayout(false);
            this.uiTabPageFinAccIndept.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imlButtons;
        private Janus.Windows.UI.Tab.UITab uiTab;
        private System.Windows.Forms.GroupBox groupTreeView;
        private System.Windows.Forms.Button btnFinAccCats;
        private MGS.Infra.UI.Controls.TextBox txtShowStatus;
        private System.Windows.Forms.Button btnShowStatus;
        private MGS.Infra.UI.Controls.Label lblParentDesc;
        private MGS.Infra.UI.Controls.UltraNavigator ultraNavigator;
        private MGS.Infra.UI.Controls.TextBox txtFinAccCreditLimit;
        private MGS.Infra.UI.Controls.TextBox txtFinAccDebitLimit;
        private MGS.Infra.UI.Controls.TextBox txtFinAccMaxValRow;
        private MGS.Infra.UI.Controls.TextBox txtFinAccMinValRow;
        private MGS.Infra.UI.Controls.ComboBox cmbFinAccEssence;
        private MGS.Infra.UI.Controls.TextBox txtFinAccEnglishName;
        private MGS.Infra.UI.Controls.TextBox txtFinAccPersianName;
        private MGS.Infra.UI.Controls.GroupBox groupHaveItems;
        private MGS.Infra.UI.Controls.ComboBox cmbDefaultCurrency;
        private MGS.Infra.UI.Controls.CheckBox chkFinAccHaveCurrency;
        private MGS.Infra.UI.Controls.CheckBox chkFinAccHaveTime;
        private MGS.Infra.UI.Controls.CheckBox chkFinAccHaveQty;
        private MGS.Infra.UI.Controls.CheckBox chkFinAccHaveDocument;
        private MGS.Infra.UI.Controls.Label label8;
        private MGS.Infra.UI.Controls.Label label7;
        private MGS.Infra.UI.Controls.Label label6;
        private MGS.Infra.UI.Controls.Label label5;
        private MGS.Infra.UI.Controls.Label label4;
        private MGS.Infra.UI.Controls.Label label3;
        private MGS.Infra.UI.Controls.Label label2;
        private MGS.Infra.UI.Controls.Label label1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPageFinAcc;
        private System.Windows.Forms.ImageList imagePics;
        private System.Windows.Forms.Button btnExit;
        private Janus.Windows.UI.Tab.UITabPage uiTabPageFinAccIndept;
        private FinAccCodesTree finAccCodesTree;
        private MGS.Infra.UI.Controls.CheckBox chkFinAccHaveCenter;
        private MGS.Infra.UI.Controls.MaskedEditBox txtFinAccCode;
        private MGS.Infra.UI.Controls.Label label10;
        private MGS.Infra.UI.Controls.MaskedEditBox txtMinorCode;
        private MGS.Infra.UI.Controls.ComboBox cmbFinAccParentCode;
        private System.Windows.Forms.Button btnSeachFinAccCode;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.ContextMenu cntxMenuPrintType;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList finAccCodesIndependList;
        private Dalvonor.Treasury.UI.Controls.FinAccCodesList finAccInDependCodesList;
        private MGS.Infra.UI.Controls.StatusChanger statusChangerMGS;
        private System.Windows.Forms.Timer timerfetchData;
    }
}
