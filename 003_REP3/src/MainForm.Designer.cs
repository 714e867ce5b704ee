namespace Dalvonor.Treasury.UI
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuMain;
        private Dalvonor.Treasury.UI.Controls.FinAccSystemInfo finAccSystemInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuBaseInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuFinAccCode;
        private System.Windows.Forms.ToolStripMenuItem mnuFinSearchAccCode;
        private System.Windows.Forms.ToolStripMenuItem mnuFinAccCodeChange;
        private System.Windows.Forms.ToolStripMenuItem mnuFinAccCategory;
        private System.Windows.Forms.ToolStripMenuItem mnuFinAccCenters;
        private System.Windows.Forms.ToolStripMenuItem mnuBankInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuAccountOfBankInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuFundInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuConfigInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuFinCheques;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuTransactions;
        private System.Windows.Forms.ToolStripMenuItem mnuFinTransaction;
        private System.Windows.Forms.ToolStripMenuItem mnuSearchTransaction;
        private System.Windows.Forms.ToolStripMenuItem mnuReceive;
        private System.Windows.Forms.ToolStripMenuItem mnuSearchDocs;
        private System.Windows.Forms.ToolStripMenuItem mnuTempTransactions;
        private System.Windows.Forms.ToolStripMenuItem mnuImportTransaction;
        private System.Windows.Forms.ToolStripMenuItem mnuExportTransaction;
        private System.Windows.Forms.ToolStripMenuItem mnuTransactionOtherSystems;
        private System.Windows.Forms.ToolStripMenuItem mnuTransDocAnalyze;
        private System.Windows.Forms.ToolStripMenuItem mnuCloseTemporary;
        private System.Windows.Forms.ToolStripMenuItem mnuClosePermanent;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance2;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance4;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance6;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance8;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance4Qty;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance2Indep;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance4Indep;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance6Indep;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance8Indep;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance2Center;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance4Center;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance6Center;
        private System.Windows.Forms.ToolStripMenuItem mnuBalance8Center;
        private System.Windows.Forms.ToolStripMenuItem mnuLedger;
        private System.Windows.Forms.ToolStripMenuItem mnuLedgerCenter;
        private System.Windows.Forms.ToolStripMenuItem mnuLedgerIndep;
        private System.Windows.Forms.ToolStripMenuItem mnuLedgerQty;
        private System.Windows.Forms.ToolStripMenuItem mnuJornal;
        private System.Windows.Forms.ToolStripMenuItem mnuSummaryTrans;
        private System.Windows.Forms.ToolStripMenuItem mnuTransDraftList;
        private System.Windows.Forms.ToolStripMenuItem mnuTransRegisteredList;
        private System.Windows.Forms.ToolStripMenuItem mnuTransAprovedList;
        private System.Windows.Forms.ToolStripMenuItem mnuTransStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuTransUnBalanceList;
        private System.Windows.Forms.ToolStripMenuItem mnuTransView;
        private System.Windows.Forms.ToolStripMenuItem mnuTransViewDetailCol;
        private System.Windows.Forms.ToolStripMenuItem mnuTransDocAnalyzeReport;
        private System.Windows.Forms.ToolStripMenuItem mnuAging;
        private System.Windows.Forms.ToolStripMenuItem mnuReportPayment;
        private System.Windows.Forms.ToolStripMenuItem mnuReportPass;
        private System.Windows.Forms.ToolStripMenuItem mnuChartByAcc;
        private System.Windows.Forms.ToolStripMenuItem mnuChartByCenter;
        private System.Windows.Forms.ToolStripMenuItem mnuFinalPriceReport;
        private System.Windows.Forms.ToolStripMenuItem mnuFilterNewReport;
        private System.Windows.Forms.ToolStripMenuItem mnuTools;
        private System.Windows.Forms.ToolStripMenuItem mnuFinTempDocSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuFinTempDocSettings2;
        private System.Windows.Forms.ToolStripMenuItem mnuFinTempDocsManager;
        private System.Windows.Forms.ToolStripMenuItem mnuFinAccDocsTracking;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneralExportData;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneralImportData;
        private System.Windows.Forms.ToolStripMenuItem mnuGeneralRecordsSearch;
        private System.Windows.Forms.ToolStripMenuItem mnuFinAccIndepCodeMask;
        private System.Windows.Forms.ToolStripMenuItem mnuCurrencies;
        private System.Windows.Forms.ToolStripMenuItem mnuWindow;
        private System.Windows.Forms.ToolStripMenuItem mnuCascade;
        private System.Windows.Forms.ToolStripMenuItem mnuTileHorizontal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.finAccSystemInfo = new Dalvonor.Treasury.UI.Controls.FinAccSystemInfo();
            this.mnuBaseInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinAccCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinSearchAccCode = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinAccCodeChange = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinAccCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinAccCenters = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBankInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountOfBankInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConfigInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinCheques = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReceive = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSearchDocs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTempTransactions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImportTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportTransaction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransactionOtherSystems = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransDocAnalyze = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCloseTemporary = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClosePermanent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance4Qty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance2Indep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance4Indep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance6Indep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance8Indep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance2Center = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance4Center = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance6Center = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBalance8Center = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLedger = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLedgerCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLedgerIndep = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLedgerQty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuJornal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSummaryTrans = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransDraftList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransRegisteredList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransAprovedList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransUnBalanceList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransViewDetailCol = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTransDocAnalyzeReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAging = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportPayment = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReportPass = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChartByAcc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChartByCenter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinalPriceReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFilterNewReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTools = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinTempDocSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinTempDocSettings2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinTempDocsManager = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinAccDocsTracking = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGeneralExportData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGeneralImportData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGeneralRecordsSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinAccIndepCodeMask = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurrencies = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.menuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBaseInfo,
            this.mnuTransactions,
            this.mnuReports,
            this.mnuTools,
            this.mnuWindow});
            this.menuMain.MdiWindowListItem = this.mnuWindow;
            this.menuMain.Name = "menuMain";
            this.menuMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.mnuFinAccCode.Name = "mnuFinAccCode";
            this.mnuFinAccCode.Text = "کدينگ حساب‌ها";
            this.mnuFinAccCode.Click += new System.EventHandler(this.mnuFinAccCode_Click);
            this.mnuFinSearchAccCode.Name = "mnuFinSearchAccCode";
            this.mnuFinSearchAccCode.Text = "جستجوي حساب";
            this.mnuFinSearchAccCode.Click += new System.EventHandler(this.mnuFinSearchAccCode_Click);
            this.mnuFinAccCodeChange.Name = "mnuFinAccCodeChange";
            this.mnuFinAccCodeChange.Text = "تغيير کد حساب";
            this.mnuFinAccCodeChange.Click += new System.EventHandler(this.mnuFinAccCodeChange_Click);
            this.mnuFinAccCategory.Name = "mnuFinAccCategory";
            this.mnuFinAccCategory.Text = "گروه‌هاي حساب";
            this.mnuFinAccCategory.Click += new System.EventHandler(this.mnuFinAccCategory_Click);
            this.mnuFinAccCenters.Name = "mnuFinAccCenters";
            this.mnuFinAccCenters.Text = "مراکز هزينه";
            this.mnuFinAccCenters.Click += new System.EventHandler(this.mnuFinAccCenters_Click);
            this.mnuBankInfo.Name = "mnuBankInfo";
            this.mnuBankInfo.Text = "بانک‌ها";
            this.mnuBankInfo.Click += new System.EventHandler(this.mnuBankInfo_Click);
            this.mnuAccountOfBankInfo.Name = "mnuAccountOfBankInfo";
            this.mnuAccountOfBankInfo.Text = "حساب‌هاي بانکي";
            this.mnuAccountOfBankInfo.Click += new System.EventHandler(this.mnuAccountOfBankInfo_Click);
            this.mnuFundInfo.Name = "mnuFundInfo";
            this.mnuFundInfo.Text = "صندوق‌ها";
            this.mnuFundInfo.Click += new System.EventHandler(this.mnuFundInfo_Click);
            this.mnuConfigInfo.Name = "mnuConfigInfo";
            this.mnuConfigInfo.Text = "تنظيمات صدور سند خزانه";
            this.mnuConfigInfo.Click += new System.EventHandler(this.mnuConfigInfo_Click);
            this.mnuFinCheques.Name = "mnuFinCheques";
            this.mnuFinCheques.Text = "چک‌ها";
            this.mnuFinCheques.Click += new System.EventHandler(this.mnuFinCheques_Click);
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Text = "خروج";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            this.mnuBaseInfo.Name = "mnuBaseInfo";
            this.mnuBaseInfo.Text = "اطلاعات پايه";
            this.mnuBaseInfo.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFinAccCode,
                this.mnuFinSearchAccCode,
                this.mnuFinAccCodeChange,
                this.mnuFinAccCategory,
                this.mnuFinAccCenters,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuBankInfo,
                this.mnuAccountOfBankInfo,
                this.mnuFundInfo,
                this.mnuConfigInfo,
                this.mnuFinCheques,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuExit});
            this.mnuFinTransaction.Name = "mnuFinTransaction";
            this.mnuFinTransaction.Text = "سند حسابداري";
            this.mnuFinTransaction.Click += new System.EventHandler(this.mnuFinTransaction_Click);
            this.mnuSearchTransaction.Name = "mnuSearchTransaction";
            this.mnuSearchTransaction.Text = "جستجوي اسناد";
            this.mnuSearchTransaction.Click += new System.EventHandler(this.mnuSearchTransaction_Click);
            this.mnuReceive.Name = "mnuReceive";
            this.mnuReceive.Text = "دريافت";
            this.mnuReceive.Click += new System.EventHandler(this.mnuReceive_Click);
            this.mnuSearchDocs.Name = "mnuSearchDocs";
            this.mnuSearchDocs.Text = "صدور سند از اسناد خزانه";
            this.mnuSearchDocs.Click += new System.EventHandler(this.mnuSearchDocs_Click);
            this.mnuTempTransactions.Name = "mnuTempTransactions";
            this.mnuTempTransactions.Text = "انتقال اسناد موقت";
            this.mnuTempTransactions.Click += new System.EventHandler(this.mnuTempTransactions_Click);
            this.mnuImportTransaction.Name = "mnuImportTransaction";
            this.mnuImportTransaction.Text = "ورود اسناد از فايل";
            this.mnuImportTransaction.Click += new System.EventHandler(this.mnuImportTransaction_Click);
            this.mnuExportTransaction.Name = "mnuExportTransaction";
            this.mnuExportTransaction.Text = "ارسال اسناد به فايل";
            this.mnuExportTransaction.Click += new System.EventHandler(this.mnuExportTransaction_Click);
            this.mnuTransactionOtherSystems.Name = "mnuTransactionOtherSystems";
            this.mnuTransactionOtherSystems.Text = "اسناد ساير سيستم‌ها";
            this.mnuTransactionOtherSystems.Click += new System.EventHandler(this.mnuTransactionOtherSystems_Click);
            this.mnuTransDocAnalyze.Name = "mnuTransDocAnalyze";
            this.mnuTransDocAnalyze.Text = "تحليل مدارک";
            this.mnuTransDocAnalyze.Click += new System.EventHandler(this.mnuTransDocAnalyze_Click);
            this.mnuCloseTemporary.Name = "mnuCloseTemporary";
            this.mnuCloseTemporary.Text = "بستن حساب‌هاي موقت";
            this.mnuCloseTemporary.Click += new System.EventHandler(this.mnuCloseTemporary_Click);
            this.mnuClosePermanent.Name = "mnuClosePermanent";
            this.mnuClosePermanent.Text = "بستن حساب‌هاي دائم";
            this.mnuClosePermanent.Click += new System.EventHandler(this.mnuClosePermanent_Click);
            this.mnuTransactions.Name = "mnuTransactions";
            this.mnuTransactions.Text = "اسناد";
            this.mnuTransactions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFinTransaction,
                this.mnuSearchTransaction,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuReceive,
                this.mnuSearchDocs,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuTempTransactions,
                this.mnuImportTransaction,
                this.mnuExportTransaction,
                this.mnuTransactionOtherSystems,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuTransDocAnalyze,
                this.mnuCloseTemporary,
                this.mnuClosePermanent});
            this.mnuBalance2.Name = "mnuBalance2";
            this.mnuBalance2.Text = "تراز دو ستوني";
            this.mnuBalance2.Click += new System.EventHandler(this.mnuBalance2_Click);
            this.mnuBalance4.Name = "mnuBalance4";
            this.mnuBalance4.Text = "تراز چهار ستوني";
            this.mnuBalance4.Click += new System.EventHandler(this.mnuBalance4_Click);
            this.mnuBalance6.Name = "mnuBalance6";
            this.mnuBalance6.Text = "تراز شش ستوني";
            this.mnuBalance6.Click += new System.EventHandler(this.mnuBalance6_Click);
            this.mnuBalance8.Name = "mnuBalance8";
            this.mnuBalance8.Text = "تراز هشت ستوني";
            this.mnuBalance8.Click += new System.EventHandler(this.mnuBalance8_Click);
            this.mnuBalance4Qty.Name = "mnuBalance4Qty";
            this.mnuBalance4Qty.Text = "تراز چهار ستوني مقداري";
            this.mnuBalance4Qty.Click += new System.EventHandler(this.mnuBalance4Qty_Click);
            this.mnuBalance2Indep.Name = "mnuBalance2Indep";
            this.mnuBalance2Indep.Text = "تراز دو ستوني حساب‌هاي مستقل";
            this.mnuBalance2Indep.Click += new System.EventHandler(this.mnuBalance2Indep_Click);
            this.mnuBalance4Indep.Name = "mnuBalance4Indep";
            this.mnuBalance4Indep.Text = "تراز چهار ستوني حساب‌هاي مستقل";
            this.mnuBalance4Indep.Click += new System.EventHandler(this.mnuBalance4Indep_Click);
            this.mnuBalance6Indep.Name = "mnuBalance6Indep";
            this.mnuBalance6Indep.Text = "تراز شش ستوني حساب‌هاي مستقل";
            this.mnuBalance6Indep.Click += new System.EventHandler(this.mnuBalance6Indep_Click);
            this.mnuBalance8Indep.Name = "mnuBalance8Indep";
            this.mnuBalance8Indep.Text = "تراز هشت ستوني حساب‌هاي مستقل";
            this.mnuBalance8Indep.Click += new System.EventHandler(this.mnuBalance8Indep_Click);
            this.mnuBalance2Center.Name = "mnuBalance2Center";
            this.mnuBalance2Center.Text = "تراز دو ستوني مراکز";
            this.mnuBalance2Center.Click += new System.EventHandler(this.mnuBalance2Center_Click);
            this.mnuBalance4Center.Name = "mnuBalance4Center";
            this.mnuBalance4Center.Text = "تراز چهار ستوني مراکز";
            this.mnuBalance4Center.Click += new System.EventHandler(this.mnuBalance4Center_Click);
            this.mnuBalance6Center.Name = "mnuBalance6Center";
            this.mnuBalance6Center.Text = "تراز شش ستوني مراکز";
            this.mnuBalance6Center.Click += new System.EventHandler(this.mnuBalance6Center_Click);
            this.mnuBalance8Center.Name = "mnuBalance8Center";
            this.mnuBalance8Center.Text = "تراز هشت ستوني مراکز";
            this.mnuBalance8Center.Click += new System.EventHandler(this.mnuBalance8Center_Click);
            this.mnuLedger.Name = "mnuLedger";
            this.mnuLedger.Text = "دفتر حساب";
            this.mnuLedger.Click += new System.EventHandler(this.mnuLedger_Click);
            this.mnuLedgerCenter.Name = "mnuLedgerCenter";
            this.mnuLedgerCenter.Text = "دفتر حساب مراکز";
            this.mnuLedgerCenter.Click += new System.EventHandler(this.mnuLedgerCenter_Click);
            this.mnuLedgerIndep.Name = "mnuLedgerIndep";
            this.mnuLedgerIndep.Text = "دفتر حساب‌هاي مستقل";
            this.mnuLedgerIndep.Click += new System.EventHandler(this.mnuLedgerIndep_Click);
            this.mnuLedgerQty.Name = "mnuLedgerQty";
            this.mnuLedgerQty.Text = "دفتر حساب مقداري";
            this.mnuLedgerQty.Click += new System.EventHandler(this.mnuLedgerQty_Click);
            this.mnuJornal.Name = "mnuJornal";
            this.mnuJornal.Text = "دفتر روزنامه";
            this.mnuJornal.Click += new System.EventHandler(this.mnuJornal_Click);
            this.mnuSummaryTrans.Name = "mnuSummaryTrans";
            this.mnuSummaryTrans.Text = "خلاصه اسناد";
            this.mnuSummaryTrans.Click += new System.EventHandler(this.mnuSummaryTrans_Click);
            this.mnuTransDraftList.Name = "mnuTransDraftList";
            this.mnuTransDraftList.Text = "فهرست اسناد موقت";
            this.mnuTransDraftList.Click += new System.EventHandler(this.mnuTransDraftList_Click);
            this.mnuTransRegisteredList.Name = "mnuTransRegisteredList";
            this.mnuTransRegisteredList.Text = "فهرست اسناد ثبت شده";
            this.mnuTransRegisteredList.Click += new System.EventHandler(this.mnuTransRegisteredList_Click);
            this.mnuTransAprovedList.Name = "mnuTransAprovedList";
            this.mnuTransAprovedList.Text = "فهرست اسناد قطعي";
            this.mnuTransAprovedList.Click += new System.EventHandler(this.mnuTransAprovedList_Click);
            this.mnuTransStatus.Name = "mnuTransStatus";
            this.mnuTransStatus.Text = "وضعيت اسناد";
            this.mnuTransStatus.Click += new System.EventHandler(this.mnuTransStatus_Click);
            this.mnuTransUnBalanceList.Name = "mnuTransUnBalanceList";
            this.mnuTransUnBalanceList.Text = "فهرست اسناد ناتراز";
            this.mnuTransUnBalanceList.Click += new System.EventHandler(this.mnuTransUnBalanceList_Click);
            this.mnuTransView.Name = "mnuTransView";
            this.mnuTransView.Text = "چاپ اسناد";
            this.mnuTransView.Click += new System.EventHandler(this.mnuTransView_Click);
            this.mnuTransViewDetailCol.Name = "mnuTransViewDetailCol";
            this.mnuTransViewDetailCol.Text = "چاپ اسناد با ستون تفصيلي";
            this.mnuTransViewDetailCol.Click += new System.EventHandler(this.mnuTransViewDetailCol_Click);
            this.mnuTransDocAnalyzeReport.Name = "mnuTransDocAnalyzeReport";
            this.mnuTransDocAnalyzeReport.Text = "تحليل حساب بر اساس مدرک";
            this.mnuTransDocAnalyzeReport.Click += new System.EventHandler(this.mnuTransDocAnalyzeReport_Click);
            this.mnuAging.Name = "mnuAging";
            this.mnuAging.Text = "سني مانده حساب‌ها";
            this.mnuAging.Click += new System.EventHandler(this.mnuAging_Click);
            this.mnuReportPayment.Name = "mnuReportPayment";
            this.mnuReportPayment.Text = "گزارش دريافت و پرداخت";
            this.mnuReportPayment.Click += new System.EventHandler(this.mnuReportPayment_Click);
            this.mnuReportPass.Name = "mnuReportPass";
            this.mnuReportPass.Text = "گزارش اسناد در جريان وصول";
            this.mnuReportPass.Click += new System.EventHandler(this.mnuReportPass_Click);
            this.mnuChartByAcc.Name = "mnuChartByAcc";
            this.mnuChartByAcc.Text = "نمودار حساب‌ها";
            this.mnuChartByAcc.Click += new System.EventHandler(this.mnuChartByAcc_Click);
            this.mnuChartByCenter.Name = "mnuChartByCenter";
            this.mnuChartByCenter.Text = "نمودار مراکز";
            this.mnuChartByCenter.Click += new System.EventHandler(this.mnuChartByCenter_Click);
            this.mnuFinalPriceReport.Name = "mnuFinalPriceReport";
            this.mnuFinalPriceReport.Text = "گزارش قيمت تمام شده";
            this.mnuFinalPriceReport.Click += new System.EventHandler(this.mnuFinalPriceReport_Click);
            this.mnuFilterNewReport.Name = "mnuFilterNewReport";
            this.mnuFilterNewReport.Text = "گزارش جديد";
            this.mnuFilterNewReport.Click += new System.EventHandler(this.mnuFilterNewReport_Click);
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Text = "گزارش‌ها";
            this.mnuReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuBalance2,
                this.mnuBalance4,
                this.mnuBalance6,
                this.mnuBalance8,
                this.mnuBalance4Qty,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuBalance2Indep,
                this.mnuBalance4Indep,
                this.mnuBalance6Indep,
                this.mnuBalance8Indep,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuBalance2Center,
                this.mnuBalance4Center,
                this.mnuBalance6Center,
                this.mnuBalance8Center,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuLedger,
                this.mnuLedgerCenter,
                this.mnuLedgerIndep,
                this.mnuLedgerQty,
                this.mnuJornal,
                this.mnuSummaryTrans,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuTransDraftList,
                this.mnuTransRegisteredList,
                this.mnuTransAprovedList,
                this.mnuTransStatus,
                this.mnuTransUnBalanceList,
                this.mnuTransView,
                this.mnuTransViewDetailCol,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuTransDocAnalyzeReport,
                this.mnuAging,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuReportPayment,
                this.mnuReportPass,
                this.mnuChartByAcc,
                this.mnuChartByCenter,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuFinalPriceReport,
                this.mnuFilterNewReport});
            this.mnuFinTempDocSettings.Name = "mnuFinTempDocSettings";
            this.mnuFinTempDocSettings.Text = "الگوي اسناد موقت";
            this.mnuFinTempDocSettings.Click += new System.EventHandler(this.mnuFinTempDocSettings_Click);
            this.mnuFinTempDocSettings2.Name = "mnuFinTempDocSettings2";
            this.mnuFinTempDocSettings2.Text = "الگوي اسناد موقت (2)";
            this.mnuFinTempDocSettings2.Click += new System.EventHandler(this.mnuFinTempDocSettings2_Click);
            this.mnuFinTempDocsManager.Name = "mnuFinTempDocsManager";
            this.mnuFinTempDocsManager.Text = "اسناد موقت ساير سيستم ها";
            this.mnuFinTempDocsManager.Click += new System.EventHandler(this.mnuFinTempDocsManager_Click);
            this.mnuFinAccDocsTracking.Name = "mnuFinAccDocsTracking";
            this.mnuFinAccDocsTracking.Text = "رديابي مدارک سند";
            this.mnuFinAccDocsTracking.Click += new System.EventHandler(this.mnuFinAccDocsTracking_Click);
            this.mnuGeneralExportData.Name = "mnuGeneralExportData";
            this.mnuGeneralExportData.Text = "ارسال اطلاعات به شعبه";
            this.mnuGeneralExportData.Click += new System.EventHandler(this.mnuGeneralExportData_Click);
            this.mnuGeneralImportData.Name = "mnuGeneralImportData";
            this.mnuGeneralImportData.Text = "دريافت اطلاعات از شعبه";
            this.mnuGeneralImportData.Click += new System.EventHandler(this.mnuGeneralImportData_Click);
            this.mnuGeneralRecordsSearch.Name = "mnuGeneralRecordsSearch";
            this.mnuGeneralRecordsSearch.Text = "جستجو و انتخاب حساب ها";
            this.mnuGeneralRecordsSearch.Click += new System.EventHandler(this.mnuGeneralRecordsSearch_Click);
            this.mnuFinAccIndepCodeMask.Name = "mnuFinAccIndepCodeMask";
            this.mnuFinAccIndepCodeMask.Text = "انتخاب حساب مستقل";
            this.mnuFinAccIndepCodeMask.Click += new System.EventHandler(this.mnuFinAccIndepCodeMask_Click);
            this.mnuCurrencies.Name = "mnuCurrencies";
            this.mnuCurrencies.Text = "ارزها";
            this.mnuCurrencies.Click += new System.EventHandler(this.mnuCurrencies_Click);
            this.mnuTools.Name = "mnuTools";
            this.mnuTools.Text = "ابزار";
            this.mnuTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuFinTempDocSettings,
                this.mnuFinTempDocSettings2,
                this.mnuFinTempDocsManager,
                this.mnuFinAccDocsTracking,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuGeneralExportData,
                this.mnuGeneralImportData,
                new System.Windows.Forms.ToolStripSeparator(),
                this.mnuGeneralRecordsSearch,
                this.mnuFinAccIndepCodeMask,
                this.mnuCurrencies});
            this.mnuCascade.Name = "mnuCascade";
            this.mnuCascade.Text = "آبشاري";
            this.mnuCascade.Click += new System.EventHandler(this.mnuCascade_Click);
            this.mnuTileHorizontal.Name = "mnuTileHorizontal";
            this.mnuTileHorizontal.Text = "افقي";
            this.mnuTileHorizontal.Click += new System.EventHandler(this.mnuTileHorizontal_Click);
            this.mnuWindow.Name = "mnuWindow";
            this.mnuWindow.Text = "پنجره‌ها";
            this.mnuWindow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.mnuCascade,
                this.mnuTileHorizontal});
            // 
            // finAccSystemInfo
            // 
            this.finAccSystemInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.finAccSystemInfo.Name = "finAccSystemInfo";
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.finAccSystemInfo);
            this.Controls.Add(this.menuMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuMain;
            this.Name = "MainForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "دفتر کل خزانه داري";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
