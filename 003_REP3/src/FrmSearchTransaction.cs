/*
 * Searches stored treasury documents. The user fills range, text and list filters on two tabs.
 * btnSearchNow_Click turns them into one where clause, partly through MGS.Data.Criteria objects
 * and partly as raw SQL text, and passes it to TreasuryTempDocsBFL, whose DataTable is bound to
 * gridRows. Load fills the type, status and period lists and builds the summary column layout;
 * chkSearchResultType switches between that layout and a per-row layout and runs the search again.
 * The field dt holds the latest result and is shared by the search and the reset button.
 * Double-clicking a row opens that document in the app-wide transaction window, but only when it
 * belongs to the current financial period.
 */
namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// The window position is restored in Load and saved in FormClosing through GeneralModules.
    /// Enter runs the search because AcceptButton is btnSearchNow.
    /// </summary>
    public class FrmSearchTransaction : System.Windows.Forms.Form
    {
        private MGS.Infra.UI.Controls.TabControl tabSearchItems;
        private System.Windows.Forms.TabPage tabPage1;
        private MGS.Infra.UI.Controls.Label label5;
        private MGS.Infra.UI.Controls.Label label3;
        private MGS.Infra.UI.Controls.Label label1;
        private MGS.Infra.UI.Controls.Label label7;
        /// <summary>
        /// Multi-select list of document types. The selected values are joined with OR on the
        /// DocType column and converted to decimal before comparison.
        /// </summary>
        private MGS.Infra.UI.Controls.ListBox lstTransactionType;
        /// <summary>
        /// When either document-number box is non-empty, its trimmed text must parse as a decimal,
        /// or the search stops with a message before any query runs.
        /// </summary>
        private MGS.Infra.UI.Controls.TextBox txtTransactionNoFrom;
        private MGS.Infra.UI.Controls.TextBox txtTransactionNoTo;
        private MGS.Infra.UI.Controls.TextBox txtTransactionTitle;
        private MGS.Infra.UI.Controls.Label label10;
        private MGS.Infra.UI.Controls.Label label12;
        private MGS.Infra.UI.Controls.TextBox txtTransactionDDesc;
        private MGS.Infra.UI.Controls.Label label13;
        /// <summary>
        /// The amount boxes are Int64 fields formatted "###,###", so their text can hold group
        /// separators; replcaceMoneyToInt strips those before conversion.
        /// </summary>
        private MGS.Infra.UI.Controls.TextBox txtDebitPriceFrom;
        private MGS.Infra.UI.Controls.TextBox txtDebitPriceTo;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridRows;
        private MGS.Infra.UI.Controls.Label label14;
        private MGS.Infra.UI.Controls.TextBox txtTransactionEnglishTitle;
        private MGS.Infra.UI.Controls.Label label15;
        private MGS.Infra.UI.Controls.Label label16;
        private MGS.Infra.UI.Controls.Label label6;
        private MGS.Infra.UI.Controls.Label label21;
        /// <summary>
        /// The total boxes filter on the SumDebitPrice and SumCreditPrice columns by bare name
        /// rather than on a per-row price column.
        /// </summary>
        private MGS.Infra.UI.Controls.TextBox txtTotalCreditPriceTo;
        private MGS.Infra.UI.Controls.TextBox txtTotalCreditPriceFrom;
        private MGS.Infra.UI.Controls.TextBox txtTotalDebitPriceFrom;
        private MGS.Infra.UI.Controls.Label label18;
        private MGS.Infra.UI.Controls.Label label19;
        private MGS.Infra.UI.Controls.Label label20;
        private MGS.Infra.UI.Controls.TextBox txtTotalDebitPriceTo;
        private MGS.Infra.UI.Controls.TextBox txtCreditPriceTo;
        private MGS.Infra.UI.Controls.TextBox txtCreditPriceFrom;
        private MGS.Infra.UI.Controls.GroupBox grpHDate;
        private MGS.Infra.UI.Controls.Label label2;
        /// <summary>
        /// Gates the date range: the two date pickers are added to the filter only while this box
        /// is checked, and it also enables or disables the controls tagged "EnableDisable".
        /// </summary>
        private MGS.Infra.UI.Controls.CheckBox chkHDate;
        private MGS.Infra.UI.Controls.DateTimePicker dtTransactionDateFrom;
        private MGS.Infra.UI.Controls.Label label8;
        private MGS.Infra.UI.Controls.DateTimePicker dtTransactionDateTo;
        private MGS.Infra.UI.Controls.DateTimePicker dateTimePicker3;
        private MGS.Infra.UI.Controls.Label label31;
        private System.Windows.Forms.Button btnSearchNow;
        private System.Windows.Forms.Button btnNewSearch;
        private System.Windows.Forms.Button btnExit;
        private MGS.Infra.UI.Controls.GroupBox grpCurrency;
        private MGS.Infra.UI.Controls.GroupBox grpDebit_Credit;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btnDetail;
        private System.ComponentModel.IContainer components;
        private MGS.Infra.UI.Controls.Label lblCountRecords;
        /// <summary>
        /// Multi-select status list; the selected values are OR'ed against FinTransactionsHStatus
        /// after conversion to Int32.
        /// </summary>
        private MGS.Infra.UI.Controls.ListBox lstStatus;
        private MGS.Infra.UI.Controls.Label label30;
        /// <summary>
        /// Used only to place an icon with a tooltip next to lblCountRecords after a successful
        /// search, and cleared before each new search.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errCountRecord;
        /// <summary>
        /// Starts as an empty table, is replaced by every search result and is emptied by
        /// btnNewSearch_Click. Because it is the grid's data source after a search, clearing its
        /// rows also empties the grid.
        /// </summary>
        private System.Data.DataTable dt = new System.Data.DataTable();
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Multi-select period list whose values are written as raw numbers into an IN list in the
        /// where clause; FillTransPeriodList preselects the current period.
        /// </summary>
        private MGS.Infra.UI.Controls.ListBox lstPeriods;
        /// <summary>
        /// Account-code mask; its masked text is matched with LIKE against
        /// FinAccCompleteCodeWithDash, after runs of edge dashes are trimmed.
        /// </summary>
        private Dalvonor.Treasury.UI.Controls.FinAccCodeMask finAccCodeMask1;
        /// <summary>
        /// Switches the grid between the summary layout of InitGridHeader and the per-row layout of
        /// InitGridHeaderDetail. It also picks which TreasuryTempDocsBFL search method runs.
        /// </summary>
        private System.Windows.Forms.CheckBox chkSearchResultType;

        public FrmSearchTransaction()
        {
            this.InitializeComponent();
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((this.components != null))
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Designer layout. The four list and text filters on tabPage1 and the amount ranges on
        /// tabPage2 are the controls that btnSearchNow_Click reads. The two date pickers, label2
        /// and label8 carry the "EnableDisable" tag that chkHDate_CheckedChanged looks for. All
        /// three list boxes use MultiSimple selection, which is why the search loops over
        /// SelectedItems.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSearchTransaction));
            Dalvonor.Treasury.UI.FinAccCodeInfo finAccCodeInfo1 = new Dalvonor.Treasury.UI.FinAccCodeInfo();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.tabSearchItems = new MGS.Infra.UI.Controls.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grpCurrency = new MGS.Infra.UI.Controls.GroupBox();
            this.lstPeriods = new MGS.Infra.UI.Controls.ListBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lstStatus = new MGS.Infra.UI.Controls.ListBox();
            this.label30 = new MGS.Infra.UI.Controls.Label();
            this.grpDebit_Credit = new MGS.Infra.UI.Controls.GroupBox();
            this.label13 = new MGS.Infra.UI.Controls.Label();
            this.txtDebitPriceFrom = new MGS.Infra.UI.Controls.TextBox();
            this.txtDebitPriceTo = new MGS.Infra.UI.Controls.TextBox();
            this.label14 = new MGS.Infra.UI.Controls.Label();
            this.label15 = new MGS.Infra.UI.Controls.Label();
            this.label16 = new MGS.Infra.UI.Controls.Label();
            this.txtCreditPriceTo = new MGS.Infra.UI.Controls.TextBox();
            this.txtCreditPriceFrom = new MGS.Infra.UI.Controls.TextBox();
            this.txtTotalDebitPriceFrom = new MGS.Infra.UI.Controls.TextBox();
            this.txtTotalCreditPriceTo = new MGS.Infra.UI.Controls.TextBox();
            this.txtTotalCreditPriceFrom = new MGS.Infra.UI.Controls.TextBox();
            this.txtTotalDebitPriceTo = new MGS.Infra.UI.Controls.TextBox();
            this.label18 = new MGS.Infra.UI.Controls.Label();
            this.label19 = new MGS.Infra.UI.Controls.Label();
            this.label20 = new MGS.Infra.UI.Controls.Label();
            this.label21 = new MGS.Infra.UI.Controls.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.finAccCodeMask1 = new Dalvonor.Treasury.UI.Controls.FinAccCodeMask();
            this.grpHDate = new MGS.Infra.UI.Controls.GroupBox();
            this.chkHDate = new MGS.Infra.UI.Controls.CheckBox();
            this.label8 = new MGS.Infra.UI.Controls.Label();
            this.dtTransactionDateTo = new MGS.Infra.UI.Controls.DateTimePicker();
            this.dtTransactionDateFrom = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label2 = new MGS.Infra.UI.Controls.Label();
            this.label6 = new MGS.Infra.UI.Controls.Label();
            this.label10 = new MGS.Infra.UI.Controls.Label();
            this.lstTransactionType = new MGS.Infra.UI.Controls.ListBox();
            this.label5 = new MGS.Infra.UI.Controls.Label();
            this.label3 = new MGS.Infra.UI.Controls.Label();
            this.label1 = new MGS.Infra.UI.Controls.Label();
            this.label7 = new MGS.Infra.UI.Controls.Label();
            this.label12 = new MGS.Infra.UI.Controls.Label();
            this.txtTransactionDDesc = new MGS.Infra.UI.Controls.TextBox();
            this.txtTransactionEnglishTitle = new MGS.Infra.UI.Controls.TextBox();
            this.txtTransactionTitle = new MGS.Infra.UI.Controls.TextBox();
            this.txtTransactionNoFrom = new MGS.Infra.UI.Controls.TextBox();
            this.txtTransactionNoTo = new MGS.Infra.UI.Controls.TextBox();
            this.dateTimePicker3 = new MGS.Infra.UI.Controls.DateTimePicker();
            this.label31 = new MGS.Infra.UI.Controls.Label();
            this.btnSearchNow = new System.Windows.Forms.Button();
            this.btnNewSearch = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnDetail = new System.Windows.Forms.Button();
            this.gridRows = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.lblCountRecords = new MGS.Infra.UI.Controls.Label();
            this.errCountRecord = new System.Windows.Forms.ErrorProvider(this.components);
            this.chkSearchResultType = new System.Windows.Forms.CheckBox();
            this.tabSearchItems.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpCurrency.SuspendLayout();
            this.grpDebit_Credit.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpHDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errCountRecord)).BeginInit();
            this.SuspendLayout();
            // 
            // tabSearchItems
            // 
            this.tabSearchItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tabSearchItems.Controls.Add(this.tabPage2);
            this.tabSearchItems.Controls.Add(this.tabPage1);
            this.tabSearchItems.Location = new System.Drawing.Point(104, 0);
            this.tabSearchItems.Mirrored = false;
            this.tabSearchItems.Name = "tabSearchItems";
            this.tabSearchItems.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tabSearchItems.SelectedIndex = 0;
            this.tabSearchItems.Size = new System.Drawing.Size(688, 208);
            this.tabSearchItems.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grpCurrency);
            this.tabPage2.Controls.Add(this.grpDebit_Credit);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(680, 182);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "مبالغ، دوره هاي مالي،  وضعيت و نوع ارز";
            // 
            // grpCurrency
            // 
            this.grpCurrency.Controls.Add(this.lstPeriods);
            this.grpCurrency.Controls.Add(this.label22);
            this.grpCurrency.Controls.Add(this.lstStatus);
            this.grpCurrency.Controls.Add(this.label30);
            this.grpCurrency.DataMember = "";
            this.grpCurrency.DefaultValue = "";
            this.grpCurrency.FarsiName = "";
            this.grpCurrency.Location = new System.Drawing.Point(48, 0);
            this.grpCurrency.Name = "grpCurrency";
            this.grpCurrency.Resetable = false;
            this.grpCurrency.Size = new System.Drawing.Size(248, 120);
            this.grpCurrency.TabIndex = 120;
            this.grpCurrency.TabStop = false;
            // 
            // lstPeriods
            // 
            this.lstPeriods.Criteria = null;
            this.lstPeriods.DataMember = "";
            this.lstPeriods.DefaultValue = ((object)(resources.GetObject("lstPeriods.DefaultValue")));
            this.lstPeriods.FarsiName = "";
            this.lstPeriods.FormattingEnabled = true;
            this.lstPeriods.Language = MGS.Infra.UI.KeyboardLanguages.English_America_Europe_UK;
            this.lstPeriods.Location = new System.Drawing.Point(6, 37);
            this.lstPeriods.Name = "lstPeriods";
            this.lstPeriods.NullDisplayText = "";
            this.lstPeriods.Required = false;
            this.lstPeriods.Resetable = false;
            this.lstPeriods.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstPeriods.Service = null;
            this.lstPeriods.ShowNull = false;
            this.lstPeriods.Size = new System.Drawing.Size(85, 69);
            this.lstPeriods.TabIndex = 139;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 16);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(56, 13);
            this.label22.TabIndex = 138;
            this.label22.Text = "دوره مالي:";
            // 
            // lstStatus
            // 
            this.lstStatus.Criteria = null;
            this.lstStatus.DataMember = "";
            this.lstStatus.DefaultValue = ((object)(resources.GetObject("lstStatus.DefaultValue")));
            this.lstStatus.FarsiName = "";
            this.lstStatus.Language = MGS.Infra.UI.KeyboardLanguages.English_America_Europe_UK;
            this.lstStatus.Location = new System.Drawing.Point(97, 39);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.NullDisplayText = "";
            this.lstStatus.Required = false;
            this.lstStatus.Resetable = false;
            this.lstStatus.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstStatus.Service = null;
            this.lstStatus.ShowNull = false;
            this.lstStatus.Size = new System.Drawing.Size(70, 69);
            this.lstStatus.TabIndex = 136;
            // 
            // label30
            // 
            this.label30.DataMember = "";
            this.label30.DefaultValue = "";
            this.label30.FarsiName = "";
            this.label30.Location = new System.Drawing.Point(89, 16);
            this.label30.Name = "label30";
            this.label30.Resetable = false;
            this.label30.Size = new System.Drawing.Size(72, 23);
            this.label30.TabIndex = 137;
            this.label30.Text = "وضعيت  :";
            // 
            // grpDebit_Credit
            // 
            this.grpDebit_Credit.Controls.Add(this.label13);
            this.grpDebit_Credit.Controls.Add(this.txtDebitPriceFrom);
            this.grpDebit_Credit.Controls.Add(this.txtDebitPriceTo);
            this.grpDebit_Credit.Controls.Add(this.label14);
            this.grpDebit_Credit.Controls.Add(this.label15);
            this.grpDebit_Credit.Controls.Add(this.label16);
            this.grpDebit_Credit.Controls.Add(this.txtCreditPriceTo);
            this.grpDebit_Credit.Controls.Add(this.txtCreditPriceFrom);
            this.grpDebit_Credit.Controls.Add(this.txtTotalDebitPriceFrom);
            this.grpDebit_Credit.Controls.Add(this.txtTotalCreditPriceTo);
            this.grpDebit_Credit.Controls.Add(this.txtTotalCreditPriceFrom);
            this.grpDebit_Credit.Controls.Add(this.txtTotalDebitPriceTo);
            this.grpDebit_Credit.Controls.Add(this.label18);
            this.grpDebit_Credit.Controls.Add(this.label19);
            this.grpDebit_Credit.Controls.Add(this.label20);
            this.grpDebit_Credit.Controls.Add(this.label21);
            this.grpDebit_Credit.DataMember = "";
            this.grpDebit_Credit.DefaultValue = "";
            this.grpDebit_Credit.FarsiName = "";
            this.grpDebit_Credit.Location = new System.Drawing.Point(304, 0);
            this.grpDebit_Credit.Name = "grpDebit_Credit";
            this.grpDebit_Credit.Resetable = false;
            this.grpDebit_Credit.Size = new System.Drawing.Size(360, 112);
            this.grpDebit_Credit.TabIndex = 118;
            this.grpDebit_Credit.TabStop = false;
            // 
            // label13
            // 
            this.label13.DataMember = "";
            this.label13.DefaultValue = "";
            this.label13.FarsiName = "";
            this.label13.Location = new System.Drawing.Point(280, 13);
            this.label13.Name = "label13";
            this.label13.Resetable = false;
            this.label13.Size = new System.Drawing.Size(72, 23);
            this.label13.TabIndex = 123;
            this.label13.Text = "بدهکاري از:";
            // 
            // txtDebitPriceFrom
            // 
            this.txtDebitPriceFrom.BackColor = System.Drawing.SystemColors.Control;
            this.txtDebitPriceFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebitPriceFrom.DataFormat = "###,###";
            this.txtDebitPriceFrom.DataMember = "";
            this.txtDebitPriceFrom.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtDebitPriceFrom.DefaultValue = "";
            this.txtDebitPriceFrom.FarsiName = "";
            this.txtDebitPriceFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtDebitPriceFrom.Location = new System.Drawing.Point(152, 13);
            this.txtDebitPriceFrom.Name = "txtDebitPriceFrom";
            this.txtDebitPriceFrom.Resetable = true;
            this.txtDebitPriceFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDebitPriceFrom.Size = new System.Drawing.Size(112, 21);
            this.txtDebitPriceFrom.TabIndex = 110;
            // 
            // txtDebitPriceTo
            // 
            this.txtDebitPriceTo.BackColor = System.Drawing.SystemColors.Control;
            this.txtDebitPriceTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDebitPriceTo.DataFormat = "###,###";
            this.txtDebitPriceTo.DataMember = "";
            this.txtDebitPriceTo.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtDebitPriceTo.DefaultValue = "";
            this.txtDebitPriceTo.FarsiName = "";
            this.txtDebitPriceTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtDebitPriceTo.Location = new System.Drawing.Point(8, 13);
            this.txtDebitPriceTo.Name = "txtDebitPriceTo";
            this.txtDebitPriceTo.Resetable = true;
            this.txtDebitPriceTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtDebitPriceTo.Size = new System.Drawing.Size(112, 21);
            this.txtDebitPriceTo.TabIndex = 111;
            // 
            // label14
            // 
            this.label14.DataMember = "";
            this.label14.DefaultValue = "";
            this.label14.FarsiName = "";
            this.label14.Location = new System.Drawing.Point(128, 13);
            this.label14.Name = "label14";
            this.label14.Resetable = false;
            this.label14.Size = new System.Drawing.Size(16, 23);
            this.label14.TabIndex = 124;
            this.label14.Text = "تا:";
            // 
            // label15
            // 
            this.label15.DataMember = "";
            this.label15.DefaultValue = "";
            this.label15.FarsiName = "";
            this.label15.Location = new System.Drawing.Point(280, 40);
            this.label15.Name = "label15";
            this.label15.Resetable = false;
            this.label15.Size = new System.Drawing.Size(72, 23);
            this.label15.TabIndex = 125;
            this.label15.Text = "بستانکاري از:";
            // 
            // label16
            // 
            this.label16.DataMember = "";
            this.label16.DefaultValue = "";
            this.label16.FarsiName = "";
            this.label16.Location = new System.Drawing.Point(128, 40);
            this.label16.Name = "label16";
            this.label16.Resetable = false;
            this.label16.Size = new System.Drawing.Size(16, 23);
            this.label16.TabIndex = 122;
            this.label16.Text = "تا:";
            // 
            // txtCreditPriceTo
            // 
            this.txtCreditPriceTo.BackColor = System.Drawing.SystemColors.Control;
            this.txtCreditPriceTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditPriceTo.DataFormat = "###,###";
            this.txtCreditPriceTo.DataMember = "";
            this.txtCreditPriceTo.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtCreditPriceTo.DefaultValue = "";
            this.txtCreditPriceTo.FarsiName = "";
            this.txtCreditPriceTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtCreditPriceTo.Location = new System.Drawing.Point(8, 40);
            this.txtCreditPriceTo.Name = "txtCreditPriceTo";
            this.txtCreditPriceTo.Resetable = true;
            this.txtCreditPriceTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCreditPriceTo.Size = new System.Drawing.Size(112, 21);
            this.txtCreditPriceTo.TabIndex = 113;
            // 
            // txtCreditPriceFrom
            // 
            this.txtCreditPriceFrom.BackColor = System.Drawing.SystemColors.Control;
            this.txtCreditPriceFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreditPriceFrom.DataFormat = "###,###";
            this.txtCreditPriceFrom.DataMember = "";
            this.txtCreditPriceFrom.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtCreditPriceFrom.DefaultValue = "";
            this.txtCreditPriceFrom.FarsiName = "";
            this.txtCreditPriceFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtCreditPriceFrom.Location = new System.Drawing.Point(152, 40);
            this.txtCreditPriceFrom.Name = "txtCreditPriceFrom";
            this.txtCreditPriceFrom.Resetable = true;
            this.txtCreditPriceFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtCreditPriceFrom.Size = new System.Drawing.Size(112, 21);
            this.txtCreditPriceFrom.TabIndex = 112;
            // 
            // txtTotalDebitPriceFrom
            // 
            this.txtTotalDebitPriceFrom.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalDebitPriceFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalDebitPriceFrom.DataFormat = "###,###";
            this.txtTotalDebitPriceFrom.DataMember = "";
            this.txtTotalDebitPriceFrom.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtTotalDebitPriceFrom.DefaultValue = "";
            this.txtTotalDebitPriceFrom.FarsiName = "";
            this.txtTotalDebitPriceFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTotalDebitPriceFrom.Location = new System.Drawing.Point(152, 64);
            this.txtTotalDebitPriceFrom.Name = "txtTotalDebitPriceFrom";
            this.txtTotalDebitPriceFrom.Resetable = true;
            this.txtTotalDebitPriceFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalDebitPriceFrom.Size = new System.Drawing.Size(112, 21);
            this.txtTotalDebitPriceFrom.TabIndex = 114;
            // 
            // txtTotalCreditPriceTo
            // 
            this.txtTotalCreditPriceTo.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalCreditPriceTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalCreditPriceTo.DataFormat = "###,###";
            this.txtTotalCreditPriceTo.DataMember = "";
            this.txtTotalCreditPriceTo.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtTotalCreditPriceTo.DefaultValue = "";
            this.txtTotalCreditPriceTo.FarsiName = "";
            this.txtTotalCreditPriceTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTotalCreditPriceTo.Location = new System.Drawing.Point(8, 88);
            this.txtTotalCreditPriceTo.Name = "txtTotalCreditPriceTo";
            this.txtTotalCreditPriceTo.Resetable = true;
            this.txtTotalCreditPriceTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalCreditPriceTo.Size = new System.Drawing.Size(112, 21);
            this.txtTotalCreditPriceTo.TabIndex = 117;
            // 
            // txtTotalCreditPriceFrom
            // 
            this.txtTotalCreditPriceFrom.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalCreditPriceFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalCreditPriceFrom.DataFormat = "###,###";
            this.txtTotalCreditPriceFrom.DataMember = "";
            this.txtTotalCreditPriceFrom.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtTotalCreditPriceFrom.DefaultValue = "";
            this.txtTotalCreditPriceFrom.FarsiName = "";
            this.txtTotalCreditPriceFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTotalCreditPriceFrom.Location = new System.Drawing.Point(152, 88);
            this.txtTotalCreditPriceFrom.Name = "txtTotalCreditPriceFrom";
            this.txtTotalCreditPriceFrom.Resetable = true;
            this.txtTotalCreditPriceFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalCreditPriceFrom.Size = new System.Drawing.Size(112, 21);
            this.txtTotalCreditPriceFrom.TabIndex = 116;
            // 
            // txtTotalDebitPriceTo
            // 
            this.txtTotalDebitPriceTo.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotalDebitPriceTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalDebitPriceTo.DataFormat = "###,###";
            this.txtTotalDebitPriceTo.DataMember = "";
            this.txtTotalDebitPriceTo.DataType = MGS.Infra.UI.Controls.ExType.Int64;
            this.txtTotalDebitPriceTo.DefaultValue = "";
            this.txtTotalDebitPriceTo.FarsiName = "";
            this.txtTotalDebitPriceTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTotalDebitPriceTo.Location = new System.Drawing.Point(8, 64);
            this.txtTotalDebitPriceTo.Name = "txtTotalDebitPriceTo";
            this.txtTotalDebitPriceTo.Resetable = true;
            this.txtTotalDebitPriceTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTotalDebitPriceTo.Size = new System.Drawing.Size(112, 21);
            this.txtTotalDebitPriceTo.TabIndex = 115;
            // 
            // label18
            // 
            this.label18.DataMember = "";
            this.label18.DefaultValue = "";
            this.label18.FarsiName = "";
            this.label18.Location = new System.Drawing.Point(264, 64);
            this.label18.Name = "label18";
            this.label18.Resetable = false;
            this.label18.Size = new System.Drawing.Size(88, 23);
            this.label18.TabIndex = 123;
            this.label18.Text = "جمع بدهکاري از:";
            // 
            // label19
            // 
            this.label19.DataMember = "";
            this.label19.DefaultValue = "";
            this.label19.FarsiName = "";
            this.label19.Location = new System.Drawing.Point(128, 64);
            this.label19.Name = "label19";
            this.label19.Resetable = false;
            this.label19.Size = new System.Drawing.Size(16, 23);
            this.label19.TabIndex = 124;
            this.label19.Text = "تا:";
            // 
            // label20
            // 
            this.label20.DataMember = "";
            this.label20.DefaultValue = "";
            this.label20.FarsiName = "";
            this.label20.Location = new System.Drawing.Point(128, 88);
            this.label20.Name = "label20";
            this.label20.Resetable = false;
            this.label20.Size = new System.Drawing.Size(16, 16);
            this.label20.TabIndex = 122;
            this.label20.Text = "تا:";
            // 
            // label21
            // 
            this.label21.DataMember = "";
            this.label21.DefaultValue = "";
            this.label21.FarsiName = "";
            this.label21.Location = new System.Drawing.Point(264, 88);
            this.label21.Name = "label21";
            this.label21.Resetable = false;
            this.label21.Size = new System.Drawing.Size(88, 16);
            this.label21.TabIndex = 125;
            this.label21.Text = "جمع بستانکاري از:";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.finAccCodeMask1);
            this.tabPage1.Controls.Add(this.grpHDate);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.lstTransactionType);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.txtTransactionDDesc);
            this.tabPage1.Controls.Add(this.txtTransactionEnglishTitle);
            this.tabPage1.Controls.Add(this.txtTransactionTitle);
            this.tabPage1.Controls.Add(this.txtTransactionNoFrom);
            this.tabPage1.Controls.Add(this.txtTransactionNoTo);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(680, 182);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "مشخصات پايه و نوع سند حسابداري";
            // 
            // finAccCodeMask1
            // 
            this.finAccCodeMask1.AutoTrim = true;
            finAccCodeInfo1.CompleteCode = "";
            finAccCodeInfo1.FinAccDataRow = null;
            finAccCodeInfo1.FinID = ((long)(-1));
            this.finAccCodeMask1.FinAccItem = finAccCodeInfo1;
            this.finAccCodeMask1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.finAccCodeMask1.HasLastLevelSearchOption = true;
            this.finAccCodeMask1.Location = new System.Drawing.Point(19, 61);
            this.finAccCodeMask1.MaskType = Dalvonor.Treasury.UI.FinAccCodeMaskTypes.Complete;
            this.finAccCodeMask1.Name = "finAccCodeMask1";
            this.finAccCodeMask1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.finAccCodeMask1.Size = new System.Drawing.Size(114, 21);
            this.finAccCodeMask1.TabIndex = 119;
            this.finAccCodeMask1.TextWithMask = "";
            this.finAccCodeMask1.TextWithOutMask = "";
            // 
            // grpHDate
            // 
            this.grpHDate.Controls.Add(this.chkHDate);
            this.grpHDate.Controls.Add(this.label8);
            this.grpHDate.Controls.Add(this.dtTransactionDateTo);
            this.grpHDate.Controls.Add(this.dtTransactionDateFrom);
            this.grpHDate.Controls.Add(this.label2);
            this.grpHDate.DataMember = "";
            this.grpHDate.DefaultValue = "";
            this.grpHDate.FarsiName = "";
            this.grpHDate.Location = new System.Drawing.Point(344, 34);
            this.grpHDate.Name = "grpHDate";
            this.grpHDate.Resetable = false;
            this.grpHDate.Size = new System.Drawing.Size(328, 48);
            this.grpHDate.TabIndex = 117;
            this.grpHDate.TabStop = false;
            // 
            // chkHDate
            // 
            this.chkHDate.ForeColor = System.Drawing.Color.Red;
            this.chkHDate.Location = new System.Drawing.Point(246, 0);
            this.chkHDate.Name = "chkHDate";
            this.chkHDate.Size = new System.Drawing.Size(72, 24);
            this.chkHDate.TabIndex = 101;
            this.chkHDate.Text = "تاريخ سند";
            this.chkHDate.CheckedChanged += new System.EventHandler(this.chkHDate_CheckedChanged);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.DataMember = "";
            this.label8.DefaultValue = "";
            this.label8.FarsiName = "";
            this.label8.Location = new System.Drawing.Point(123, 21);
            this.label8.Name = "label8";
            this.label8.Resetable = false;
            this.label8.Size = new System.Drawing.Size(16, 20);
            this.label8.TabIndex = 101;
            this.label8.Tag = "EnableDisable";
            this.label8.Text = "تا:";
            // 
            // dtTransactionDateTo
            // 
            this.dtTransactionDateTo.AllowPromptAsInput = true;
            this.dtTransactionDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtTransactionDateTo.AsciiOnly = false;
            this.dtTransactionDateTo.BackColor = System.Drawing.SystemColors.Control;
            this.dtTransactionDateTo.BeepOnError = false;
            this.dtTransactionDateTo.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransactionDateTo.DataMember = "";
            this.dtTransactionDateTo.FarsiName = "تاريخ سند تا";
            this.dtTransactionDateTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.dtTransactionDateTo.HidePromptOnLeave = false;
            this.dtTransactionDateTo.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtTransactionDateTo.Location = new System.Drawing.Point(11, 21);
            this.dtTransactionDateTo.Mask = "1000/00/00";
            this.dtTransactionDateTo.Name = "dtTransactionDateTo";
            this.dtTransactionDateTo.PromptChar = '_';
            this.dtTransactionDateTo.RejectInputOnFirstFailure = false;
            this.dtTransactionDateTo.Required = false;
            this.dtTransactionDateTo.Resetable = true;
            this.dtTransactionDateTo.ResetOnPrompt = true;
            this.dtTransactionDateTo.ResetOnSpace = true;
            this.dtTransactionDateTo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtTransactionDateTo.Size = new System.Drawing.Size(104, 21);
            this.dtTransactionDateTo.SkipLiterals = true;
            this.dtTransactionDateTo.SolarValue = false;
            this.dtTransactionDateTo.TabIndex = 103;
            this.dtTransactionDateTo.Tag = "EnableDisable";
            this.dtTransactionDateTo.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransactionDateTo.TimeControlEnable = false;
            // 
            // dtTransactionDateFrom
            // 
            this.dtTransactionDateFrom.AllowPromptAsInput = true;
            this.dtTransactionDateFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtTransactionDateFrom.AsciiOnly = false;
            this.dtTransactionDateFrom.BackColor = System.Drawing.SystemColors.Control;
            this.dtTransactionDateFrom.BeepOnError = false;
            this.dtTransactionDateFrom.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransactionDateFrom.DataMember = "";
            this.dtTransactionDateFrom.FarsiName = "تاريخ سند از";
            this.dtTransactionDateFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.dtTransactionDateFrom.HidePromptOnLeave = false;
            this.dtTransactionDateFrom.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.dtTransactionDateFrom.Location = new System.Drawing.Point(142, 21);
            this.dtTransactionDateFrom.Mask = "1000/00/00";
            this.dtTransactionDateFrom.Name = "dtTransactionDateFrom";
            this.dtTransactionDateFrom.PromptChar = '_';
            this.dtTransactionDateFrom.RejectInputOnFirstFailure = false;
            this.dtTransactionDateFrom.Required = false;
            this.dtTransactionDateFrom.Resetable = true;
            this.dtTransactionDateFrom.ResetOnPrompt = true;
            this.dtTransactionDateFrom.ResetOnSpace = true;
            this.dtTransactionDateFrom.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtTransactionDateFrom.Size = new System.Drawing.Size(104, 21);
            this.dtTransactionDateFrom.SkipLiterals = true;
            this.dtTransactionDateFrom.SolarValue = false;
            this.dtTransactionDateFrom.TabIndex = 102;
            this.dtTransactionDateFrom.Tag = "EnableDisable";
            this.dtTransactionDateFrom.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dtTransactionDateFrom.TimeControlEnable = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.DataMember = "";
            this.label2.DefaultValue = "";
            this.label2.FarsiName = "";
            this.label2.Location = new System.Drawing.Point(245, 21);
            this.label2.Name = "label2";
            this.label2.Resetable = false;
            this.label2.Size = new System.Drawing.Size(32, 20);
            this.label2.TabIndex = 96;
            this.label2.Tag = "EnableDisable";
            this.label2.Text = " از :";
            // 
            // label6
            // 
            this.label6.DataMember = "";
            this.label6.DefaultValue = "";
            this.label6.FarsiName = "";
            this.label6.Location = new System.Drawing.Point(582, 109);
            this.label6.Name = "label6";
            this.label6.Resetable = false;
            this.label6.Size = new System.Drawing.Size(90, 23);
            this.label6.TabIndex = 116;
            this.label6.Text = "*عنوان انگليسي:";
            // 
            // label10
            // 
            this.label10.DataMember = "";
            this.label10.DefaultValue = "";
            this.label10.FarsiName = "";
            this.label10.Location = new System.Drawing.Point(131, 60);
            this.label10.Name = "label10";
            this.label10.Resetable = false;
            this.label10.Size = new System.Drawing.Size(72, 23);
            this.label10.TabIndex = 106;
            this.label10.Text = "*کد سرفصل:";
            // 
            // lstTransactionType
            // 
            this.lstTransactionType.Criteria = null;
            this.lstTransactionType.DataMember = "";
            this.lstTransactionType.DefaultValue = ((object)(resources.GetObject("lstTransactionType.DefaultValue")));
            this.lstTransactionType.FarsiName = "";
            this.lstTransactionType.Language = MGS.Infra.UI.KeyboardLanguages.English_America_Europe_UK;
            this.lstTransactionType.Location = new System.Drawing.Point(208, 34);
            this.lstTransactionType.Name = "lstTransactionType";
            this.lstTransactionType.NullDisplayText = "";
            this.lstTransactionType.Required = false;
            this.lstTransactionType.Resetable = false;
            this.lstTransactionType.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstTransactionType.Service = null;
            this.lstTransactionType.ShowNull = false;
            this.lstTransactionType.Size = new System.Drawing.Size(120, 121);
            this.lstTransactionType.TabIndex = 100;
            // 
            // label5
            // 
            this.label5.DataMember = "";
            this.label5.DefaultValue = "";
            this.label5.FarsiName = "";
            this.label5.Location = new System.Drawing.Point(275, 8);
            this.label5.Name = "label5";
            this.label5.Resetable = false;
            this.label5.Size = new System.Drawing.Size(56, 16);
            this.label5.TabIndex = 100;
            this.label5.Text = "نوع سند :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.DataMember = "";
            this.label3.DefaultValue = "";
            this.label3.FarsiName = "";
            this.label3.Location = new System.Drawing.Point(600, 85);
            this.label3.Name = "label3";
            this.label3.Resetable = false;
            this.label3.Size = new System.Drawing.Size(72, 20);
            this.label3.TabIndex = 96;
            this.label3.Text = "*عنوان سند :";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.DataMember = "";
            this.label1.DefaultValue = "";
            this.label1.FarsiName = "";
            this.label1.Location = new System.Drawing.Point(592, 8);
            this.label1.Name = "label1";
            this.label1.Resetable = false;
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.TabIndex = 93;
            this.label1.Text = "شماره سند از :";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.DataMember = "";
            this.label7.DefaultValue = "";
            this.label7.FarsiName = "";
            this.label7.Location = new System.Drawing.Point(448, 8);
            this.label7.Name = "label7";
            this.label7.Resetable = false;
            this.label7.Size = new System.Drawing.Size(16, 20);
            this.label7.TabIndex = 93;
            this.label7.Text = "تا:";
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.DataMember = "";
            this.label12.DefaultValue = "";
            this.label12.FarsiName = "";
            this.label12.Location = new System.Drawing.Point(608, 133);
            this.label12.Name = "label12";
            this.label12.Resetable = false;
            this.label12.Size = new System.Drawing.Size(67, 20);
            this.label12.TabIndex = 96;
            this.label12.Text = "*شرح سند :";
            // 
            // txtTransactionDDesc
            // 
            this.txtTransactionDDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionDDesc.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionDDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionDDesc.DataFormat = null;
            this.txtTransactionDDesc.DataMember = "";
            this.txtTransactionDDesc.DefaultValue = "";
            this.txtTransactionDDesc.FarsiName = "شرح سند";
            this.txtTransactionDDesc.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTransactionDDesc.Location = new System.Drawing.Point(344, 133);
            this.txtTransactionDDesc.Name = "txtTransactionDDesc";
            this.txtTransactionDDesc.Resetable = true;
            this.txtTransactionDDesc.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionDDesc.Size = new System.Drawing.Size(232, 21);
            this.txtTransactionDDesc.TabIndex = 106;
            this.txtTransactionDDesc.DoubleClick += new System.EventHandler(this.txtTransactionDDesc_DoubleClick);
            this.txtTransactionDDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransactionDDesc_KeyDown);
            // 
            // txtTransactionEnglishTitle
            // 
            this.txtTransactionEnglishTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionEnglishTitle.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionEnglishTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionEnglishTitle.DataFormat = null;
            this.txtTransactionEnglishTitle.DataMember = "";
            this.txtTransactionEnglishTitle.DefaultValue = "";
            this.txtTransactionEnglishTitle.FarsiName = "عنوان سند";
            this.txtTransactionEnglishTitle.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTransactionEnglishTitle.Location = new System.Drawing.Point(344, 109);
            this.txtTransactionEnglishTitle.Name = "txtTransactionEnglishTitle";
            this.txtTransactionEnglishTitle.Resetable = true;
            this.txtTransactionEnglishTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionEnglishTitle.Size = new System.Drawing.Size(232, 21);
            this.txtTransactionEnglishTitle.TabIndex = 105;
            // 
            // txtTransactionTitle
            // 
            this.txtTransactionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionTitle.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionTitle.DataFormat = null;
            this.txtTransactionTitle.DataMember = "";
            this.txtTransactionTitle.DefaultValue = "";
            this.txtTransactionTitle.FarsiName = "عنوان سند";
            this.txtTransactionTitle.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTransactionTitle.Location = new System.Drawing.Point(344, 85);
            this.txtTransactionTitle.Name = "txtTransactionTitle";
            this.txtTransactionTitle.Resetable = true;
            this.txtTransactionTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionTitle.Size = new System.Drawing.Size(232, 21);
            this.txtTransactionTitle.TabIndex = 104;
            this.txtTransactionTitle.DoubleClick += new System.EventHandler(this.txtTransactionTitle_DoubleClick);
            this.txtTransactionTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTransactionTitle_KeyDown);
            // 
            // txtTransactionNoFrom
            // 
            this.txtTransactionNoFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionNoFrom.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionNoFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionNoFrom.DataFormat = null;
            this.txtTransactionNoFrom.DataMember = "";
            this.txtTransactionNoFrom.DefaultValue = "";
            this.txtTransactionNoFrom.FarsiName = "شماره سند از";
            this.txtTransactionNoFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTransactionNoFrom.Location = new System.Drawing.Point(480, 8);
            this.txtTransactionNoFrom.Name = "txtTransactionNoFrom";
            this.txtTransactionNoFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionNoFrom.Size = new System.Drawing.Size(100, 21);
            this.txtTransactionNoFrom.TabIndex = 94;
            // 
            // txtTransactionNoTo
            // 
            this.txtTransactionNoTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTransactionNoTo.BackColor = System.Drawing.SystemColors.Control;
            this.txtTransactionNoTo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTransactionNoTo.DataFormat = null;
            this.txtTransactionNoTo.DataMember = "";
            this.txtTransactionNoTo.DefaultValue = "";
            this.txtTransactionNoTo.FarsiName = "شماره سند از";
            this.txtTransactionNoTo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Classic;
            this.txtTransactionNoTo.Location = new System.Drawing.Point(344, 8);
            this.txtTransactionNoTo.Name = "txtTransactionNoTo";
            this.txtTransactionNoTo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTransactionNoTo.Size = new System.Drawing.Size(100, 21);
            this.txtTransactionNoTo.TabIndex = 95;
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.AllowPromptAsInput = true;
            this.dateTimePicker3.AsciiOnly = false;
            this.dateTimePicker3.BackColor = System.Drawing.SystemColors.Control;
            this.dateTimePicker3.BeepOnError = false;
            this.dateTimePicker3.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dateTimePicker3.DataMember = "";
            this.dateTimePicker3.FarsiName = "";
            this.dateTimePicker3.FocusStyle = MGS.Infra.UI.ControlFocusStyle.FocusColor;
            this.dateTimePicker3.HidePromptOnLeave = false;
            this.dateTimePicker3.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Default;
            this.dateTimePicker3.Location = new System.Drawing.Point(0, 0);
            this.dateTimePicker3.Mask = "1000/00/00";
            this.dateTimePicker3.Name = "dateTimePicker3";
            this.dateTimePicker3.PromptChar = '_';
            this.dateTimePicker3.RejectInputOnFirstFailure = false;
            this.dateTimePicker3.Required = false;
            this.dateTimePicker3.Resetable = true;
            this.dateTimePicker3.ResetOnPrompt = true;
            this.dateTimePicker3.ResetOnSpace = true;
            this.dateTimePicker3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dateTimePicker3.Size = new System.Drawing.Size(100, 21);
            this.dateTimePicker3.SkipLiterals = true;
            this.dateTimePicker3.SolarValue = true;
            this.dateTimePicker3.TabIndex = 0;
            this.dateTimePicker3.TextMaskFormat = System.Windows.Forms.MaskFormat.IncludeLiterals;
            this.dateTimePicker3.TimeControlEnable = false;
            // 
            // label31
            // 
            this.label31.DataMember = "";
            this.label31.DefaultValue = "";
            this.label31.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label31.FarsiName = "";
            this.label31.ForeColor = System.Drawing.Color.IndianRed;
            this.label31.Location = new System.Drawing.Point(0, 399);
            this.label31.Name = "label31";
            this.label31.Resetable = false;
            this.label31.Size = new System.Drawing.Size(792, 23);
            this.label31.TabIndex = 2;
            this.label31.Text = "*آيتم هاي ستاره دار تقريبي مي باشند يعني وارد کردن قسمتي از آن نيز کافي است.";
            // 
            // btnSearchNow
            // 
            this.btnSearchNow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchNow.Location = new System.Drawing.Point(8, 8);
            this.btnSearchNow.Name = "btnSearchNow";
            this.btnSearchNow.Size = new System.Drawing.Size(88, 23);
            this.btnSearchNow.TabIndex = 3;
            this.btnSearchNow.Text = "جستجو کن";
            this.btnSearchNow.UseVisualStyleBackColor = false;
            this.btnSearchNow.Click += new System.EventHandler(this.btnSearchNow_Click);
            // 
            // btnNewSearch
            // 
            this.btnNewSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNewSearch.Location = new System.Drawing.Point(8, 40);
            this.btnNewSearch.Name = "btnNewSearch";
            this.btnNewSearch.Size = new System.Drawing.Size(88, 23);
            this.btnNewSearch.TabIndex = 3;
            this.btnNewSearch.Text = "جستجوي جديد";
            this.btnNewSearch.UseVisualStyleBackColor = false;
            this.btnNewSearch.Click += new System.EventHandler(this.btnNewSearch_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Location = new System.Drawing.Point(8, 104);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(88, 23);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "خروج";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnDetail
            // 
            this.btnDetail.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDetail.Location = new System.Drawing.Point(8, 72);
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.Size = new System.Drawing.Size(88, 23);
            this.btnDetail.TabIndex = 4;
            this.btnDetail.Text = "جزئيات...";
            this.btnDetail.UseVisualStyleBackColor = false;
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // gridRows
            // 
            this.gridRows.AddPermissionName = "";
            this.gridRows.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridRows.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridRows.AlternatingColors = true;
            this.gridRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRows.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا جه" +
                "ت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridRows.DeletePermissionName = "";
            gridEXLayout1.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></RootTabl" +
                "e></GridEXLayoutData>";
            this.gridRows.DesignTimeLayout = gridEXLayout1;
            this.gridRows.EditLock = false;
            this.gridRows.Location = new System.Drawing.Point(0, 232);
            this.gridRows.Name = "gridRows";
            this.gridRows.Relation = null;
            this.gridRows.SelfSecuritySupport = false;
            this.gridRows.Size = new System.Drawing.Size(792, 160);
            this.gridRows.TabIndex = 5;
            this.gridRows.UpdatePermissionName = "";
            this.gridRows.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridRows_RowDoubleClick);
            this.gridRows.DrawGridArea += new Janus.Windows.GridEX.DrawGridAreaEventHandler(this.gridRows_DrawGridArea);
            // 
            // lblCountRecords
            // 
            this.lblCountRecords.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCountRecords.DataMember = "";
            this.lblCountRecords.DefaultValue = "";
            this.lblCountRecords.FarsiName = "";
            this.lblCountRecords.ForeColor = System.Drawing.Color.IndianRed;
            this.lblCountRecords.Location = new System.Drawing.Point(620, 211);
            this.lblCountRecords.Name = "lblCountRecords";
            this.lblCountRecords.Resetable = false;
            this.lblCountRecords.Size = new System.Drawing.Size(170, 21);
            this.lblCountRecords.TabIndex = 14;
            // 
            // errCountRecord
            // 
            this.errCountRecord.ContainerControl = this;
            this.errCountRecord.RightToLeft = true;
            // 
            // chkSearchResultType
            // 
            this.chkSearchResultType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkSearchResultType.AutoSize = true;
            this.chkSearchResultType.Location = new System.Drawing.Point(108, 211);
            this.chkSearchResultType.Name = "chkSearchResultType";
            this.chkSearchResultType.Size = new System.Drawing.Size(159, 17);
            this.chkSearchResultType.TabIndex = 121;
            this.chkSearchResultType.Text = "نمايش جزئيات رديفهاي اسناد";
            this.chkSearchResultType.UseVisualStyleBackColor = true;
            this.chkSearchResultType.CheckedChanged += new System.EventHandler(this.chkSearchResultType_CheckedChanged);
            // 
            // FrmSearchTransaction
            // 
            this.AcceptButton = this.btnSearchNow;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(792, 422);
            this.Controls.Add(this.chkSearchResultType);
            this.Controls.Add(this.lblCountRecords);
            this.Controls.Add(this.gridRows);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.btnSearchNow);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.tabSearchItems);
            this.Controls.Add(this.btnNewSearch);
            this.Controls.Add(this.btnExit);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 456);
            this.Name = "FrmSearchTransaction";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " جستجوي اسناد";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSearchTransaction_FormClosing);
            this.Load += new System.EventHandler(this.FrmSearchTransaction_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmSearchTransaction_KeyDown);
            this.tabSearchItems.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpCurrency.ResumeLayout(false);
            this.grpCurrency.PerformLayout();
            this.grpDebit_Credit.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpHDate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errCountRecord)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Pairs with GeneralModules.LoadFormPos in Load, so the next opening restores this size
        /// and location.
        /// </summary>
        private void FrmSearchTransaction_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }

        /// <summary>
        /// Closing here still raises FormClosing, so the position is saved on this path too.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Resets every filter to empty, returns to the first tab and empties the previous result
        /// without running a new query.
        /// </summary>
        private void btnNewSearch_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Clears any text or masked box placed directly in grpCurrency; the list boxes in it
            // are reset separately below.
            foreach (System.Windows.Forms.Control item in this.grpCurrency.Controls)
            {
                if ((item is MGS.Infra.UI.Controls.TextBox || item is MGS.Infra.UI.Controls.MaskedEditBox))
                    item.Text = "";
            }
            // The first tab holds the document number, title, English title and description boxes,
            // which are cleared here. The account-code mask needs TextWithMask reset instead of
            // Text.
            foreach (System.Windows.Forms.Control item in this.tabPage1.Controls)
            {
                if ((item is MGS.Infra.UI.Controls.TextBox || item is MGS.Infra.UI.Controls.MaskedEditBox))
                    item.Text = "";
                if ((item is Dalvonor.Treasury.UI.Controls.FinAccCodeMask))
                    ((Dalvonor.Treasury.UI.Controls.FinAccCodeMask)item).TextWithMask = "";
            }
            foreach (System.Windows.Forms.Control item in this.tabPage2.Controls)
            {
                if ((item is MGS.Infra.UI.Controls.TextBox || item is MGS.Infra.UI.Controls.MaskedEditBox) || (item is Dalvonor.Treasury.UI.Controls.FinAccCodeMask))
                    item.Text = "";
            }
            // The debit, credit and total range boxes live inside grpDebit_Credit, so they are
            // cleared through that group's own Controls collection.
            foreach (System.Windows.Forms.Control item in this.grpDebit_Credit.Controls)
            {
                if ((item is MGS.Infra.UI.Controls.TextBox || item is MGS.Infra.UI.Controls.MaskedEditBox))
                    item.Text = "";
            }
            // Unchecking removes the date range from the next search. If the box was checked, it
            // also disables the tagged date controls through chkHDate_CheckedChanged.
            this.chkHDate.Checked = false;
            this.lstTransactionType.SelectedIndex = -1;
            this.lstStatus.SelectedIndex = -1;
            // After clearing the multi-selection, index 0 is selected, so the period filter goes
            // back to the first item in the list.
            this.lstPeriods.SelectedItems.Clear();
            this.lstPeriods.SelectedIndex = 0;
            this.tabSearchItems.SelectedTab = this.tabPage1;
            // Emptying the shared table empties the bound grid as well. The record count label and
            // its error icon are reset to match.
            dt.Rows.Clear();
            this.lblCountRecords.Text = "";
            this.errCountRecord.Clear();
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Binds the type list to the general lookup table through GeneralTableBFL. It keeps only
        /// entries whose GeneralType equals GeneralType.FinTransType, showing GeneralName and
        /// returning GeneralCode as each item's value.
        /// </summary>
        private void FillTransTypeList()
        {
            lstTransactionType.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DocType.ColumnName;
            lstTransactionType.ValueMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName;
            lstTransactionType.DisplayMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            lstTransactionType.Service = new Dalvonor.Treasury.BizFacadeLayer.GeneralTableBFL();
            lstTransactionType.Criteria = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Dalvonor.Treasury.BizFacadeLayer.GeneralType.FinTransType);
            // Starts with nothing selected, so no type filter is applied until the user picks one.
            lstTransactionType.SelectedItems.Clear();
        }

        /// <summary>
        /// Binds the period list to FinPeriodInfoBFL, showing FinPeriodDesc and returning
        /// FinPeriodID. It asks for the periods ordered by start date, newest first.
        /// </summary>
        private void FillTransPeriodList()
        {
            lstPeriods.ValueMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName;
            lstPeriods.DataMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName;
            lstPeriods.DisplayMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodDesc.ColumnName;
            lstPeriods.Service = new Dalvonor.Treasury.BizFacadeLayer.FinPeriodInfoBFL();
            MGS.Data.OrderByItem item = new MGS.Data.OrderByItem(Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName, MGS.Data.OrderingType.Descending);
            MGS.Data.OrderBy pok = new MGS.Data.OrderBy();
            pok.Add(item);
            lstPeriods.Service.OrderBy = pok;

            // select current period in list
            lstPeriods.SelectedItems.Clear();

            // The current period can only be preselected once the list has items. Its ID comes
            // from the FinPeriodID entry of App.finAccSysInfo.CurrentPeriodInfo.
            if (lstPeriods.Items.Count > 0)
                lstPeriods.SelectedValue = App.finAccSysInfo.CurrentPeriodInfo[Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName];
        }

        /// <summary>
        /// Same lookup service as the type list, filtered to GeneralType 1. Each item's value is
        /// GeneralCode, which the search converts to Int32.
        /// </summary>
        private void FillTransStatusList()
        {
            lstStatus.ValueMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName;
            lstStatus.DisplayMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            lstStatus.Service = new Dalvonor.Treasury.BizFacadeLayer.GeneralTableBFL();
            lstStatus.Criteria = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, 1);
            lstStatus.SelectedItems.Clear();
        }

        private void FillCurrencyPersianNameList()
        {
        }

        /// <summary>
        /// Builds the per-row layout. After the row-number column come hidden ID columns for the
        /// document, the period and the row, then visible document, account, amount, description,
        /// type, title and period columns.
        /// </summary>
        private void InitGridHeaderDetail()
        {
            // Clearing first lets the two layouts replace each other without columns piling up
            // when chkSearchResultType is toggled.
            this.gridRows.Columns.Clear();

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn ugc;

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "رديف";
            // Widths are taken from the grid width at call time with integer division. For a
            // 792-pixel grid this column is 792*6/100 = 47 pixels and the description column
            // 792*40/100 = 316.
            ugc.Width = this.gridRows.Width * 6 / 100;
            ugc.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Integer;
            ugc.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            // Hidden zero-width columns keyed by their column names let btnDetail_Click read the
            // document and row IDs from the selected row by key.
            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Width = 0;
            ugc.Visible = false;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName;
            ugc.Key = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Width = 0;
            ugc.Visible = false;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName;
            ugc.Key = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Width = 0;
            ugc.Visible = false;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
            ugc.Key = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "شماره سند";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "تاريخ سند";
            ugc.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Date;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            // The "FinAccCode" key is what gridRows_DrawGridArea checks to custom-draw this column
            // centered.
            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "کد سرفصل";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName;
            ugc.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            ugc.Key = "FinAccCode";
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "مبلغ بدهکار";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // Both amount columns use the application-wide price format and the Long edit type.
            ugc.FormatString = App.finAccSysInfo.PriceValFormat;
            ugc.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Long;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "مبلغ بستانکار";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            ugc.FormatString = App.finAccSysInfo.PriceValFormat;
            ugc.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Long;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName;
            ugc.Caption = "شرح سند";
            ugc.Width = this.gridRows.Width * 40 / 100;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "نوع سند";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "عنوان سند";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "دوره مالي";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodDesc.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

        }

        /// <summary>
        /// Builds the summary layout, one line per document. It has a keyed row-number column,
        /// hidden period and document ID columns, then the number, date, type, title and period
        /// description.
        /// </summary>
        private void InitGridHeader()
        {
            this.gridRows.Columns.Clear();

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn ugc;

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "رديف";
            ugc.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Integer;
            ugc.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            // For a 792-pixel grid this gives 792*5/100 = 39 pixels, the remainder being dropped
            // by integer division.
            ugc.Width = this.gridRows.Width * 5 / 100;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            ugc.Key = "GRIDROW";
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Width = 0;
            ugc.Visible = false;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName;
            ugc.Key = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodID.ColumnName;
            this.gridRows.Columns.Add(ugc);

            // This hidden document ID column is the cell btnDetail_Click reads to know which
            // document to open.
            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Width = 0;
            ugc.Visible = false;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName;
            ugc.Key = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "شماره سند";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "تاريخ سند";
            ugc.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Date;
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "نوع سند";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "عنوان سند";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

            ugc = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            ugc.Caption = "دوره مالي";
            ugc.DataMember = Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase.FinPeriodDesc.ColumnName;
            ugc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridRows.Columns.Add(ugc);

        }

        /// <summary>
        /// Order matters here. The position is restored first, then the lists are bound, then the
        /// summary layout is built, because chkSearchResultType starts unchecked.
        /// </summary>
        private void FrmSearchTransaction_Load(object sender, System.EventArgs e)
        {
            GeneralModules.LoadFormPos(this);
            FillTransTypeList();
            FillTransStatusList();
            FillCurrencyPersianNameList();
            FillTransPeriodList();

            this.InitGridHeader();
            // Set after the columns exist so the loaded layout is in place before any data is
            // bound.
            this.gridRows.EditLock = true;

            this.tabSearchItems.SelectedTab = this.tabPage1;
            // With more than one item, the first entry of the type and status lists is deselected
            // so neither filter starts active.
            if (this.lstTransactionType.Items.Count > 1)
                this.lstTransactionType.SetSelected(0, false);
            if (this.lstStatus.Items.Count > 1)
                this.lstStatus.SetSelected(0, false);

        }

        /// <summary>
        /// Turns formatted amount text into a long by removing commas, Arabic commas and
        /// apostrophes, so "1,250,000" becomes 1250000. Any other non-digit character makes
        /// Convert.ToInt64 throw. Callers pass trimmed text and only when the box is non-empty.
        /// </summary>
        private long replcaceMoneyToInt(string valueInput)
        {
            return System.Convert.ToInt64((valueInput.Replace(",", "").Replace("،", "").Replace("'", "")));
        }

        /// <summary>
        /// Builds the filter from every non-empty field, AND-ing each part onto value1. It then
        /// appends the account-code and period parts as raw SQL text, runs the query and binds the
        /// result with a record count.
        /// </summary>
        private void btnSearchNow_Click(object sender, System.EventArgs e)
        {
            this.errCountRecord.Clear();
            this.lblCountRecords.Text = "";
            // Repaints right away so the cleared count label shows before the query blocks the UI
            // thread.
            this.Refresh();

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            Dalvonor.Treasury.BizFacadeLayer.TreasuryTempDocsBFL bfl = new Dalvonor.Treasury.BizFacadeLayer.TreasuryTempDocsBFL();

            // A criterion that holds for any document number above -1. It gives every later
            // AndCriteria a left side, so filters can be added in any combination.
            MGS.Data.Criteria value1 = MGS.Data.Criteria.GreaterThanCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName, -1);
            MGS.Data.Criteria tempCriteria;
            decimal transNo;
            // Checks both number boxes before any criterion is built. Whitespace-only text counts
            // as filled but fails to parse, so it also triggers the message. The cursor is
            // restored before returning.
            if ((this.txtTransactionNoFrom.Text != "" && !decimal.TryParse(this.txtTransactionNoFrom.Text.Trim(), out transNo)) || (this.txtTransactionNoTo.Text != "" && !decimal.TryParse(this.txtTransactionNoTo.Text.Trim(), out transNo)))
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show("شماره سند بايد عددي باشد");
                return;
            }
            // The three branches map the from/to pair to >=, <= or BETWEEN; with both boxes empty
            // no number criterion is added.
            if (this.txtTransactionNoFrom.Text != "" && this.txtTransactionNoTo.Text == "")
            {
                tempCriteria = MGS.Data.Criteria.GreaterThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName, System.Convert.ToDecimal(this.txtTransactionNoFrom.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtTransactionNoFrom.Text == "" && this.txtTransactionNoTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.LessThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName, System.Convert.ToDecimal(this.txtTransactionNoTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtTransactionNoFrom.Text != "" && this.txtTransactionNoTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.BetweenCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName, System.Convert.ToDecimal(this.txtTransactionNoFrom.Text.Trim()), System.Convert.ToDecimal(this.txtTransactionNoTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.txtTransactionTitle.Text != "")
            {
                // Text filters are substring matches: the trimmed input is wrapped in % so "rent"
                // matches any title containing it.
                tempCriteria = MGS.Data.Criteria.LikeCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName, "%" + this.txtTransactionTitle.Text.Trim() + "%");
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.txtTransactionEnglishTitle.Text != "")
            {
                // The English title is matched on FinTransactionsH, not on TreasuryTempDocs, so
                // the query the facade runs must include that table.
                tempCriteria = MGS.Data.Criteria.LikeCriteria(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsHEnglishTitle.ColumnName, "%" + this.txtTransactionEnglishTitle.Text.Trim() + "%");
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }

            // The first selected type seeds the criterion and the loop OR's in the rest. Selecting
            // types 3 and 5 gives (DocType = 3 OR DocType = 5), which is then AND'ed onto the
            // filter.
            if (this.lstTransactionType.SelectedItems.Count >= 1)
            {
                MGS.Infra.UI.Controls.ListBox.ComboItem temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstTransactionType.SelectedItems[0];

                tempCriteria = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DocType.ColumnName, System.Convert.ToDecimal(temp.Value));

                for (int i = 1; i < this.lstTransactionType.SelectedItems.Count; i = i + 1)
                {
                    temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstTransactionType.SelectedItems[i];
                    MGS.Data.Criteria tempCriteria2 = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DocType.ColumnName, System.Convert.ToDecimal(temp.Value));
                    tempCriteria = MGS.Data.Criteria.OrCriteria(tempCriteria, tempCriteria2);
                }

                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.lstStatus.SelectedItems.Count >= 1)
            {
                MGS.Infra.UI.Controls.ListBox.ComboItem temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstStatus.SelectedItems[0];

                // Same OR chain as the types, but on FinTransactionsHStatus and with values
                // converted to Int32 rather than decimal.
                tempCriteria = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsHStatus.ColumnName, System.Convert.ToInt32(temp.Value));

                for (int i = 1; i < this.lstStatus.SelectedItems.Count; i = i + 1)
                {
                    temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstStatus.SelectedItems[i];
                    MGS.Data.Criteria tempCriteria2 = MGS.Data.Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsHStatus.ColumnName, System.Convert.ToInt32(temp.Value));
                    tempCriteria = MGS.Data.Criteria.OrCriteria(tempCriteria, tempCriteria2);
                }

                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.chkHDate.Checked)
            {
                // Both dates are sent as short date strings from their Gregorian values, so the
                // text depends on the current culture's date format.
                tempCriteria = MGS.Data.Criteria.BetweenCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.DataTableName + "." + Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName, this.dtTransactionDateFrom.GregorianValue.ToShortDateString(), this.dtTransactionDateTo.GregorianValue.ToShortDateString());
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.txtTransactionDDesc.Text != "")
            {
                // Row-level filters such as this description and the amounts below use bare column
                // names without a table prefix.
                tempCriteria = MGS.Data.Criteria.LikeCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName, "%" + this.txtTransactionDDesc.Text.Trim() + "%");
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            // Debit amounts follow the same >=, <= or BETWEEN pattern as the document number,
            // after separators are stripped by replcaceMoneyToInt.
            if (this.txtDebitPriceFrom.Text != "" && this.txtDebitPriceTo.Text == "")
            {
                tempCriteria = MGS.Data.Criteria.GreaterThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName, replcaceMoneyToInt(this.txtDebitPriceFrom.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtDebitPriceFrom.Text == "" && this.txtDebitPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.LessThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName, replcaceMoneyToInt(this.txtDebitPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtDebitPriceFrom.Text != "" && this.txtDebitPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.BetweenCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName, replcaceMoneyToInt(this.txtDebitPriceFrom.Text.Trim()), replcaceMoneyToInt(this.txtDebitPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.txtCreditPriceFrom.Text != "" && this.txtCreditPriceTo.Text == "")
            {
                tempCriteria = MGS.Data.Criteria.GreaterThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName, replcaceMoneyToInt(this.txtCreditPriceFrom.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtCreditPriceFrom.Text == "" && this.txtCreditPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.LessThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName, replcaceMoneyToInt(this.txtCreditPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtCreditPriceFrom.Text != "" && this.txtCreditPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.BetweenCriteria(Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName, replcaceMoneyToInt(this.txtCreditPriceFrom.Text.Trim()), replcaceMoneyToInt(this.txtCreditPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            // The totals are compared by the names SumDebitPrice and SumCreditPrice, so the where
            // clause only works where the final query has columns by those names.
            if (this.txtTotalDebitPriceFrom.Text != "" && this.txtTotalDebitPriceTo.Text == "")
            {
                tempCriteria = MGS.Data.Criteria.GreaterThanOrEqualCriteria("SumDebitPrice", replcaceMoneyToInt(this.txtTotalDebitPriceFrom.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtTotalDebitPriceFrom.Text == "" && this.txtTotalDebitPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.LessThanOrEqualCriteria("SumDebitPrice", replcaceMoneyToInt(this.txtTotalDebitPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtTotalDebitPriceFrom.Text != "" && this.txtTotalDebitPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.BetweenCriteria("SumDebitPrice", replcaceMoneyToInt(this.txtTotalDebitPriceFrom.Text.Trim()), replcaceMoneyToInt(this.txtTotalDebitPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            if (this.txtTotalCreditPriceFrom.Text != "" && this.txtTotalCreditPriceTo.Text == "")
            {
                tempCriteria = MGS.Data.Criteria.GreaterThanOrEqualCriteria("SumCreditPrice", replcaceMoneyToInt(this.txtTotalCreditPriceFrom.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtTotalCreditPriceFrom.Text == "" && this.txtTotalCreditPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.LessThanOrEqualCriteria("SumCreditPrice", replcaceMoneyToInt(this.txtTotalCreditPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            else if (this.txtTotalCreditPriceFrom.Text != "" && this.txtTotalCreditPriceTo.Text != "")
            {
                tempCriteria = MGS.Data.Criteria.BetweenCriteria("SumCreditPrice", replcaceMoneyToInt(this.txtTotalCreditPriceFrom.Text.Trim()), replcaceMoneyToInt(this.txtTotalCreditPriceTo.Text.Trim()));
                value1 = MGS.Data.Criteria.AndCriteria(value1, tempCriteria);
            }
            // From here on the filter is plain SQL text, and the remaining parts are concatenated
            // onto it.
            string wc = value1.SQL.ToString();
            if (finAccCodeMask1.TextWithMask != "")
            {
                string tempAccCode = this.finAccCodeMask1.TextWithMask.Trim();
                // Each loop removes one character at a time while two dashes remain at that edge,
                // leaving one dash. For example "--12-34--" becomes "-12-34-", which is then
                // matched as '%-12-34-%'.
                while (tempAccCode.StartsWith("--"))
                    tempAccCode = tempAccCode.Remove(0, 1);
                while (tempAccCode.EndsWith("--"))
                    tempAccCode = tempAccCode.Remove(tempAccCode.Length - 1, 1);
                // Single quotes in the code are doubled so the value stays inside the SQL string
                // literal.
                wc = wc + " AND FinAccCompleteCodeWithDash Like '%" + tempAccCode.Trim().Replace("'", "''") + "%' ";
            }
            // Builds "AND TreasuryTempDocs.FinPeriodID IN (...)" from the selected values. With
            // periods 5, 7 and 9 selected the text ends in "IN (5,7,9)".
            if (this.lstPeriods.SelectedItems.Count >= 1)
            {
                wc = wc + " AND TreasuryTempDocs.FinPeriodID IN (";
                MGS.Infra.UI.Controls.ListBox.ComboItem temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstPeriods.SelectedItems[0];
                int i;
                // The loop writes all but the last value, each followed by a comma, and leaves i
                // on the last index. With one selection the loop is skipped and i stays 0.
                for (i = 0; i < this.lstPeriods.SelectedItems.Count - 1; i = i + 1)
                {
                    temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstPeriods.SelectedItems[i];
                    wc = wc + temp.Value + ",";
                }
                temp = (MGS.Infra.UI.Controls.ListBox.ComboItem)this.lstPeriods.SelectedItems[i];
                wc = wc + temp.Value + ")";
            }
            // The checked state selects GetHeaderForSearch and the unchecked state
            // GetHeaderDetailForSearch; the result replaces dt.
            if (this.chkSearchResultType.Checked)
                dt = bfl.GetHeaderForSearch(wc);
            else
                dt = bfl.GetHeaderDetailForSearch(wc);
            // A single row whose first cell is -1 is handled as an error: the second cell's text
            // is shown and the grid keeps its previous binding.
            if ((dt.Rows.Count == 1 && System.Convert.ToInt32(dt.Rows[0][0]) == -1))
            {
                System.Windows.Forms.MessageBox.Show(dt.Rows[0][1].ToString());
            }
            else
            {
                this.gridRows.SetDataBinding(dt, "");
                this.gridRows.AutomaticSort = true;
                Janus.Windows.GridEX.GridEXColumn theColumn = new Janus.Windows.GridEX.GridEXColumn();
                this.gridRows.CurrentTable.SortKeys.Clear();
                // Index 3 depends on the column order built by InitGridHeader or
                // InitGridHeaderDetail; reordering those columns changes which one the result is
                // sorted by, descending.
                theColumn = this.gridRows.CurrentTable.Columns[3];
                Janus.Windows.GridEX.GridEXSortKey theKey = new Janus.Windows.GridEX.GridEXSortKey(theColumn, Janus.Windows.GridEX.SortOrder.Descending);
                this.gridRows.CurrentTable.SortKeys.Add(theKey);
                this.lblCountRecords.Text = "تعداد رکورد هاي يافته شده = " + this.gridRows.RecordCount.ToString();
                // The error provider is used only to show an icon with a tooltip beside the count,
                // not to report an error.
                this.errCountRecord.SetError(this.lblCountRecords, "تعداد رکوردها");
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Enables or disables only the controls in grpHDate whose Tag is "EnableDisable", which
        /// are the two date pickers and their labels. The check box itself has no tag, so it stays
        /// usable.
        /// </summary>
        private void chkHDate_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.chkHDate.Checked)
            {
                foreach (System.Windows.Forms.Control item in this.grpHDate.Controls)
                {
                    if (item.Tag != null)
                        if (item.Tag.ToString() == "EnableDisable")
                            item.Enabled = true;
                }
            }
            else
            {
                foreach (System.Windows.Forms.Control item in this.grpHDate.Controls)
                {
                    if (item.Tag != null)
                        if (item.Tag.ToString() == "EnableDisable")
                            item.Enabled = false;
                }
            }
        }

        private void chkRowDate_CheckedChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Routes through the button so double-click and btnDetail share one path.
        /// </summary>
        private void gridRows_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            this.btnDetail.PerformClick();
        }

        /// <summary>
        /// Opens the selected grid row in the shared App.fintransactiondlg window. In the per-row
        /// layout it also moves that window to the chosen row.
        /// </summary>
        private void btnDetail_Click(object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            long transID = -1;
            long transDetailID = -1;
            // If nothing is selected or the column is absent, the exception is swallowed and
            // transID stays -1, so nothing is opened.
            try
            {
                transID = System.Convert.ToInt64(this.gridRows.SelectedItems[0].GetRow().Cells[Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName].Value);
            }
            catch
            { }
            // The summary layout has no row ID column, so transDetailID normally stays -1 there
            // and only the document is loaded.
            try
            {
                transDetailID = System.Convert.ToInt64(this.gridRows.SelectedItems[0].GetRow().Cells[Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName].Value);
            }
            catch
            { }
            if (transID != -1)
            {
                // Documents outside App.finAccSysInfo.CurrentFinPeriodID are refused with a
                // message instead of being opened.
                if (System.Convert.ToInt64(this.gridRows.SelectedItems[0].GetRow().Cells[Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase.FinPeriodId.ColumnName].Value.ToString()) == App.finAccSysInfo.CurrentFinPeriodID)
                {
                    // One instance is reused across the app and recreated only if it was never
                    // made or has been disposed; it joins this form's MDI parent.
                    if (App.fintransactiondlg == null || App.fintransactiondlg.IsDisposed) App.fintransactiondlg = new FinTransaction();
                    App.fintransactiondlg.MdiParent = this.MdiParent;
                    App.fintransactiondlg.Show();
                    App.fintransactiondlg.Focus();
                    // The document is loaded after Show, and the row is selected only after that
                    // load.
                    App.fintransactiondlg.LoadTransaction(transID);

                    if (transDetailID != -1)
                        App.fintransactiondlg.SelectThisTransRow(transDetailID);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("اطلاعات انتخاب شده مربوط به دوره فعال نمي باشد لطفا جهت نمايش اطلاعات دوره فعال را تغيير دهيد");
                }
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Escape closes the form the same way btnExit does, so the position is still saved in
        /// FormClosing.
        /// </summary>
        private void FrmSearchTransaction_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Double-click and F4 on the title box both open the header description lookup.
        /// </summary>
        private void txtTransactionTitle_DoubleClick(object sender, System.EventArgs e)
        {
            this.ShowTransactionTitleLookup();
        }

        /// <summary>
        /// Double-click and F4 on the description box both open the row description lookup.
        /// </summary>
        private void txtTransactionDDesc_DoubleClick(object sender, System.EventArgs e)
        {
            this.ShowTransactionDTitleLookup();
        }

        private void txtTransactionDDesc_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                ShowTransactionDTitleLookup();
            }
        }

        /// <summary>
        /// Draws the account-code cell text centered over its painted background. Null or DBNull
        /// cells, and every other column, are left to the grid's own drawing because Handled stays
        /// false.
        /// </summary>
        private void gridRows_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {
            if (e.Column.Key == "FinAccCode")
            {
                if (e.Row.Cells[e.Column].Value != null && e.Row.Cells[e.Column].Value != System.DBNull.Value)
                {
                    System.Drawing.StringFormat strFormat = new System.Drawing.StringFormat();
                    strFormat.Alignment = System.Drawing.StringAlignment.Center;
                    strFormat.LineAlignment = System.Drawing.StringAlignment.Center;

                    string displayText = e.Row.Cells[e.Column].Value.ToString();

                    // The background is painted before the text so the row colors stay under the
                    // custom string.
                    e.PaintBackground();

                    e.Graphics.DrawString(displayText, e.Font, e.ForeBrush, e.Bounds, strFormat);

                    strFormat.Dispose(); //free up resources 

                    e.Handled = true;  //Prevents grid from trying to draw the cell value

                }
            }
        }

        /// <summary>
        /// The layout is rebuilt before the search runs again, so the fresh result binds to
        /// matching columns.
        /// </summary>
        private void chkSearchResultType_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chkSearchResultType.Checked)
                InitGridHeaderDetail();
            else
                InitGridHeader();
            // Running the search again fetches data in the shape of the new layout without a
            // separate click.
            this.btnSearchNow.PerformClick();
        }

        private void txtTransactionTitle_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.F4)
            {
                ShowTransactionTitleLookup();
            }
        }

        /// <summary>
        /// Shows the lookup dialog modally in row-description mode. The box is changed only when
        /// the dialog returns non-empty text, so an empty result keeps what the user typed.
        /// </summary>
        private void ShowTransactionDTitleLookup()
        {
            FinGeneralStandardDesc gsDlg = new FinGeneralStandardDesc();
            gsDlg.GSDescType = FinGeneralStandardDesc.FormShowType.TransDetailDesc;
            gsDlg.ShowDialog();
            string tsStr = gsDlg.GSText;
            if (tsStr != "")
                this.txtTransactionDDesc.Text = tsStr;
        }

        /// <summary>
        /// Same as the row lookup but in header-description mode, filling the document title box.
        /// </summary>
        private void ShowTransactionTitleLookup()
        {
            FinGeneralStandardDesc gsDlg = new FinGeneralStandardDesc();
            gsDlg.GSDescType = FinGeneralStandardDesc.FormShowType.TransHeaderDesc;
            gsDlg.ShowDialog();
            string tsStr = gsDlg.GSText;
            if (tsStr != "")
                this.txtTransactionTitle.Text = tsStr;
        }
    }
}
