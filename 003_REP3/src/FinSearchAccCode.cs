/*
 * Provides a search dialog over accounting code records. On load it restores the window position,
 * binds the two multi-select lists to their data services, builds the result grid's columns and
 * fills the status combo. The search button turns every filled-in field into one criterion, ANDs
 * them together, fetches a DataTable through FinAccCodesBFL and binds it to AccGrid. It then sorts
 * the grid and shows the record count. A row double-click or the details button opens the shared
 * App.finAccCodedlg form on the chosen record, and closing the form saves its position.
 */
using System;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Data;
using System.Windows.Forms;
using MGS.Infra.UI;
using static MGS.Infra.UI.Controls.ListBox;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.Treasury.UI
{
	/// <summary>
	/// Summary description for FinSearchAccCode.
	/// </summary>
	public class FinSearchAccCode : Form
	{
		private Button btnSearchNow;
		private Button btnNewSearch;
		private Button btnExit;
		//to be used in Search Proc
		FinAccCodesBFL fl;

		/// <summary>
		/// Holds the latest search result. The new-search handler empties its rows and rebinds it,
		/// so it must never be null.
		/// </summary>
		private DataTable dt = new DataTable();
		private MGS.Infra.UI.Controls.GroupBox grpSearchItems;
		private MGS.Infra.UI.Controls.Label label9;
		private MGS.Infra.UI.Controls.MaskedEditBox txtMinorCode;
		private MGS.Infra.UI.Controls.Label label10;
		private MGS.Infra.UI.Controls.MaskedEditBox txtFinAccCode;
		private MGS.Infra.UI.Controls.TextBox txtFinAccCreditLimit;
		private MGS.Infra.UI.Controls.TextBox txtFinAccDebitLimit;
		private MGS.Infra.UI.Controls.TextBox txtFinAccMaxValRow;
		private MGS.Infra.UI.Controls.TextBox txtFinAccMinValRow;
		private MGS.Infra.UI.Controls.TextBox txtFinAccEnglishName;
		private MGS.Infra.UI.Controls.TextBox txtFinAccPersianName;
		private MGS.Infra.UI.Controls.GroupBox groupHaveItems;
		private MGS.Infra.UI.Controls.CheckBox chkFinAccHaveCenter;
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
		private MGS.Infra.UI.Controls.Label lblCountRecords;
		private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid AccGrid;
		private MGS.Infra.UI.Controls.Label lblLikeItems;
		private MGS.Infra.UI.Controls.ComboBox cmbStatus;
		private Button btnViewFinAcc;
		private MGS.Infra.UI.Controls.ListBox lstFinAccEssence;
		private MGS.Infra.UI.Controls.ListBox lstDefaultCurrency;
		/// <summary>
		/// Shows an indicator beside the record-count label after each search. Every search and
		/// every new search clears it first.
		/// </summary>
		private ErrorProvider errRecCount;
		private System.ComponentModel.IContainer components;

		//if applicable for using searching in another form handle times that
		//this class initiated compeletely
		public static int countForm;


		public FinSearchAccCode()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FinSearchAccCode));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
			this.btnSearchNow = new System.Windows.Forms.Button();
			this.btnNewSearch = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.grpSearchItems = new MGS.Infra.UI.Controls.GroupBox();
			this.lstFinAccEssence = new MGS.Infra.UI.Controls.ListBox();
			this.cmbStatus = new MGS.Infra.UI.Controls.ComboBox();
			this.label9 = new MGS.Infra.UI.Controls.Label();
			this.txtMinorCode = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
			this.label10 = new MGS.Infra.UI.Controls.Label();
			this.txtFinAccCode = new MGS.Infra.UI.Controls.MaskedEditBox(this.components);
			this.txtFinAccCreditLimit = new MGS.Infra.UI.Controls.TextBox();
			this.txtFinAccDebitLimit = new MGS.Infra.UI.Controls.TextBox();
			this.txtFinAccMaxValRow = new MGS.Infra.UI.Controls.TextBox();
			this.txtFinAccMinValRow = new MGS.Infra.UI.Controls.TextBox();
			this.txtFinAccEnglishName = new MGS.Infra.UI.Controls.TextBox();
			this.txtFinAccPersianName = new MGS.Infra.UI.Controls.TextBox();
			this.groupHaveItems = new MGS.Infra.UI.Controls.GroupBox();
			this.lstDefaultCurrency = new MGS.Infra.UI.Controls.ListBox();
			this.chkFinAccHaveCenter = new MGS.Infra.UI.Controls.CheckBox();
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
			this.lblCountRecords = new MGS.Infra.UI.Controls.Label();
			this.AccGrid = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
			this.lblLikeItems = new MGS.Infra.UI.Controls.Label();
			this.btnViewFinAcc = new System.Windows.Forms.Button();
			this.errRecCount = new System.Windows.Forms.ErrorProvider(this.components);
			this.grpSearchItems.SuspendLayout();
			this.groupHaveItems.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AccGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errRecCount)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSearchNow
			// 
			this.btnSearchNow.BackColor = System.Drawing.Color.Transparent;
			this.btnSearchNow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnSearchNow.Location = new System.Drawing.Point(8, 16);
			this.btnSearchNow.Name = "btnSearchNow";
			this.btnSearchNow.Size = new System.Drawing.Size(88, 23);
			this.btnSearchNow.TabIndex = 8;
			this.btnSearchNow.Tag = "براي جستجوي سر فصل با مشخصات وارد شده  اينجا را کليک کنيد.";
			this.btnSearchNow.Text = "جستجو کن";
			this.btnSearchNow.UseVisualStyleBackColor = false;
			this.btnSearchNow.Click += new System.EventHandler(this.btnSearchNow_Click);
			// 
			// btnNewSearch
			// 
			this.btnNewSearch.BackColor = System.Drawing.Color.Transparent;
			this.btnNewSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNewSearch.Location = new System.Drawing.Point(8, 48);
			this.btnNewSearch.Name = "btnNewSearch";
			this.btnNewSearch.Size = new System.Drawing.Size(88, 23);
			this.btnNewSearch.TabIndex = 10;
			this.btnNewSearch.Tag = "براي جستجوي جديد اينجا را کليک کنيد.";
			this.btnNewSearch.Text = "جستجوي جديد";
			this.btnNewSearch.UseVisualStyleBackColor = false;
			this.btnNewSearch.Click += new System.EventHandler(this.btnNewSearch_Click);
			// 
			// btnExit
			// 
			this.btnExit.BackColor = System.Drawing.Color.Transparent;
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnExit.Location = new System.Drawing.Point(8, 112);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 23);
			this.btnExit.TabIndex = 9;
			this.btnExit.Text = "خروج";
			this.btnExit.UseVisualStyleBackColor = false;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// grpSearchItems
			// 
			this.grpSearchItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.grpSearchItems.Controls.Add(this.lstFinAccEssence);
			this.grpSearchItems.Controls.Add(this.cmbStatus);
			this.grpSearchItems.Controls.Add(this.label9);
			this.grpSearchItems.Controls.Add(this.txtMinorCode);
			this.grpSearchItems.Controls.Add(this.label10);
			this.grpSearchItems.Controls.Add(this.txtFinAccCode);
			this.grpSearchItems.Controls.Add(this.txtFinAccCreditLimit);
			this.grpSearchItems.Controls.Add(this.txtFinAccDebitLimit);
			this.grpSearchItems.Controls.Add(this.txtFinAccMaxValRow);
			this.grpSearchItems.Controls.Add(this.txtFinAccMinValRow);
			this.grpSearchItems.Controls.Add(this.txtFinAccEnglishName);
			this.grpSearchItems.Controls.Add(this.txtFinAccPersianName);
			this.grpSearchItems.Controls.Add(this.groupHaveItems);
			this.grpSearchItems.Controls.Add(this.label8);
			this.grpSearchItems.Controls.Add(this.label7);
			this.grpSearchItems.Controls.Add(this.label6);
			this.grpSearchItems.Controls.Add(this.label5);
			this.grpSearchItems.Controls.Add(this.label4);
			this.grpSearchItems.Controls.Add(this.label3);
			this.grpSearchItems.Controls.Add(this.label2);
			this.grpSearchItems.Controls.Add(this.label1);
			this.grpSearchItems.DataMember = "";
			this.grpSearchItems.DefaultValue = "";
			this.grpSearchItems.FarsiName = "";
			this.grpSearchItems.Location = new System.Drawing.Point(134, 8);
			this.grpSearchItems.Name = "grpSearchItems";
			this.grpSearchItems.Resetable = false;
			this.grpSearchItems.Size = new System.Drawing.Size(512, 240);
			this.grpSearchItems.TabIndex = 11;
			this.grpSearchItems.TabStop = false;
			// 
			// lstFinAccEssence
			// 
			this.lstFinAccEssence.Criteria = null;
			this.lstFinAccEssence.DataMember = "";
			this.lstFinAccEssence.DefaultValue = resources.GetObject("lstFinAccEssence.DefaultValue");
			this.lstFinAccEssence.FarsiName = "";
			this.lstFinAccEssence.Language = MGS.Infra.UI.KeyboardLanguages.English;
			this.lstFinAccEssence.Location = new System.Drawing.Point(240, 88);
			this.lstFinAccEssence.Name = "lstFinAccEssence";
			this.lstFinAccEssence.NullDisplayText = "";
			this.lstFinAccEssence.Required = false;
			this.lstFinAccEssence.Resetable = false;
			this.lstFinAccEssence.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstFinAccEssence.Service = null;
			this.lstFinAccEssence.ShowNull = false;
			this.lstFinAccEssence.Size = new System.Drawing.Size(120, 43);
			this.lstFinAccEssence.TabIndex = 125;
			// 
			// cmbStatus
			// 
			this.cmbStatus.Criteria = null;
			this.cmbStatus.DataMember = "";
			this.cmbStatus.DefaultValue = resources.GetObject("cmbStatus.DefaultValue");
			this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatus.FarsiName = "";
			this.cmbStatus.Language = MGS.Infra.UI.KeyboardLanguages.English;
			this.cmbStatus.Location = new System.Drawing.Point(8, 184);
			this.cmbStatus.Name = "cmbStatus";
			this.cmbStatus.NullDisplayText = "--انتخاب از ليست--";
			this.cmbStatus.Required = false;
			this.cmbStatus.Resetable = false;
			this.cmbStatus.Service = null;
			this.cmbStatus.ShowNull = true;
			this.cmbStatus.Size = new System.Drawing.Size(112, 21);
			this.cmbStatus.TabIndex = 123;
			// 
			// label9
			// 
			this.label9.DataMember = "";
			this.label9.DefaultValue = "";
			this.label9.FarsiName = "";
			this.label9.Location = new System.Drawing.Point(128, 192);
			this.label9.Name = "label9";
			this.label9.Resetable = false;
			this.label9.Size = new System.Drawing.Size(64, 16);
			this.label9.TabIndex = 117;
			this.label9.Text = "وضعيت:";
			// 
			// txtMinorCode
			// 
			this.txtMinorCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtMinorCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtMinorCode.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.txtMinorCode.DataMember = "FinAccMinorCode";
			this.txtMinorCode.DefaultValue = "";
			this.txtMinorCode.FarsiName = "کد فرعي";
			this.txtMinorCode.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtMinorCode.Language = MGS.Infra.UI.KeyboardLanguages.English;
			this.txtMinorCode.Location = new System.Drawing.Point(8, 208);
			this.txtMinorCode.Name = "txtMinorCode";
			this.txtMinorCode.Resetable = true;
			this.txtMinorCode.Size = new System.Drawing.Size(111, 21);
			this.txtMinorCode.TabIndex = 115;
			this.txtMinorCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// label10
			// 
			this.label10.DataMember = "";
			this.label10.DefaultValue = "";
			this.label10.FarsiName = "";
			this.label10.Location = new System.Drawing.Point(128, 208);
			this.label10.Name = "label10";
			this.label10.Resetable = false;
			this.label10.Size = new System.Drawing.Size(64, 20);
			this.label10.TabIndex = 114;
			this.label10.Text = "کد فرعي :";
			// 
			// txtFinAccCode
			// 
			this.txtFinAccCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtFinAccCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtFinAccCode.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
			this.txtFinAccCode.DataMember = "FinAccCode";
			this.txtFinAccCode.DefaultValue = "";
			this.txtFinAccCode.FarsiName = "کد سرفصل";
			this.txtFinAccCode.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccCode.Language = MGS.Infra.UI.KeyboardLanguages.English;
			this.txtFinAccCode.Location = new System.Drawing.Point(272, 16);
			this.txtFinAccCode.Name = "txtFinAccCode";
			this.txtFinAccCode.Resetable = true;
			this.txtFinAccCode.Size = new System.Drawing.Size(136, 21);
			this.txtFinAccCode.TabIndex = 113;
			this.txtFinAccCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtFinAccCreditLimit
			// 
			this.txtFinAccCreditLimit.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccCreditLimit.DataMember = "FinAccCreditLimit";
			this.txtFinAccCreditLimit.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
			this.txtFinAccCreditLimit.DefaultValue = "";
			this.txtFinAccCreditLimit.FarsiName = "سقف بستانکار";
			this.txtFinAccCreditLimit.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccCreditLimit.Location = new System.Drawing.Point(208, 208);
			this.txtFinAccCreditLimit.Name = "txtFinAccCreditLimit";
			this.txtFinAccCreditLimit.Resetable = true;
			this.txtFinAccCreditLimit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccCreditLimit.Size = new System.Drawing.Size(152, 21);
			this.txtFinAccCreditLimit.TabIndex = 112;
			this.txtFinAccCreditLimit.Load += new System.EventHandler(this.txtFinAccCreditLimit_Load);
			// 
			// txtFinAccDebitLimit
			// 
			this.txtFinAccDebitLimit.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccDebitLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccDebitLimit.DataMember = "FinAccDebitLimit";
			this.txtFinAccDebitLimit.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
			this.txtFinAccDebitLimit.DefaultValue = "";
			this.txtFinAccDebitLimit.FarsiName = "سقف بدهکار";
			this.txtFinAccDebitLimit.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccDebitLimit.Location = new System.Drawing.Point(208, 184);
			this.txtFinAccDebitLimit.Name = "txtFinAccDebitLimit";
			this.txtFinAccDebitLimit.Resetable = true;
			this.txtFinAccDebitLimit.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccDebitLimit.Size = new System.Drawing.Size(152, 21);
			this.txtFinAccDebitLimit.TabIndex = 111;
			this.txtFinAccDebitLimit.Load += new System.EventHandler(this.txtFinAccDebitLimit_Load);
			// 
			// txtFinAccMaxValRow
			// 
			this.txtFinAccMaxValRow.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccMaxValRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccMaxValRow.DataMember = "FinAccMaxValRow";
			this.txtFinAccMaxValRow.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
			this.txtFinAccMaxValRow.DefaultValue = "";
			this.txtFinAccMaxValRow.FarsiName = "حداکثر مقدار رديف";
			this.txtFinAccMaxValRow.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccMaxValRow.Location = new System.Drawing.Point(208, 160);
			this.txtFinAccMaxValRow.Name = "txtFinAccMaxValRow";
			this.txtFinAccMaxValRow.Resetable = true;
			this.txtFinAccMaxValRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccMaxValRow.Size = new System.Drawing.Size(152, 21);
			this.txtFinAccMaxValRow.TabIndex = 110;
			this.txtFinAccMaxValRow.Load += new System.EventHandler(this.txtFinAccMaxValRow_Load);
			// 
			// txtFinAccMinValRow
			// 
			this.txtFinAccMinValRow.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccMinValRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccMinValRow.DataMember = "FinAccMinValRow";
			this.txtFinAccMinValRow.DataType = MGS.Infra.UI.Controls.ExType.Numeric;
			this.txtFinAccMinValRow.DefaultValue = "";
			this.txtFinAccMinValRow.FarsiName = "مقدار وارد شده معتبر نميباشد";
			this.txtFinAccMinValRow.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccMinValRow.Location = new System.Drawing.Point(208, 136);
			this.txtFinAccMinValRow.Name = "txtFinAccMinValRow";
			this.txtFinAccMinValRow.Resetable = true;
			this.txtFinAccMinValRow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccMinValRow.Size = new System.Drawing.Size(152, 21);
			this.txtFinAccMinValRow.TabIndex = 109;
			// 
			// txtFinAccEnglishName
			// 
			this.txtFinAccEnglishName.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccEnglishName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccEnglishName.DataFormat = null;
			this.txtFinAccEnglishName.DataMember = "FinAccEnglishName";
			this.txtFinAccEnglishName.DefaultValue = "";
			this.txtFinAccEnglishName.FarsiName = "شرح لاتين سرفصل";
			this.txtFinAccEnglishName.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccEnglishName.Language = MGS.Infra.UI.KeyboardLanguages.English;
			this.txtFinAccEnglishName.Location = new System.Drawing.Point(128, 64);
			this.txtFinAccEnglishName.Name = "txtFinAccEnglishName";
			this.txtFinAccEnglishName.Resetable = true;
			this.txtFinAccEnglishName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccEnglishName.Size = new System.Drawing.Size(280, 21);
			this.txtFinAccEnglishName.TabIndex = 107;
			// 
			// txtFinAccPersianName
			// 
			this.txtFinAccPersianName.BackColor = System.Drawing.SystemColors.Control;
			this.txtFinAccPersianName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtFinAccPersianName.DataFormat = null;
			this.txtFinAccPersianName.DataMember = "FinAccPersianName";
			this.txtFinAccPersianName.DefaultValue = "";
			this.txtFinAccPersianName.FarsiName = "شرح فارسي سرفصل";
			this.txtFinAccPersianName.FocusStyle = MGS.Infra.UI.ControlFocusStyle.DifferentBackColor;
			this.txtFinAccPersianName.Location = new System.Drawing.Point(128, 40);
			this.txtFinAccPersianName.Name = "txtFinAccPersianName";
			this.txtFinAccPersianName.Required = true;
			this.txtFinAccPersianName.Resetable = true;
			this.txtFinAccPersianName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.txtFinAccPersianName.Size = new System.Drawing.Size(280, 21);
			this.txtFinAccPersianName.TabIndex = 106;
			// 
			// groupHaveItems
			// 
			this.groupHaveItems.Controls.Add(this.lstDefaultCurrency);
			this.groupHaveItems.Controls.Add(this.chkFinAccHaveCenter);
			this.groupHaveItems.Controls.Add(this.chkFinAccHaveCurrency);
			this.groupHaveItems.Controls.Add(this.chkFinAccHaveTime);
			this.groupHaveItems.Controls.Add(this.chkFinAccHaveQty);
			this.groupHaveItems.Controls.Add(this.chkFinAccHaveDocument);
			this.groupHaveItems.DataMember = "";
			this.groupHaveItems.DefaultValue = "";
			this.groupHaveItems.FarsiName = "";
			this.groupHaveItems.Location = new System.Drawing.Point(0, 0);
			this.groupHaveItems.Name = "groupHaveItems";
			this.groupHaveItems.Resetable = false;
			this.groupHaveItems.Size = new System.Drawing.Size(120, 176);
			this.groupHaveItems.TabIndex = 105;
			this.groupHaveItems.TabStop = false;
			// 
			// lstDefaultCurrency
			// 
			this.lstDefaultCurrency.Criteria = null;
			this.lstDefaultCurrency.DataMember = "";
			this.lstDefaultCurrency.DefaultValue = resources.GetObject("lstDefaultCurrency.DefaultValue");
			this.lstDefaultCurrency.FarsiName = "";
			this.lstDefaultCurrency.Language = MGS.Infra.UI.KeyboardLanguages.English;
			this.lstDefaultCurrency.Location = new System.Drawing.Point(10, 112);
			this.lstDefaultCurrency.Name = "lstDefaultCurrency";
			this.lstDefaultCurrency.NullDisplayText = "";
			this.lstDefaultCurrency.Required = false;
			this.lstDefaultCurrency.Resetable = false;
			this.lstDefaultCurrency.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
			this.lstDefaultCurrency.Service = null;
			this.lstDefaultCurrency.ShowNull = false;
			this.lstDefaultCurrency.Size = new System.Drawing.Size(104, 56);
			this.lstDefaultCurrency.TabIndex = 127;
			// 
			// chkFinAccHaveCenter
			// 
			this.chkFinAccHaveCenter.DataMember = "FinAccHaveCenter";
			this.chkFinAccHaveCenter.FarsiName = "مرکز پذيري";
			this.chkFinAccHaveCenter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkFinAccHaveCenter.Location = new System.Drawing.Point(8, 10);
			this.chkFinAccHaveCenter.Name = "chkFinAccHaveCenter";
			this.chkFinAccHaveCenter.Size = new System.Drawing.Size(104, 16);
			this.chkFinAccHaveCenter.TabIndex = 15;
			this.chkFinAccHaveCenter.Text = "مرکز پذير است";
			// 
			// chkFinAccHaveCurrency
			// 
			this.chkFinAccHaveCurrency.DataMember = "FinAccHaveCurrency";
			this.chkFinAccHaveCurrency.FarsiName = "ارز پذيري";
			this.chkFinAccHaveCurrency.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkFinAccHaveCurrency.Location = new System.Drawing.Point(8, 90);
			this.chkFinAccHaveCurrency.Name = "chkFinAccHaveCurrency";
			this.chkFinAccHaveCurrency.Size = new System.Drawing.Size(104, 16);
			this.chkFinAccHaveCurrency.TabIndex = 3;
			this.chkFinAccHaveCurrency.Text = "ارز پذير است";
			// 
			// chkFinAccHaveTime
			// 
			this.chkFinAccHaveTime.DataMember = "FinAccHaveTime";
			this.chkFinAccHaveTime.FarsiName = "زمان پذيري";
			this.chkFinAccHaveTime.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkFinAccHaveTime.Location = new System.Drawing.Point(8, 70);
			this.chkFinAccHaveTime.Name = "chkFinAccHaveTime";
			this.chkFinAccHaveTime.Size = new System.Drawing.Size(104, 16);
			this.chkFinAccHaveTime.TabIndex = 2;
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
			this.chkFinAccHaveQty.TabIndex = 1;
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
			this.chkFinAccHaveDocument.TabIndex = 0;
			this.chkFinAccHaveDocument.Text = "مدرک پذير است";
			// 
			// label8
			// 
			this.label8.DataMember = "";
			this.label8.DefaultValue = "";
			this.label8.FarsiName = "";
			this.label8.Location = new System.Drawing.Point(368, 208);
			this.label8.Name = "label8";
			this.label8.Resetable = false;
			this.label8.Size = new System.Drawing.Size(128, 20);
			this.label8.TabIndex = 104;
			this.label8.Text = "سقف بستانکار سرفصل :";
			// 
			// label7
			// 
			this.label7.DataMember = "";
			this.label7.DefaultValue = "";
			this.label7.FarsiName = "";
			this.label7.Location = new System.Drawing.Point(376, 184);
			this.label7.Name = "label7";
			this.label7.Resetable = false;
			this.label7.Size = new System.Drawing.Size(120, 20);
			this.label7.TabIndex = 103;
			this.label7.Text = "سقف بدهکار سرفصل :";
			// 
			// label6
			// 
			this.label6.DataMember = "";
			this.label6.DefaultValue = "";
			this.label6.FarsiName = "";
			this.label6.Location = new System.Drawing.Point(360, 160);
			this.label6.Name = "label6";
			this.label6.Resetable = false;
			this.label6.Size = new System.Drawing.Size(136, 20);
			this.label6.TabIndex = 102;
			this.label6.Text = "حداکثر مقدار در رديف سند :";
			// 
			// label5
			// 
			this.label5.DataMember = "";
			this.label5.DefaultValue = "";
			this.label5.FarsiName = "";
			this.label5.Location = new System.Drawing.Point(360, 136);
			this.label5.Name = "label5";
			this.label5.Resetable = false;
			this.label5.Size = new System.Drawing.Size(136, 20);
			this.label5.TabIndex = 101;
			this.label5.Text = "حداقل مقدار در رديف سند :";
			// 
			// label4
			// 
			this.label4.DataMember = "";
			this.label4.DefaultValue = "";
			this.label4.FarsiName = "";
			this.label4.Location = new System.Drawing.Point(384, 88);
			this.label4.Name = "label4";
			this.label4.Resetable = false;
			this.label4.Size = new System.Drawing.Size(112, 20);
			this.label4.TabIndex = 100;
			this.label4.Text = "ماهيت مانده سرفصل :";
			// 
			// label3
			// 
			this.label3.DataMember = "";
			this.label3.DefaultValue = "";
			this.label3.FarsiName = "";
			this.label3.Location = new System.Drawing.Point(424, 64);
			this.label3.Name = "label3";
			this.label3.Resetable = false;
			this.label3.Size = new System.Drawing.Size(72, 20);
			this.label3.TabIndex = 99;
			this.label3.Text = "*شرح لاتين :";
			// 
			// label2
			// 
			this.label2.DataMember = "";
			this.label2.DefaultValue = "";
			this.label2.FarsiName = "";
			this.label2.Location = new System.Drawing.Point(416, 40);
			this.label2.Name = "label2";
			this.label2.Resetable = false;
			this.label2.Size = new System.Drawing.Size(80, 20);
			this.label2.TabIndex = 98;
			this.label2.Text = "*شرح فارسي :";
			// 
			// label1
			// 
			this.label1.DataMember = "";
			this.label1.DefaultValue = "";
			this.label1.FarsiName = "";
			this.label1.Location = new System.Drawing.Point(424, 16);
			this.label1.Name = "label1";
			this.label1.Resetable = false;
			this.label1.Size = new System.Drawing.Size(72, 20);
			this.label1.TabIndex = 97;
			this.label1.Text = "*کد سرفصل :";
			// 
			// lblCountRecords
			// 
			this.lblCountRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblCountRecords.DataMember = "";
			this.lblCountRecords.DefaultValue = "";
			this.lblCountRecords.FarsiName = "";
			this.lblCountRecords.ForeColor = System.Drawing.Color.IndianRed;
			this.lblCountRecords.Location = new System.Drawing.Point(483, 251);
			this.lblCountRecords.Name = "lblCountRecords";
			this.lblCountRecords.Resetable = false;
			this.lblCountRecords.Size = new System.Drawing.Size(163, 18);
			this.lblCountRecords.TabIndex = 13;
			// 
			// AccGrid
			// 
			this.AccGrid.AddPermissionName = "";
			this.AccGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.AccGrid.AlternatingColors = true;
			this.AccGrid.AlternatingRowFormatStyle.BackColor = System.Drawing.SystemColors.ControlLight;
			this.AccGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.AccGrid.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جهت گروه" +
				" بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
			this.AccGrid.DeletePermissionName = "";
			gridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></Ro" +
				"otTable></GridEXLayoutData>";
			this.AccGrid.DesignTimeLayout = gridEXLayout1;
			this.AccGrid.EditLock = true;
			this.AccGrid.Location = new System.Drawing.Point(0, 272);
			this.AccGrid.Name = "AccGrid";
			this.AccGrid.Relation = null;
			this.AccGrid.SelfSecuritySupport = false;
			this.AccGrid.Size = new System.Drawing.Size(646, 128);
			this.AccGrid.TabIndex = 12;
			this.AccGrid.UpdatePermissionName = "";
			this.AccGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.AccGrid_RowDoubleClick);
			// 
			// lblLikeItems
			// 
			this.lblLikeItems.DataMember = "";
			this.lblLikeItems.DefaultValue = "";
			this.lblLikeItems.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblLikeItems.FarsiName = "";
			this.lblLikeItems.ForeColor = System.Drawing.Color.IndianRed;
			this.lblLikeItems.Location = new System.Drawing.Point(0, 403);
			this.lblLikeItems.Name = "lblLikeItems";
			this.lblLikeItems.Resetable = false;
			this.lblLikeItems.Size = new System.Drawing.Size(646, 23);
			this.lblLikeItems.TabIndex = 14;
			this.lblLikeItems.Text = "*آيتم هايي که ستاره دار مي باشند تقريبي هستند يعني وارد کردن قسمتي از آن " +
				"نيز کافي است.";
			// 
			// btnViewFinAcc
			// 
			this.btnViewFinAcc.BackColor = System.Drawing.Color.Transparent;
			this.btnViewFinAcc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnViewFinAcc.Location = new System.Drawing.Point(8, 80);
			this.btnViewFinAcc.Name = "btnViewFinAcc";
			this.btnViewFinAcc.Size = new System.Drawing.Size(88, 24);
			this.btnViewFinAcc.TabIndex = 15;
			this.btnViewFinAcc.Tag = "براي نمايش جزئيات سرفصل انتخاب شده اينجا را کليک کنيد.";
			this.btnViewFinAcc.Text = "جزئيات ...";
			this.btnViewFinAcc.UseVisualStyleBackColor = false;
			this.btnViewFinAcc.Click += new System.EventHandler(this.btnViewFinAcc_Click);
			// 
			// errRecCount
			// 
			this.errRecCount.ContainerControl = this;
			this.errRecCount.RightToLeft = true;
			// 
			// FinSearchAccCode
			// 
			this.AcceptButton = this.btnSearchNow;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(646, 426);
			this.Controls.Add(this.btnViewFinAcc);
			this.Controls.Add(this.lblLikeItems);
			this.Controls.Add(this.lblCountRecords);
			this.Controls.Add(this.AccGrid);
			this.Controls.Add(this.grpSearchItems);
			this.Controls.Add(this.btnNewSearch);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnSearchNow);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.Name = "FinSearchAccCode";
			this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = " جستجوي سرفصلهاي حسابداري";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinSearchAccCode_FormClosing);
			this.Load += new System.EventHandler(this.FinSearchAccCode_Load);
			this.grpSearchItems.ResumeLayout(false);
			this.grpSearchItems.PerformLayout();
			this.groupHaveItems.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.AccGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errRecCount)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs from the Load handler before the grid is built. Each list gets a Service plus
		/// Value/Display members rather than items, so the control itself loads its rows.
		/// </summary>
		private void FillListBoxs()
		{
			Fill_lstFinAccEssence();
			Fill_lstDefaultCurrency();
		}

		/// <summary>
		/// The essence list shows general-table rows whose GeneralType equals 3. Each item's Value
		/// is the GeneralCode, which the search compares directly against FinAccEssence.
		/// </summary>
		private void Fill_lstFinAccEssence()
		{
			lstFinAccEssence.Items.Clear();
			lstFinAccEssence.ValueMember = GeneralTableTableBase.GeneralCode.ColumnName;
			lstFinAccEssence.DisplayMember = GeneralTableTableBase.GeneralName.ColumnName;
			lstFinAccEssence.Service = new GeneralTableBFL();
			lstFinAccEssence.Criteria = Criteria.EqualCriteria(GeneralTableTableBase.GeneralType.ColumnName, 3);
		}

		/// <summary>
		/// Item values are CurrencyID. The search passes each through Convert.ToDecimal, so they
		/// must be numeric.
		/// </summary>
		private void Fill_lstDefaultCurrency()
		{
			lstDefaultCurrency.DataMember = GeneralCurrencyInfoTableBase.CurrencyID.ColumnName;
			lstDefaultCurrency.ValueMember = GeneralCurrencyInfoTableBase.CurrencyID.ColumnName;
			lstDefaultCurrency.DisplayMember = GeneralCurrencyInfoTableBase.CurrencyPersianName.ColumnName;
			lstDefaultCurrency.Service = new GeneralCurrencyInfoBFL();
		}

		#endregion

		/// <summary>
		/// Column order matters to other handlers. Index 0 is an unbound row-number column, index 1
		/// is FinAccCode (the sort key after each search) and index 2 is FinAccCompleteCode (read
		/// by the row double-click). Widths are integer percentages of the grid's width at call
		/// time; for example, a width of 646 gives 646 * 10 / 100 = 64 for the first column.
		/// </summary>
		private void InitAccGrid()
		{
			UltraGridColumn col = new UltraGridColumn();
			col.Caption = "رديف";
			col.Width = this.AccGrid.Width * 10 / 100;
			col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NumericUpDown;
			col.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeader;
			col.HeaderAlignment = TextAlignment.Center;
			col.TextAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			col.DataMember = FinAccCodesTableBase.FinAccCode.ColumnName;
			col.Caption = "کد سرفصل";
			col.Width  = this.AccGrid.Width * 15 /100;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			col.DataMember = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
			col.Caption = "کد کامل سرفصل";
			col.Width = this.AccGrid.Width * 20 / 100;
			col.HeaderAlignment = TextAlignment.Center;
			col.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeader;
			col.LeftReadingOrder =true;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			col.DataMember = FinAccCodesTableBase.FinAccPersianName.ColumnName;
			col.Caption = "شرح سرفصل";
			col.Width = this.AccGrid.Width * 50 / 100;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			col.DataMember = FinAccCodesTableBase.FinAccEnglishName.ColumnName;
			col.Caption = "شرح انگليسي";
			col.Width = this.AccGrid.Width * 25 / 100;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			// Hidden column for the record ID. Both open-record handlers read its value through
			// FinAccCodesTableBase.FinAccID.ColumnName.
			col.DataMember = FinAccCodesTableBase.FinAccID.ColumnName;
			col.Caption = "ID";
			col.Key = "FinAccID";
			col.Width = 0;
			col.Visible = false;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			//this is hidden because of using editting Form
			this.AccGrid.EditLock = true;

			col = new UltraGridColumn();
			col.DataMember = FinAccCodesTableBase.FinAccEssenceDesc.ColumnName;
			col.Caption = "ماهيت";
			col.Width = this.AccGrid.Width * 15 / 100;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			col.DataMember = FinAccCodesTableBase.CurrencyPersianName.ColumnName;
			col.Caption = "ارز پيش فرض";
			col.Width = this.AccGrid.Width * 15 / 100;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);

			col = new UltraGridColumn();
			// Hidden parent ID, kept in the bound row but never displayed.
			col.DataMember = FinAccCodesTableBase.FinAccParentID.ColumnName;
			col.Caption = "Parent ID";
			col.Key = "FinAccParentID";
			col.Width = 0;
			col.Visible = false;
			col.HeaderAlignment = TextAlignment.Center;
			this.AccGrid.Columns.Add(col);
		}

		/// <summary>
		/// Restores the saved position first, then prepares the lists and grid. The grid must be
		/// built here, because the search handler sorts by Columns[1].
		/// </summary>
		private void FinSearchAccCode_Load(object sender, EventArgs e)
		{
			GeneralModules.LoadFormPos(this);
			FillListBoxs();
			InitAccGrid();

			// Status items are added at runtime. The search reads only SelectedIndex, so their
			// order decides which filter value is used.
			cmbStatus.Items.Add("فعال","فعال");
			cmbStatus.Items.Add("غير فعال","غير فعال");
			cmbStatus.NullDisplayText = "";
		}

		/// <summary>
		/// The Refresh call repaints the cleared count label and the cursor before the query runs.
		/// Each filled field adds one AND clause. An empty field, or an unchecked box, adds
		/// nothing, so it means "any value" rather than "false".
		/// </summary>
		private void btnSearchNow_Click(object sender, EventArgs e)
		{
			this.errRecCount.Clear();
			this.lblCountRecords.Text = "";
			this.Refresh();
			this.Cursor = Cursors.WaitCursor;

			// init Criteria
			Criteria crit = Criteria.GreaterThanCriteria(FinAccCodesTableBase.FinAccID.ColumnName, -1);
			Criteria condition;

			//these parameters are for Like condition
			if(this.txtFinAccCode.Text != "")
			{
				// Pattern match on any substring: entering "12" yields "%12%". The emptiness check
				// uses the untrimmed text, so input of only spaces becomes "%%".
				condition = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccCode.ColumnName,"%" + this.txtFinAccCode.Text.ToString().Trim() + "%");
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.txtFinAccPersianName.Text != "")
			{
				condition = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccPersianName.ColumnName,"%" + this.txtFinAccPersianName.Text.ToString().Trim() + "%");
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.txtFinAccEnglishName.Text != "")
			{
				condition = Criteria.LikeCriteria(FinAccCodesTableBase.FinAccEnglishName.ColumnName,"%" + this.txtFinAccEnglishName.Text.ToString().Trim() + "%");
				crit = Criteria.AndCriteria(crit,condition);
			}

			if(this.txtFinAccMinValRow.Text != "")
			{
				// Keeps rows whose minimum row value is at least the entered number. The text is
				// passed as a string, not parsed.
				condition = Criteria.GreaterThanOrEqualCriteria(FinAccCodesTableBase.FinAccMinValRow.ColumnName,this.txtFinAccMinValRow.Text.ToString().Trim());
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.txtFinAccMaxValRow.Text != "")
			{
				// The three fields below each keep rows whose stored value is at most the entered
				// number.
				condition = Criteria.LessThanOrEqualCriteria(FinAccCodesTableBase.FinAccMaxValRow.ColumnName,this.txtFinAccMaxValRow.Text.ToString().Trim());
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.txtFinAccDebitLimit.Text != "")
			{
				condition = Criteria.LessThanOrEqualCriteria(FinAccCodesTableBase.FinAccDebitLimit.ColumnName,this.txtFinAccDebitLimit.Text.ToString().Trim());
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.txtFinAccCreditLimit.Text != "")
			{
				condition = Criteria.LessThanOrEqualCriteria(FinAccCodesTableBase.FinAccCreditLimit.ColumnName,this.txtFinAccCreditLimit.Text.ToString().Trim());
				crit = Criteria.AndCriteria(crit,condition);
			}
			//this Minor Code is accurate
			if(this.txtMinorCode.Text != "")
			{
				// Unlike the code and name fields, the minor code must match exactly, with no
				// wildcards.
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccMinorCode.ColumnName,
					this.txtMinorCode.Text.ToString().Trim());
				crit = Criteria.AndCriteria(crit,condition);
			}
			//these parameters are for exact condition
			if(this.chkFinAccHaveCenter.Checked)
			{
				// A checked box requires the flag to equal "True". There is no way to search for
				// "False" here.
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccHaveCenter.ColumnName,"True");
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.chkFinAccHaveDocument.Checked)
			{
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccHaveDocument.ColumnName,"True");
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.chkFinAccHaveQty.Checked)
			{
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccHaveQty.ColumnName,"True");
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.chkFinAccHaveTime.Checked)
			{
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccHaveTime.ColumnName,"True");
				crit = Criteria.AndCriteria(crit,condition);
			}
			if(this.chkFinAccHaveCurrency.Checked)
			{
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccHaveCurrency.ColumnName,"True");
				crit = Criteria.AndCriteria(crit,condition);
			}

			// FinAccEssence ListBox Initiation:
			if(this.lstFinAccEssence.SelectedItems.Count >= 1)
			{
				ComboItem item = (ComboItem)this.lstFinAccEssence.SelectedItems[0];
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccEssence.ColumnName,item.Value);
				for(int i=1 ; i<this.lstFinAccEssence.SelectedItems.Count ; i++)
				{
					item = (ComboItem)this.lstFinAccEssence.SelectedItems[i];
					Criteria y = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccEssence.ColumnName,item.Value);
					condition = Criteria.OrCriteria(condition,y);
				}
				crit = Criteria.AndCriteria(crit,condition);
			}

			// Default Currency ListBox Initiation:
			if(this.lstDefaultCurrency.SelectedItems.Count >= 1)
			{
				ComboItem item = (ComboItem)this.lstDefaultCurrency.SelectedItems[0];
				// Same OR-group pattern for currencies. A value that is not numeric makes
				// Convert.ToDecimal throw before any query runs.
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.CurrencyID.ColumnName,Convert.ToDecimal(item.Value));
				for(int i=1 ; i<this.lstDefaultCurrency.SelectedItems.Count ; i++)
				{
					item = (ComboItem)this.lstDefaultCurrency.SelectedItems[i];
					Criteria y = Criteria.EqualCriteria(FinAccCodesTableBase.CurrencyID.ColumnName,Convert.ToDecimal(item.Value));
					condition = Criteria.OrCriteria(condition,y);
				}
				crit = Criteria.AndCriteria(crit,condition);
			}

			// FinAccIsBlock filter:
			if(this.cmbStatus.SelectedIndex > 0)
			{
				condition = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccIsBlock.ColumnName,
					this.cmbStatus.SelectedIndex==1?"False":"True");
				crit = Criteria.AndCriteria(crit,condition);
			}

			// pull out from DB:
			fl = new FinAccCodesBFL();
			// A fresh business object runs each query, and its result replaces dt, so the
			// new-search handler later clears this table.
			dt = (DataTable)fl.GetByCriteria(crit);
			this.AccGrid.SetDataBinding(dt,"");

			// automatic sort setting
			AccGrid.AutomaticSort = true;
			GridEXColumn sortedClm = new GridEXColumn();
			AccGrid.CurrentTable.SortKeys.Clear();
			sortedClm = this.AccGrid.CurrentTable.Columns[1];
			GridEXSortKey key = new GridEXSortKey(sortedClm,Janus.Windows.GridEX.SortOrder.Ascending);
			this.AccGrid.CurrentTable.SortKeys.Add(key);

			// The count comes from the grid's RecordCount after binding.
			this.lblCountRecords.Text = "تعداد رکورد هاي يافته شده " + this.AccGrid.RecordCount.ToString();
			this.errRecCount.SetError(lblCountRecords,"تعداد رکورد");

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Resets every search input, empties the result table and selects status index 0, which
		/// the search treats as "no filter".
		/// </summary>
		private void btnNewSearch_Click(object sender, EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			this.txtFinAccCode.Text = "";

			// Only text and masked boxes placed directly in grpSearchItems are cleared here. The
			// checkboxes and the currency list sit inside groupHaveItems and are reset explicitly
			// below.
			foreach(Control ctrl in this.grpSearchItems.Controls)
			{
				if(ctrl is MGS.Infra.UI.Controls.TextBox || ctrl is MGS.Infra.UI.Controls.MaskedEditBox)
					ctrl.Text = "";
			}

			this.chkFinAccHaveCenter.Checked = false;
			this.chkFinAccHaveDocument.Checked = false;
			this.chkFinAccHaveQty.Checked = false;
			this.chkFinAccHaveTime.Checked = false;
			this.chkFinAccHaveCurrency.Checked = false;

			// Clearing rows keeps dt's columns. Rebinding the now-empty table blanks the grid.
			this.dt.Rows.Clear();
			this.AccGrid.SetDataBinding(dt,"");
			this.lblCountRecords.Text = "";

			this.lstFinAccEssence.SelectedIndex = -1;
			this.lstDefaultCurrency.SelectedIndex = -1;
			this.cmbStatus.SelectedIndex = 0;

			this.errRecCount.Clear();

			this.Cursor = Cursors.Default;
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Reuses the single App.finAccCodedlg instance while it is alive, and builds a new one
		/// only when it is null or disposed. It is given this form's MDI parent.
		/// </summary>
		private void AccGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			//show a Document(Edit) form
			if(App.finAccCodedlg == null || App.finAccCodedlg.IsDisposed 
				)
				App.finAccCodedlg = new FinAccCode();

			App.finAccCodedlg.MdiParent = this.MdiParent;
			App.finAccCodedlg.Show();

			// Show runs before the node selection, and Cells[2] is the complete-code column. FinID
			// is then set from the hidden ID column.
			App.finAccCodedlg.SelectFinAccNode(e.Row.Cells[2].Value.ToString());
			App.finAccCodedlg.finAccCodeInfo.FinID = Convert.ToInt64(e.Row.Cells[FinAccCodesTableBase.FinAccID.ColumnName].Value);

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Acts only when exactly one grid item is selected; otherwise nothing happens. Unlike the
		/// double-click, it sets FinID but does not select a node by complete code.
		/// </summary>
		private void btnViewFinAcc_Click(object sender, EventArgs e)
		{
			if(this.AccGrid.SelectedItems.Count == 1)
			{
				//show a Document(Edit) form
				if(App.finAccCodedlg == null || App.finAccCodedlg.IsDisposed
					)
					App.finAccCodedlg = new FinAccCode();

				App.finAccCodedlg.MdiParent = this.MdiParent;
				App.finAccCodedlg.Show();

				App.finAccCodedlg.finAccCodeInfo.FinID = 
					Convert.ToInt64(this.AccGrid.SelectedItems[0].GetRow().Cells[FinAccCodesTableBase.FinAccID.ColumnName].Value);
			}
		}

		private void txtFinAccDebitLimit_Load(object sender, EventArgs e)
		{
		
		}

		private void txtFinAccCreditLimit_Load(object sender, EventArgs e)
		{
		
		}

		private void txtFinAccMaxValRow_Load(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// Saves the position that GeneralModules.LoadFormPos restores in the Load handler.
		/// </summary>
		private void FinSearchAccCode_FormClosing(object sender, FormClosingEventArgs e)
		{
			GeneralModules.SaveFormPos(this);
		}
	}
}
