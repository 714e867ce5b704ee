namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    partial class FinTempDocSettings2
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
            Janus.Windows.GridEX.GridEXLayout grdCriteria_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout grdDetails_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.grdCriteria = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmbFinEntities = new MGS.Infra.UI.Controls.ComboBox();
            this.label5 = new MGS.Infra.UI.Controls.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbGroups9 = new MGS.Infra.UI.Controls.ComboBox();
            this.label8 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups8 = new MGS.Infra.UI.Controls.ComboBox();
            this.label9 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups7 = new MGS.Infra.UI.Controls.ComboBox();
            this.label10 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups6 = new MGS.Infra.UI.Controls.ComboBox();
            this.label4 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups5 = new MGS.Infra.UI.Controls.ComboBox();
            this.label6 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups4 = new MGS.Infra.UI.Controls.ComboBox();
            this.label7 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups3 = new MGS.Infra.UI.Controls.ComboBox();
            this.label3 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups2 = new MGS.Infra.UI.Controls.ComboBox();
            this.label2 = new MGS.Infra.UI.Controls.Label();
            this.cmbGroups1 = new MGS.Infra.UI.Controls.ComboBox();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.groupBox4 = new MGS.Infra.UI.Controls.GroupBox();
            this.grdDetails = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.ulNgatorWareDocs = new MGS.Infra.UI.Controls.UltraNavigator();
            this.ctrlDescFormula = new FinTempDocFormulaEditor();
            this.label11 = new MGS.Infra.UI.Controls.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdCriteria)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox1.Controls.Add(this.grdCriteria);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(3, 163);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(810, 122);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "شرایط";
            // 
            // grdCriteria
            // 
            this.grdCriteria.AddPermissionName = "";
            this.grdCriteria.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdCriteria.AlternatingColors = true;
            this.grdCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdCriteria.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdCriteria.DeletePermissionName = "";
            grdCriteria_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdCriteria.DesignTimeLayout = grdCriteria_DesignTimeLayout;
            this.grdCriteria.EditLock = true;
            this.grdCriteria.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.grdCriteria.GroupByBoxVisible = false;
            this.grdCriteria.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.grdCriteria.Location = new System.Drawing.Point(6, 17);
            this.grdCriteria.Name = "grdCriteria";
            this.grdCriteria.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdCriteria.Relation = null;
            this.grdCriteria.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdCriteria.SelfSecuritySupport = false;
            this.grdCriteria.Size = new System.Drawing.Size(797, 100);
            this.grdCriteria.TabIndex = 7;
            this.grdCriteria.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
            this.grdCriteria.UpdatePermissionName = "";
            this.grdCriteria.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.grdCriteria_EndCustomEdit);
            this.grdCriteria.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grdCriteria_InitCustomEdit);
            this.grdCriteria.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.grdCriteria_CellUpdated);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox2.Controls.Add(this.cmbFinEntities);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(3, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(810, 43);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            // 
            // cmbFinEntities
            // 
            this.cmbFinEntities.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbFinEntities.Criteria = null;
            this.cmbFinEntities.DataMember = "";
            this.cmbFinEntities.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFinEntities.FarsiName = "";
            this.cmbFinEntities.FormattingEnabled = true;
            this.cmbFinEntities.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbFinEntities.Location = new System.Drawing.Point(275, 14);
            this.cmbFinEntities.Name = "cmbFinEntities";
            this.cmbFinEntities.NullDisplayText = "--- Select From List ---";
            this.cmbFinEntities.Required = false;
            this.cmbFinEntities.Resetable = true;
            this.cmbFinEntities.Service = null;
            this.cmbFinEntities.ShowNull = false;
            this.cmbFinEntities.Size = new System.Drawing.Size(156, 21);
            this.cmbFinEntities.TabIndex = 6;
            this.cmbFinEntities.SelectedIndexChanged += new System.EventHandler(this.cmbFinEntities_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.AutoSize = true;
            this.label5.DataMember = "";
            this.label5.DefaultValue = "";
            this.label5.FarsiName = "";
            this.label5.Location = new System.Drawing.Point(437, 17);
            this.label5.Name = "label5";
            this.label5.Resetable = false;
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 5;
            this.label5.Text = "انتخاب جدول :";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.ctrlDescFormula);
            this.groupBox3.Controls.Add(this.cmbGroups9);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.cmbGroups8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.cmbGroups7);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.cmbGroups6);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.cmbGroups5);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.cmbGroups4);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.cmbGroups3);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.cmbGroups2);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.cmbGroups1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Location = new System.Drawing.Point(3, 47);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(810, 115);
            this.groupBox3.TabIndex = 10;
            this.groupBox3.TabStop = false;
            // 
            // cmbGroups9
            // 
            this.cmbGroups9.Criteria = null;
            this.cmbGroups9.DataMember = "";
            this.cmbGroups9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups9.FarsiName = "";
            this.cmbGroups9.FormattingEnabled = true;
            this.cmbGroups9.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups9.Location = new System.Drawing.Point(6, 90);
            this.cmbGroups9.Name = "cmbGroups9";
            this.cmbGroups9.NullDisplayText = "";
            this.cmbGroups9.Required = false;
            this.cmbGroups9.Resetable = true;
            this.cmbGroups9.Service = null;
            this.cmbGroups9.ShowNull = true;
            this.cmbGroups9.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups9.TabIndex = 22;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.DataMember = "";
            this.label8.DefaultValue = "";
            this.label8.FarsiName = "";
            this.label8.Location = new System.Drawing.Point(168, 93);
            this.label8.Name = "label8";
            this.label8.Resetable = false;
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 21;
            this.label8.Text = "فیلد گروه بندی 9 :";
            // 
            // cmbGroups8
            // 
            this.cmbGroups8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbGroups8.Criteria = null;
            this.cmbGroups8.DataMember = "";
            this.cmbGroups8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups8.FarsiName = "";
            this.cmbGroups8.FormattingEnabled = true;
            this.cmbGroups8.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups8.Location = new System.Drawing.Point(275, 90);
            this.cmbGroups8.Name = "cmbGroups8";
            this.cmbGroups8.NullDisplayText = "";
            this.cmbGroups8.Required = false;
            this.cmbGroups8.Resetable = true;
            this.cmbGroups8.Service = null;
            this.cmbGroups8.ShowNull = true;
            this.cmbGroups8.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups8.TabIndex = 20;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label9.AutoSize = true;
            this.label9.DataMember = "";
            this.label9.DefaultValue = "";
            this.label9.FarsiName = "";
            this.label9.Location = new System.Drawing.Point(437, 93);
            this.label9.Name = "label9";
            this.label9.Resetable = false;
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "فیلد گروه بندی 8 :";
            // 
            // cmbGroups7
            // 
            this.cmbGroups7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGroups7.Criteria = null;
            this.cmbGroups7.DataMember = "";
            this.cmbGroups7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups7.FarsiName = "";
            this.cmbGroups7.FormattingEnabled = true;
            this.cmbGroups7.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups7.Location = new System.Drawing.Point(553, 90);
            this.cmbGroups7.Name = "cmbGroups7";
            this.cmbGroups7.NullDisplayText = "";
            this.cmbGroups7.Required = false;
            this.cmbGroups7.Resetable = true;
            this.cmbGroups7.Service = null;
            this.cmbGroups7.ShowNull = true;
            this.cmbGroups7.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups7.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.DataMember = "";
            this.label10.DefaultValue = "";
            this.label10.FarsiName = "";
            this.label10.Location = new System.Drawing.Point(715, 93);
            this.label10.Name = "label10";
            this.label10.Resetable = false;
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "فیلد گروه بندی 7 :";
            // 
            // cmbGroups6
            // 
            this.cmbGroups6.Criteria = null;
            this.cmbGroups6.DataMember = "";
            this.cmbGroups6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups6.FarsiName = "";
            this.cmbGroups6.FormattingEnabled = true;
            this.cmbGroups6.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups6.Location = new System.Drawing.Point(6, 65);
            this.cmbGroups6.Name = "cmbGroups6";
            this.cmbGroups6.NullDisplayText = "";
            this.cmbGroups6.Required = false;
            this.cmbGroups6.Resetable = true;
            this.cmbGroups6.Service = null;
            this.cmbGroups6.ShowNull = true;
            this.cmbGroups6.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups6.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.DataMember = "";
            this.label4.DefaultValue = "";
            this.label4.FarsiName = "";
            this.label4.Location = new System.Drawing.Point(168, 68);
            this.label4.Name = "label4";
            this.label4.Resetable = false;
            this.label4.Size = new System.Drawing.Size(91, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "فیلد گروه بندی 6 :";
            // 
            // cmbGroups5
            // 
            this.cmbGroups5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbGroups5.Criteria = null;
            this.cmbGroups5.DataMember = "";
            this.cmbGroups5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups5.FarsiName = "";
            this.cmbGroups5.FormattingEnabled = true;
            this.cmbGroups5.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups5.Location = new System.Drawing.Point(275, 65);
            this.cmbGroups5.Name = "cmbGroups5";
            this.cmbGroups5.NullDisplayText = "";
            this.cmbGroups5.Required = false;
            this.cmbGroups5.Resetable = true;
            this.cmbGroups5.Service = null;
            this.cmbGroups5.ShowNull = true;
            this.cmbGroups5.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups5.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label6.AutoSize = true;
            this.label6.DataMember = "";
            this.label6.DefaultValue = "";
            this.label6.FarsiName = "";
            this.label6.Location = new System.Drawing.Point(437, 68);
            this.label6.Name = "label6";
            this.label6.Resetable = false;
            this.label6.Size = new System.Drawing.Size(91, 13);
            this.label6.TabIndex = 13;
            this.label6.Text = "فیلد گروه بندی 5 :";
            // 
            // cmbGroups4
            // 
            this.cmbGroups4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGroups4.Criteria = null;
            this.cmbGroups4.DataMember = "";
            this.cmbGroups4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups4.FarsiName = "";
            this.cmbGroups4.FormattingEnabled = true;
            this.cmbGroups4.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups4.Location = new System.Drawing.Point(553, 65);
            this.cmbGroups4.Name = "cmbGroups4";
            this.cmbGroups4.NullDisplayText = "";
            this.cmbGroups4.Required = false;
            this.cmbGroups4.Resetable = true;
            this.cmbGroups4.Service = null;
            this.cmbGroups4.ShowNull = true;
            this.cmbGroups4.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups4.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.DataMember = "";
            this.label7.DefaultValue = "";
            this.label7.FarsiName = "";
            this.label7.Location = new System.Drawing.Point(715, 68);
            this.label7.Name = "label7";
            this.label7.Resetable = false;
            this.label7.Size = new System.Drawing.Size(91, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "فیلد گروه بندی 4 :";
            // 
            // cmbGroups3
            // 
            this.cmbGroups3.Criteria = null;
            this.cmbGroups3.DataMember = "";
            this.cmbGroups3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups3.FarsiName = "";
            this.cmbGroups3.FormattingEnabled = true;
            this.cmbGroups3.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups3.Location = new System.Drawing.Point(6, 38);
            this.cmbGroups3.Name = "cmbGroups3";
            this.cmbGroups3.NullDisplayText = "";
            this.cmbGroups3.Required = false;
            this.cmbGroups3.Resetable = true;
            this.cmbGroups3.Service = null;
            this.cmbGroups3.ShowNull = true;
            this.cmbGroups3.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups3.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.DataMember = "";
            this.label3.DefaultValue = "";
            this.label3.FarsiName = "";
            this.label3.Location = new System.Drawing.Point(168, 41);
            this.label3.Name = "label3";
            this.label3.Resetable = false;
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "فیلد گروه بندی 3 :";
            // 
            // cmbGroups2
            // 
            this.cmbGroups2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cmbGroups2.Criteria = null;
            this.cmbGroups2.DataMember = "";
            this.cmbGroups2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups2.FarsiName = "";
            this.cmbGroups2.FormattingEnabled = true;
            this.cmbGroups2.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups2.Location = new System.Drawing.Point(275, 38);
            this.cmbGroups2.Name = "cmbGroups2";
            this.cmbGroups2.NullDisplayText = "";
            this.cmbGroups2.Required = false;
            this.cmbGroups2.Resetable = true;
            this.cmbGroups2.Service = null;
            this.cmbGroups2.ShowNull = true;
            this.cmbGroups2.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups2.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.DataMember = "";
            this.label2.DefaultValue = "";
            this.label2.FarsiName = "";
            this.label2.Location = new System.Drawing.Point(437, 41);
            this.label2.Name = "label2";
            this.label2.Resetable = false;
            this.label2.Size = new System.Drawing.Size(91, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "فیلد گروه بندی 2 :";
            // 
            // cmbGroups1
            // 
            this.cmbGroups1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGroups1.Criteria = null;
            this.cmbGroups1.DataMember = "";
            this.cmbGroups1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroups1.FarsiName = "";
            this.cmbGroups1.FormattingEnabled = true;
            this.cmbGroups1.Language = MGS.Infra.UI.KeyboardLanguages.Farsi;
            this.cmbGroups1.Location = new System.Drawing.Point(553, 38);
            this.cmbGroups1.Name = "cmbGroups1";
            this.cmbGroups1.NullDisplayText = "";
            this.cmbGroups1.Required = false;
            this.cmbGroups1.Resetable = true;
            this.cmbGroups1.Service = null;
            this.cmbGroups1.ShowNull = true;
            this.cmbGroups1.Size = new System.Drawing.Size(156, 21);
            this.cmbGroups1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.DataMember = "";
            this.label1.DefaultValue = "";
            this.label1.FarsiName = "";
            this.label1.Location = new System.Drawing.Point(715, 41);
            this.label1.Name = "label1";
            this.label1.Resetable = false;
            this.label1.Size = new System.Drawing.Size(91, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "فیلد گروه بندی 1 :";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.groupBox4.Controls.Add(this.grdDetails);
            this.groupBox4.DataMember = "";
            this.groupBox4.DefaultValue = "";
            this.groupBox4.FarsiName = "";
            this.groupBox4.Location = new System.Drawing.Point(3, 286);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Resetable = false;
            this.groupBox4.Size = new System.Drawing.Size(810, 220);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "مشخصات";
            // 
            // grdDetails
            // 
            this.grdDetails.AddPermissionName = "";
            this.grdDetails.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.grdDetails.AlternatingColors = true;
            this.grdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetails.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.grdDetails.DeletePermissionName = "";
            grdDetails_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.grdDetails.DesignTimeLayout = grdDetails_DesignTimeLayout;
            this.grdDetails.EditLock = true;
            this.grdDetails.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.NextCell;
            this.grdDetails.GroupByBoxVisible = false;
            this.grdDetails.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.grdDetails.Location = new System.Drawing.Point(6, 16);
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.grdDetails.Relation = null;
            this.grdDetails.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.grdDetails.SelfSecuritySupport = false;
            this.grdDetails.Size = new System.Drawing.Size(797, 199);
            this.grdDetails.TabIndex = 7;
            this.grdDetails.AutomaticSort = false;
            this.grdDetails.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
            this.grdDetails.UpdatePermissionName = "";
            this.grdDetails.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.grdDetails_EndCustomEdit);
            this.grdDetails.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grdDetails_InitCustomEdit);
            this.grdDetails.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.grdDetails_DrawGridArea);
            this.grdDetails.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.grdDetails_CellUpdated);
            // 
            // ulNgatorWareDocs
            // 
            this.ulNgatorWareDocs.AddPermissionName = "";
            this.ulNgatorWareDocs.AllowAdd = true;
            this.ulNgatorWareDocs.AllowDelete = true;
            this.ulNgatorWareDocs.AllowEdit = true;
            this.ulNgatorWareDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ulNgatorWareDocs.BackColor = System.Drawing.Color.Transparent;
            this.ulNgatorWareDocs.BindingManager = null;
            this.ulNgatorWareDocs.DeletePermissionName = "";
            this.ulNgatorWareDocs.ExtendedNavigator = null;
            this.ulNgatorWareDocs.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ulNgatorWareDocs.Location = new System.Drawing.Point(380, 512);
            this.ulNgatorWareDocs.Name = "ulNgatorWareDocs";
            this.ulNgatorWareDocs.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ulNgatorWareDocs.SelfSecuritySupport = false;
            this.ulNgatorWareDocs.ShowEditor = true;
            this.ulNgatorWareDocs.ShowNavigation = true;
            this.ulNgatorWareDocs.Size = new System.Drawing.Size(433, 27);
            this.ulNgatorWareDocs.TabIndex = 12;
            this.ulNgatorWareDocs.UpdatePermissionName = "";
            // 
            // ctrlDescFormula
            // 
            this.ctrlDescFormula.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlDescFormula.FinEntityID = 0;
            this.ctrlDescFormula.FinEntityItemID = 0;
            this.ctrlDescFormula.FormulaType = FinTempDocFormulaEditor.FormulaTypes.Desc;
            this.ctrlDescFormula.FormulaValue = "";
            this.ctrlDescFormula.Location = new System.Drawing.Point(6, 12);
            this.ctrlDescFormula.Name = "ctrlDescFormula";
            this.ctrlDescFormula.Size = new System.Drawing.Size(713, 22);
            this.ctrlDescFormula.Required = true;
            this.ctrlDescFormula.TabIndex = 23;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.DataMember = "";
            this.label11.DefaultValue = "";
            this.label11.FarsiName = "";
            this.label11.Location = new System.Drawing.Point(743, 17);
            this.label11.Name = "label11";
            this.label11.Resetable = false;
            this.label11.Size = new System.Drawing.Size(61, 13);
            this.label11.TabIndex = 24;
            this.label11.Text = "عنوان سند :";
            // 
            // FinTempDocSettings2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.ulNgatorWareDocs);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Name = "FinTempDocSettings";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(816, 546);
            this.Load += new System.EventHandler(this.FinTempDocSettings_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdCriteria)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private MGS.Infra.UI.Controls.Label label5;
        private MGS.Infra.UI.Controls.ComboBox cmbFinEntities;
        private System.Windows.Forms.GroupBox groupBox3;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups9;
        private MGS.Infra.UI.Controls.Label label8;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups8;
        private MGS.Infra.UI.Controls.Label label9;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups7;
        private MGS.Infra.UI.Controls.Label label10;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups6;
        private MGS.Infra.UI.Controls.Label label4;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups5;
        private MGS.Infra.UI.Controls.Label label6;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups4;
        private MGS.Infra.UI.Controls.Label label7;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups3;
        private MGS.Infra.UI.Controls.Label label3;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups2;
        private MGS.Infra.UI.Controls.Label label2;
        private MGS.Infra.UI.Controls.ComboBox cmbGroups1;
        private MGS.Infra.UI.Controls.Label label1;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdCriteria;
        private MGS.Infra.UI.Controls.GroupBox groupBox4;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetails;
        private MGS.Infra.UI.Controls.UltraNavigator ulNgatorWareDocs;
        private MGS.Infra.UI.Controls.Label label11;
        private FinTempDocFormulaEditor ctrlDescFormula;
    }
}
