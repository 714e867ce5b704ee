using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.UI.Common;
using Dalvonor.Treasury.UI.Reports;
using Dalvonor.Treasury.UI.Reports.WinViewer;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// پنجره اصلي برنامه: منوي همه فرم‌ها و گزارش‌ها و نوار وضعيت دوره مالي
    /// </summary>
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = "دفتر کل خزانه داري - " + App.finAccSysInfo.SystemName;
            finAccSystemInfo.LoadData();
        }

        #region Forms
        private T ShowForm<T>(ref T form) where T : Form, new()
        {
            if (form == null || form.IsDisposed)
                form = new T();
            form.MdiParent = this;
            form.Show();
            form.Focus();
            return form;
        }

        private T ShowForm<T>() where T : Form, new()
        {
            T form = null;
            return ShowForm(ref form);
        }

        private void mnuFinAccCode_Click(object sender, EventArgs e) { ShowForm(ref App.finAccCodedlg); }
        private void mnuFinSearchAccCode_Click(object sender, EventArgs e) { ShowForm(ref App.finSearchAccCode); }
        private void mnuFinAccCodeChange_Click(object sender, EventArgs e) { ShowForm(ref App.finAccCodeChange); }
        private void mnuFinAccCategory_Click(object sender, EventArgs e) { ShowForm(ref App.finAccCategorySrch); }
        private void mnuFinAccCenters_Click(object sender, EventArgs e) { ShowForm(ref App.finAccCentersdlg); }
        private void mnuBankInfo_Click(object sender, EventArgs e) { ShowForm(ref App.genelanCurrencyInfo); }
        private void mnuAccountOfBankInfo_Click(object sender, EventArgs e) { ShowForm<AccountOfBankInfo>(); }
        private void mnuFundInfo_Click(object sender, EventArgs e) { ShowForm<FundInfo>(); }
        private void mnuConfigInfo_Click(object sender, EventArgs e) { ShowForm<ConfigInfo>(); }
        private void mnuFinCheques_Click(object sender, EventArgs e) { ShowForm(ref App.FinCheques); }

        private void mnuFinTransaction_Click(object sender, EventArgs e) { ShowForm(ref App.fintransactiondlg); }
        private void mnuSearchTransaction_Click(object sender, EventArgs e) { ShowForm(ref App.frmSerachTransaction); }
        private void mnuReceive_Click(object sender, EventArgs e) { ShowForm<frmReceive>(); }
        private void mnuSearchDocs_Click(object sender, EventArgs e) { ShowForm(ref App.FrmSearchDocs); }
        private void mnuTempTransactions_Click(object sender, EventArgs e) { ShowForm(ref App.finTempTransdlg); }
        private void mnuImportTransaction_Click(object sender, EventArgs e) { ShowForm(ref App.frmImportTransaction); }
        private void mnuExportTransaction_Click(object sender, EventArgs e) { ShowForm(ref App.frmExportTransaction); }
        private void mnuTransactionOtherSystems_Click(object sender, EventArgs e) { ShowForm(ref App.FrmTransactionOtherSystemsIns); }
        private void mnuTransDocAnalyze_Click(object sender, EventArgs e) { ShowForm(ref App.fintransDocAnalyze); }

        private void mnuCloseTemporary_Click(object sender, EventArgs e)
        {
            FinClosePeriod form = new FinClosePeriod();
            form.FormMode = FinClosePeriod.ClosePeriodFormMode.TemproryAccounts;
            form.MdiParent = this;
            form.Show();
        }

        private void mnuClosePermanent_Click(object sender, EventArgs e)
        {
            FinClosePeriod form = new FinClosePeriod();
            form.FormMode = FinClosePeriod.ClosePeriodFormMode.PermanentAccounts;
            form.MdiParent = this;
            form.Show();
        }

        private void mnuFinalPriceReport_Click(object sender, EventArgs e) { ShowForm(ref App.FrmFinalPriceReport); }
        private void mnuFilterNewReport_Click(object sender, EventArgs e) { ShowForm(ref App.FrmFilterNewReport); }
        #endregion

        #region Reports
        /// <summary>
        /// گزارشي که کلاس گزارش ندارد با يک کلاس گزارش ساده و نمايشگر خودش نشان داده مي‌شود؛
        /// گزينه‌هاي پيش‌فرض آن به نام نمايشگر ذخيره مي‌شوند
        /// </summary>
        private static FinRptTransBase WithViewer(FinRptTransBase report, RptTransBaseWinViewer viewer)
        {
            report.winViewer = viewer;
            report.ReportKey = viewer.GetType().ToString();
            return report;
        }

        /// <summary>
        /// گزارش حساب‌هاي مستقل: در شرايط گزارش فهرست حساب‌هاي مستقل به جاي درخت حساب‌ها؛ سطح گزارش سطح آخر است
        /// تا رفتن به سطح پايين، حساب‌هاي وابسته حساب مستقل را نشان دهد
        /// </summary>
        private static FinRptTransBase ByIndependent(FinRptTransBase report)
        {
            report.FinAccLevel = App.finAccSysInfo.LevelCount;
            report.RptItemsStatus.ShowFinAccIndepList = true;
            report.RptItemsStatus.ShowFinAccList = false;
            return report;
        }

        /// <summary>
        /// گزارش مراکز: در شرايط گزارش فهرست مراکز (و درخت حساب‌ها اگر گزارش حساب‌ها را هم مي‌خواند)
        /// </summary>
        private static FinRptTransBase ByCenter(FinRptTransBase report, bool withAccounts)
        {
            report.RptItemsStatus.ShowFinAccCenterList = true;
            report.RptItemsStatus.ShowFinAccList = withAccounts;
            return report;
        }

        /// <summary>
        /// شرايط گزارش در FinReportFilter (فرزند MDI، مانند نمودار) انتخاب مي‌شود؛ گزارش از سطح اول حساب‌ها است مگر سطح ديگري گرفته باشد
        /// </summary>
        private void ShowReport(FinRptTransBase report)
        {
            if (report.FinAccLevel == 0)
                report.FinAccLevel = 1;
            FinReportFilter filter = new FinReportFilter(0);
            filter.rptClass = report;
            filter.MdiParent = this;
            filter.Show();
        }

        /// <summary>
        /// دکمه تاييد FinReportFilter گزارش را با حساب‌ها، مراکز و محدوده انتخاب شده در FinReportViewerWin نشان مي‌دهد
        /// </summary>
        public void ShowReportViewer(FinRptTransBase report)
        {
            FinReportViewerWin viewer = new FinReportViewerWin();
            viewer.MdiParent = this;
            viewer.rptTrans = report;
            viewer.SelectedFinCodes = report.SelectedFinCodes;
            viewer.SelectedFinCenters = report.SelectedFinCenters;
            viewer.SelectedFinTransType = report.SelectedFinTransTypes;
            viewer.IncludeTransType = report.IncludeTransType;
            viewer.FinPeriod = report.FinPeriod;
            viewer.StartTransNo = report.StartTransNo;
            viewer.EndTransNo = report.EndTransNo;
            viewer.StartTransDate = report.StartDate;
            viewer.EndTransDate = report.EndDate;
            viewer.Show();
        }

        private void ShowTreasuryReport(GeneralEnum.TreasuryReportType reportType)
        {
            FinReportFilter filter = new FinReportFilter(reportType);
            filter.rptClass = new FinRptTransBase();
            filter.rptClass.winViewer = new RptTransBaseWinViewer();
            filter.MdiParent = this;
            filter.Show();
        }

        private void mnuBalance2_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance2()); }
        private void mnuBalance4_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance4()); }
        private void mnuBalance6_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance6()); }
        private void mnuBalance8_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance8()); }
        private void mnuBalance4Qty_Click(object sender, EventArgs e) { ShowReport(WithViewer(new FinRptBalance4(), new RptWinViewerBalance4Qty())); }
        private void mnuBalance2Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance2(), new RptWinViewerBalance2Indep()))); }
        private void mnuBalance4Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance4(), new RptWinViewerBalance4Indep()))); }
        private void mnuBalance6Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance6(), new RptWinViewerBalance6Indep()))); }
        private void mnuBalance8Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance8(), new RptWinViewerBalance8Indep()))); }
        private void mnuBalance2Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance2(), new RptWinViewerBalance2Center()), false)); }
        private void mnuBalance4Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance4(), new RptWinViewerBalance4Center()), false)); }
        private void mnuBalance6Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance6(), new RptWinViewerBalance6Center()), false)); }
        private void mnuBalance8Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance8(), new RptWinViewerBalance8Center()), false)); }
        private void mnuLedger_Click(object sender, EventArgs e) { ShowReport(new FinRptLedger()); }
        private void mnuLedgerCenter_Click(object sender, EventArgs e) { ShowReport(ByCenter(new FinRptLedger(FinRptLedger.LedgerType.Center), true)); }
        private void mnuLedgerIndep_Click(object sender, EventArgs e) { ShowReport(new FinRptLedger(FinRptLedger.LedgerType.Independent)); }
        private void mnuLedgerQty_Click(object sender, EventArgs e) { ShowReport(WithViewer(new FinRptLedger(), new RptWinViewerFinRptLedgerQTY())); }
        private void mnuJornal_Click(object sender, EventArgs e) { ShowReport(WithViewer(new FinRptTransBase(), new RptWinViewerFinRptJornal())); }
        private void mnuSummaryTrans_Click(object sender, EventArgs e) { ShowReport(new FinRptSummaryTrans()); }
        private void mnuTransDraftList_Click(object sender, EventArgs e) { ShowReport(new FinRptTransDraftList()); }
        private void mnuTransRegisteredList_Click(object sender, EventArgs e) { ShowReport(new FinRptTransRegisteredList()); }
        private void mnuTransAprovedList_Click(object sender, EventArgs e) { ShowReport(new FinRptTransAprovedList()); }
        private void mnuTransStatus_Click(object sender, EventArgs e) { ShowReport(new FinRptTransStatus()); }
        private void mnuTransUnBalanceList_Click(object sender, EventArgs e) { ShowReport(new FinRptTransUnBalanceList()); }
        private void mnuTransView_Click(object sender, EventArgs e) { ShowReport(new FinRptTransView()); }
        private void mnuTransViewDetailCol_Click(object sender, EventArgs e) { ShowReport(new FinRptTransViewDetailCol()); }
        private void mnuTransDocAnalyzeReport_Click(object sender, EventArgs e) { ShowReport(new FinRptTransDocAnalyze()); }
        private void mnuAging_Click(object sender, EventArgs e) { ShowReport(WithViewer(new FinRptTransBase(), new RptWinViewerAging())); }
        private void mnuReportPayment_Click(object sender, EventArgs e) { ShowTreasuryReport(GeneralEnum.TreasuryReportType.ReportPayment); }
        private void mnuReportPass_Click(object sender, EventArgs e) { ShowTreasuryReport(GeneralEnum.TreasuryReportType.ReportPass); }

        private void mnuChartByAcc_Click(object sender, EventArgs e) { ShowChartFilter(ChartSearchReport.GroupByModes.ByAccCode); }
        private void mnuChartByCenter_Click(object sender, EventArgs e) { ShowChartFilter(ChartSearchReport.GroupByModes.ByCenter); }

        private void ShowChartFilter(ChartSearchReport.GroupByModes groupByMode)
        {
            ChartSearchReport report = new ChartSearchReport();
            report.GroupByMode = groupByMode;
            report.RptItemsStatus.ShowFinAccCenterList = groupByMode == ChartSearchReport.GroupByModes.ByCenter;
            report.SetOptions();
            FinReportFilter filter = new FinReportFilter(0);
            filter.rptClass = report;
            filter.MdiParent = this;
            filter.Show();
        }

        /// <summary>
        /// نمودار گردش بدهکار، بستانکار و مانده حساب‌ها يا مراکز انتخاب شده در هر محدوده
        /// </summary>
        public void ShowChart(FinRptTransBase rptClass)
        {
            ChartSearchReport report = (ChartSearchReport)rptClass;
            bool byCenter = report.GroupByMode == ChartSearchReport.GroupByModes.ByCenter;
            ArrayList selected = byCenter ? report.SelectedFinCenters : report.SelectedFinCodes;
            bool debitCredit = report.winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDebitCreditForChart().strKey);
            bool balance = report.winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowBalanceForChart().strKey);
            bool debitPositive = report.winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDebitValueInPositiveForChart().strKey);

            DataTable chartData = new DataTable();
            chartData.Columns.Add("XName", typeof(string));
            chartData.Columns.Add("Series", typeof(string));
            chartData.Columns.Add("Value", typeof(double));
            FinReportsBFL reports = new FinReportsBFL();
            string codes = string.Join(",", (string[])selected.ToArray(typeof(string)));
            foreach (FinReportFilter.Range range in report.SelectedRanges)
            {
                DataTable figures = byCenter
                    ? reports.GetBalance4CenterInfo(codes, range.FinPeriodID, range.StartTransNo, range.EndTransNo, "", false)
                    : reports.GetBalance4Info(codes, "", range.FinPeriodID, range.StartTransNo, range.EndTransNo, 0, false, false, false, "", false);
                foreach (DataRow row in figures.Rows)
                {
                    string name = byCenter ? row["FinAccCenterPersianName"].ToString() : row["FinAccPersianName"].ToString();
                    double debit = Convert.ToDouble(row["SumDebitPrice"]);
                    double credit = Convert.ToDouble(row["SumCreditPrice"]);
                    string series = report.SelectedRanges.Count > 1 ? range.Desc : name;
                    string xName = report.SelectedRanges.Count > 1 ? name : range.Desc;
                    if (debitCredit)
                    {
                        chartData.Rows.Add(xName, series + " - بدهکار", debit);
                        chartData.Rows.Add(xName, series + " - بستانکار", credit);
                    }
                    if (balance || !debitCredit)
                        chartData.Rows.Add(xName, series + " - مانده", debitPositive ? debit - credit : credit - debit);
                }
            }

            FrmViewChart chart = new FrmViewChart();
            chart.ChartTitle = byCenter ? "نمودار مراکز" : "نمودار حساب‌ها";
            chart.BindTable(chartData, "XName", "Series", "Value");
            chart.MdiParent = this;
            chart.Show();
        }
        #endregion

        #region Window
        private void mnuCascade_Click(object sender, EventArgs e) { LayoutMdi(MdiLayout.Cascade); }
        private void mnuTileHorizontal_Click(object sender, EventArgs e) { LayoutMdi(MdiLayout.TileHorizontal); }
        private void mnuExit_Click(object sender, EventArgs e) { Close(); }
        #endregion
    }
}
