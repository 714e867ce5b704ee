/*
 * Serves as the program's MDI parent and turns each menu click into a child window. Form menus
 * open windows through ShowForm, which reuses the instances kept in App fields. Report menus build
 * a report object, set its viewer, level and lists, and give it to a FinReportFilter. The public
 * ShowReportViewer and ShowChart take a filled report and open the viewer or the chart. Tool menus
 * build shared ledger controls inside ControlHostForm through ShowHosted, with a choice list read
 * by a query. The currencies menu builds its multi-page form in code.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs;
using Dalvonor.QUARERIO.SharedGeneralLedger.ImportExport;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.UI.Common;
using Dalvonor.Treasury.UI.Reports;
using Dalvonor.Treasury.UI.Reports.WinViewer;
using MGS.Infra.Tiers;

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

        /// <summary>
        /// Puts the system name from App.finAccSysInfo into the title, then loads the data of the
        /// finAccSystemInfo component on this form.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = "دفتر کل خزانه داري - " + App.finAccSysInfo.SystemName;
            finAccSystemInfo.LoadData();
        }

        #region Forms
        /// <summary>
        /// A closed MDI child is disposed, so a null or disposed instance in the field is replaced
        /// by a new one, and the field is updated through ref so later clicks find it. A live
        /// instance is only shown and focused again, so repeated clicks bring back the same window
        /// with its state.
        /// </summary>
        private T ShowForm<T>(ref T form) where T : Form, new()
        {
            if (form == null || form.IsDisposed)
                form = new T();
            form.MdiParent = this;
            form.Show();
            form.Focus();
            return form;
        }

        /// <summary>
        /// The field is a fresh local, so this overload always creates a new window; menus that use
        /// it open another copy on each click.
        /// </summary>
        private T ShowForm<T>() where T : Form, new()
        {
            T form = null;
            return ShowForm(ref form);
        }

        /// <summary>
        /// Handlers that pass an App field keep one reusable window in that field. Handlers that
        /// pass only a type argument open a new window each time.
        /// </summary>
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

        /// <summary>
        /// Each click makes a new FinClosePeriod with no reuse. FormMode is set before Show, so the
        /// form opens in the temporary-accounts mode.
        /// </summary>
        private void mnuCloseTemporary_Click(object sender, EventArgs e)
        {
            FinClosePeriod form = new FinClosePeriod();
            form.FormMode = FinClosePeriod.ClosePeriodFormMode.TemproryAccounts;
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// Same as the temporary close, but in the permanent-accounts mode.
        /// </summary>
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
            // Type.ToString gives the viewer's full type name. A report class shared by several
            // menus, such as FinRptBalance4 with and without the quantity viewer, therefore keeps
            // separate saved options for each viewer.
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
            // A nonzero level set here survives ShowReport, which replaces only level 0.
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
            // Balance reports by center pass false and show only the center list. The center
            // ledger passes true and also shows the account tree.
            report.RptItemsStatus.ShowFinAccCenterList = true;
            report.RptItemsStatus.ShowFinAccList = withAccounts;
            return report;
        }

        /// <summary>
        /// شرايط گزارش در FinReportFilter (فرزند MDI، مانند نمودار) انتخاب مي‌شود؛ گزارش از سطح اول حساب‌ها است مگر سطح ديگري گرفته باشد
        /// </summary>
        private void ShowReport(FinRptTransBase report)
        {
            // Report classes that leave the level at 0 start at level 1. ByIndependent sets the
            // last level, so its reports keep it.
            if (report.FinAccLevel == 0)
                report.FinAccLevel = 1;
            // The filter gets 0 here, while ShowTreasuryReport passes a treasury report type.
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
            // Copies every selection the filter left on the report (accounts, centers, transaction
            // types, period, voucher number range and date range) into the viewer, then shows the
            // viewer as a new MDI child. StartDate and EndDate go to StartTransDate and
            // EndTransDate.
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
            // Treasury reports have no report class of their own: a plain FinRptTransBase with the
            // base viewer is used, and the report type given to the filter's constructor tells
            // which report is meant.
            FinReportFilter filter = new FinReportFilter(reportType);
            filter.rptClass = new FinRptTransBase();
            filter.rptClass.winViewer = new RptTransBaseWinViewer();
            filter.MdiParent = this;
            filter.Show();
        }

        /// <summary>
        /// Plain balance reports at 2, 4, 6 and 8 columns rely on the defaults of their own class.
        /// </summary>
        private void mnuBalance2_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance2()); }
        private void mnuBalance4_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance4()); }
        private void mnuBalance6_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance6()); }
        private void mnuBalance8_Click(object sender, EventArgs e) { ShowReport(new FinRptBalance8()); }
        /// <summary>
        /// Same Balance4 class with the quantity viewer; its options are saved under that viewer's
        /// name.
        /// </summary>
        private void mnuBalance4Qty_Click(object sender, EventArgs e) { ShowReport(WithViewer(new FinRptBalance4(), new RptWinViewerBalance4Qty())); }
        /// <summary>
        /// The wrapping runs inside out: the viewer and report key are set first, then the
        /// independent-account lists and last level, then ShowReport opens the filter.
        /// </summary>
        private void mnuBalance2Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance2(), new RptWinViewerBalance2Indep()))); }
        private void mnuBalance4Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance4(), new RptWinViewerBalance4Indep()))); }
        private void mnuBalance6Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance6(), new RptWinViewerBalance6Indep()))); }
        private void mnuBalance8Indep_Click(object sender, EventArgs e) { ShowReport(ByIndependent(WithViewer(new FinRptBalance8(), new RptWinViewerBalance8Indep()))); }
        private void mnuBalance2Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance2(), new RptWinViewerBalance2Center()), false)); }
        private void mnuBalance4Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance4(), new RptWinViewerBalance4Center()), false)); }
        private void mnuBalance6Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance6(), new RptWinViewerBalance6Center()), false)); }
        private void mnuBalance8Center_Click(object sender, EventArgs e) { ShowReport(ByCenter(WithViewer(new FinRptBalance8(), new RptWinViewerBalance8Center()), false)); }
        private void mnuLedger_Click(object sender, EventArgs e) { ShowReport(new FinRptLedger()); }
        /// <summary>
        /// The center ledger reads accounts too, so the account tree stays visible beside the
        /// center list.
        /// </summary>
        private void mnuLedgerCenter_Click(object sender, EventArgs e) { ShowReport(ByCenter(new FinRptLedger(FinRptLedger.LedgerType.Center), true)); }
        /// <summary>
        /// The independent ledger chooses its kind through its constructor rather than through
        /// ByIndependent, so its level stays 0 and ShowReport makes it 1.
        /// </summary>
        private void mnuLedgerIndep_Click(object sender, EventArgs e) { ShowReport(new FinRptLedger(FinRptLedger.LedgerType.Independent)); }
        private void mnuLedgerQty_Click(object sender, EventArgs e) { ShowReport(WithViewer(new FinRptLedger(), new RptWinViewerFinRptLedgerQTY())); }
        /// <summary>
        /// Journal and aging reports have no class of their own and reuse FinRptTransBase with a
        /// dedicated viewer.
        /// </summary>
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

        /// <summary>
        /// Only center mode shows the center list; account mode keeps the account tree the report
        /// class starts with. SetOptions is called after the mode and list flag are set, and the
        /// report then goes through the same filter as other reports.
        /// </summary>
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
            // The cast throws InvalidCastException for any report that is not a ChartSearchReport,
            // so only reports built by ShowChartFilter may be passed here.
            ChartSearchReport report = (ChartSearchReport)rptClass;
            bool byCenter = report.GroupByMode == ChartSearchReport.GroupByModes.ByCenter;
            // Center mode charts the chosen centers and account mode the chosen accounts; the
            // other list is ignored.
            ArrayList selected = byCenter ? report.SelectedFinCenters : report.SelectedFinCodes;
            // Each chart option is on when its key appears in the viewer's SelectedOptionsKey.
            bool debitCredit = report.winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDebitCreditForChart().strKey);
            bool balance = report.winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowBalanceForChart().strKey);
            bool debitPositive = report.winViewer.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDebitValueInPositiveForChart().strKey);

            // Long format: one row per x-axis label, series name and value, which BindTable turns
            // into grouped bars.
            DataTable chartData = new DataTable();
            chartData.Columns.Add("XName", typeof(string));
            chartData.Columns.Add("Series", typeof(string));
            chartData.Columns.Add("Value", typeof(double));
            FinReportsBFL reports = new FinReportsBFL();
            // The ArrayList must hold only strings, or the cast to string[] throws. Example: 101
            // and 102 give "101,102". An empty selection gives "".
            string codes = string.Join(",", (string[])selected.ToArray(typeof(string)));
            // Each selected range runs its own balance query, and all rows of all ranges go into
            // one table.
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
                    // With several ranges, each account or center becomes an x-axis group and each
                    // range a series. Example: ranges Q1 and Q2 with account Cash give x "Cash"
                    // and series "Q1 - …" and "Q2 - …". With one range, that range is the only x
                    // label and each account is its own series.
                    string series = report.SelectedRanges.Count > 1 ? range.Desc : name;
                    string xName = report.SelectedRanges.Count > 1 ? name : range.Desc;
                    // Debit and credit each get a row with the series name followed by its suffix.
                    if (debitCredit)
                    {
                        chartData.Rows.Add(xName, series + " - بدهکار", debit);
                        chartData.Rows.Add(xName, series + " - بستانکار", credit);
                    }
                    // When neither option is on, the balance row is still added, so the chart is
                    // never empty of series. Example: debit 500 and credit 200 give 300 when debit
                    // is shown positive, otherwise -300.
                    if (balance || !debitCredit)
                        chartData.Rows.Add(xName, series + " - مانده", debitPositive ? debit - credit : credit - debit);
                }
            }

            // A new chart window is opened for each call; nothing is reused.
            FrmViewChart chart = new FrmViewChart();
            chart.ChartTitle = byCenter ? "نمودار مراکز" : "نمودار حساب‌ها";
            chart.BindTable(chartData, "XName", "Series", "Value");
            chart.MdiParent = this;
            chart.Show();
        }
        #endregion

        #region Tools
        /// <summary>
        /// Read from the app settings on each access, with the same key FrmTransactionOtherSystems
        /// uses.
        /// </summary>
        private static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }

        /// <summary>
        /// کنترل ها در پنجره ساده ControlHostForm باز مي شوند؛ choices سطرهايي است که کنترل با يکي از آن ها ساخته مي شود.
        /// جدول هاي ارسال و دريافت اطلاعات ستون هاي خود را از داده هايشان مي گيرند
        /// </summary>
        private void ShowHosted(string title, string choiceCaption, string choicesQuery, string displayMember, Func<DataRow, Control> create)
        {
            // The choice query runs once, when the window opens; the combo is not refreshed later.
            // A null query gives no combo, and create is called once with null.
            DataTable choices = choicesQuery == null ? null : ImportExportCommon.FetchDataFromDB(ConnectionString, choicesQuery);
            ControlHostForm form = new ControlHostForm(title, choiceCaption, choices, displayMember, create);
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// One row per distinct system name, as the choice list of the two template settings
        /// windows.
        /// </summary>
        private const string SystemsQuery = "SELECT DISTINCT FinEntitySysName FROM FinEntityInfo ORDER BY 1";
        /// <summary>
        /// FinEntityName is shown in the combo. The ID, system name and ID-field columns are read
        /// from the chosen row when the documents manager is built.
        /// </summary>
        private const string EntitiesQuery = "SELECT FinEntityID, FinEntityName, FinEntitySysName, FinEntityIDField FROM FinEntityInfo ORDER BY FinEntityName";
        private const string BranchesQuery = "SELECT Transfer_BranchID, Transfer_BranchDesc FROM Transfer_Branchs ORDER BY 1";
        /// <summary>
        /// Lists only temporary vouchers that have at least one FinTempDocs row, newest id first.
        /// COALESCE keeps a voucher with no title from turning the whole PostgreSQL concatenation
        /// into null.
        /// </summary>
        private const string TempVouchersQuery = "SELECT h.FinTransactionsTempHID, h.FinTransactionsTempHID || ' - ' || to_solar(h.FinTransactionsTempHDate) || ' - ' || "
            + "coalesce(h.FinTransactionsTempHTitle, '') AS Title FROM FinTransactionsTempH h "
            + "WHERE EXISTS (SELECT 1 FROM FinTempDocs d WHERE d.FinTransactionsTempHID = h.FinTransactionsTempHID) ORDER BY 1 DESC";

        private void mnuFinTempDocSettings_Click(object sender, EventArgs e)
        {
            // With no system rows the row is null, so SystemName becomes "". FillCriteriaValues
            // fills the value combo of a template condition.
            ShowHosted("الگوي اسناد موقت", "سيستم :", SystemsQuery, "FinEntitySysName", system =>
            {
                FinTempDocSettings control = new FinTempDocSettings();
                control.FillCriteriaValueComboBox += FillCriteriaValues;
                control.SystemName = system == null ? "" : system["FinEntitySysName"].ToString();
                return control;
            });
        }

        private void mnuFinTempDocSettings2_Click(object sender, EventArgs e)
        {
            // The second template screen is built the same way as the first, with the same system
            // list and value filler.
            ShowHosted("الگوي اسناد موقت (2)", "سيستم :", SystemsQuery, "FinEntitySysName", system =>
            {
                FinTempDocSettings2 control = new FinTempDocSettings2();
                control.FillCriteriaValueComboBox += FillCriteriaValues;
                control.SystemName = system == null ? "" : system["FinEntitySysName"].ToString();
                return control;
            });
        }

        private void mnuFinTempDocsManager_Click(object sender, EventArgs e)
        {
            ShowHosted("اسناد موقت ساير سيستم ها", "نوع سند :", EntitiesQuery, "FinEntityName", entity =>
            {
                FinTempDocsManager control = new FinTempDocsManager();
                control.ConnString = ConnectionString;
                // Both period properties get the current financial period.
                control.PeriodID = control.FinPeriodID = App.finAccSysInfo.CurrentFinPeriodID;
                // Showing registered documents reuses the single other-systems window kept in
                // App.FrmTransactionOtherSystemsIns.
                control.OnShowRegisteredDocs += (s, args) => ShowForm(ref App.FrmTransactionOtherSystemsIns);
                // With no entity rows, the manager is built without an entity and its header grid
                // gets no entity columns.
                if (entity != null)
                {
                    control.FinEntityID = Convert.ToDecimal(entity["FinEntityID"]);
                    control.SysName = entity["FinEntitySysName"].ToString();
                    control.SysDesc = entity["FinEntityName"].ToString();
                    control.OnInitHeaderGrid += grid => AddEntityColumns(grid, entity);
                }
                return control;
            });
        }

        /// <summary>
        /// مقدارهاي شرط الگو: مقدارهايي که فيلد انتخاب شده در جدول پايه موجوديت دارد
        /// </summary>
        private static void FillCriteriaValues(object finEntityID, MGS.Infra.UI.Controls.ComboBox values, object paramID, object paramName)
        {
            // Convert.ToString turns a null or DBNull scalar into "", so an unknown entity, or an
            // empty field name, returns before any query and leaves the combo as it was.
            string baseTable = Convert.ToString(QueryBFL.ExecuteScalar("SELECT FinEntityBaseTableName FROM FinEntityInfo WHERE FinEntityID = @p0", finEntityID));
            if (baseTable.Length == 0 || Convert.ToString(paramName).Length == 0)
                return;
            // Distinct non-null values of the field, sorted. The result's single column is used
            // both as the shown text and as the value.
            DataTable taken = QueryBFL.ExecuteDataTable(string.Format("SELECT DISTINCT {0} FROM {1} WHERE {0} IS NOT NULL ORDER BY 1", paramName, baseTable));
            values.DisplayMember = values.ValueMember = taken.Columns[0].ColumnName;
            values.DataSource = taken;
        }

        /// <summary>
        /// ستون هاي موجوديت در فهرست اسناد: شماره سند (فيلد شناسه موجوديت) و فيلدهاي سرسند با عنوان هايشان
        /// </summary>
        private static void AddEntityColumns(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grid, DataRow entity)
        {
            // Only header fields (no FinEntityItemID) are read, in field id order.
            DataTable fields = QueryBFL.ExecuteDataTable("SELECT FinEntityFieldName, FinEntityFieldDesc FROM FinEntityInfoFields "
                + "WHERE FinEntityID = @p0 AND FinEntityItemID IS NULL ORDER BY FinEntityFieldID", entity["FinEntityID"]);
            // The two values fill the query's two columns: the entity's ID field as field name and
            // "شماره" as caption. Inserted at index 0, the number becomes the first grid column.
            DataRow number = fields.NewRow();
            number.ItemArray = new object[] { entity["FinEntityIDField"], "شماره" };
            fields.Rows.InsertAt(number, 0);
            foreach (DataRow field in fields.Rows)
            {
                MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
                column.Caption = field["FinEntityFieldDesc"].ToString();
                // Key and DataMember are the field name, so each column binds to the header column
                // of the same name. Every column is read-only and 120 pixels wide.
                column.DataMember = column.Key = field["FinEntityFieldName"].ToString();
                column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
                column.Width = 120;
                grid.Columns.Add(column);
            }
        }

        private void mnuFinAccDocsTracking_Click(object sender, EventArgs e)
        {
            ShowHosted("رديابي مدارک سند", "سند موقت :", TempVouchersQuery, "Title", voucher =>
            {
                FinAccDocsTracking control = new FinAccDocsTracking();
                control.ConnString = ConnectionString;
                // With no voucher rows the control is built with no selected document.
                if (voucher != null)
                    control.SelectedAccDocID = Convert.ToDecimal(voucher["FinTransactionsTempHID"]);
                return control;
            });
        }

        private void mnuGeneralExportData_Click(object sender, EventArgs e)
        {
            ShowHosted("ارسال اطلاعات به شعبه", "شعبه جاري :", BranchesQuery, "Transfer_BranchDesc", branch =>
            {
                GeneralExportData control = new GeneralExportData();
                control.ConnString = ConnectionString;
                // Both grids drop their columns on init.
                control.InitGrid += (grid, table) => grid.Columns.Clear();
                control.InitDetailGrid += (grid, table) => grid.Columns.Clear();
                control.SysName = App.AppKeyNameBreaf;
                control.UserDesc = MGS.Security.Common.Share.SecurityContext.CurrentUser.UserName;
                // With no branch rows, BranchID is left unset.
                if (branch != null)
                    control.BranchID = Convert.ToInt64(branch["Transfer_BranchID"]);
                return control;
            });
        }

        private void mnuGeneralImportData_Click(object sender, EventArgs e)
        {
            ShowHosted("دريافت اطلاعات از شعبه", "شعبه جاري :", BranchesQuery, "Transfer_BranchDesc", branch =>
            {
                GeneralImportData control = new GeneralImportData();
                // Under Mono a timer's tick runs outside Application.ThreadException; the import's error reaches it as on .NET
                Timer timer = (Timer)typeof(GeneralImportData).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
                // CreateDelegate looks up timer1_Tick on the control and makes a delegate equal to
                // the one the control subscribed, since delegates compare by target and method, so
                // the -= below removes the original handler. The field and method are found by
                // name; if either is renamed, GetField returns null or CreateDelegate throws, and
                // building the window fails.
                EventHandler tick = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), control, "timer1_Tick");
                // The original must be removed before the wrapper is added, or each tick would run
                // the import twice.
                timer.Tick -= tick;
                timer.Tick += (s, args) => { try { tick(s, args); } catch (Exception ex) { Application.OnThreadException(ex); } };
                control.ConnString = ConnectionString;
                control.InitGrid += (grid, table) => grid.Columns.Clear();
                control.InitDetailGrid += (grid, table) => grid.Columns.Clear();
                control.SysName = App.AppKeyNameBreaf;
                control.UserDesc = MGS.Security.Common.Share.SecurityContext.CurrentUser.UserName;
                if (branch != null)
                    control.BranchID = Convert.ToInt64(branch["Transfer_BranchID"]);
                return control;
            });
        }

        private void mnuGeneralRecordsSearch_Click(object sender, EventArgs e)
        {
            // No choice list: the row passed in is always null and is ignored.
            ShowHosted("جستجو و انتخاب حساب ها", null, null, null, none =>
            {
                GeneralRecordsSearch search = new GeneralRecordsSearch();
                search.Service = new FinAccCodesBFL();
                search.CodeItem = FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
                search.NameItem = FinAccCodesTableBase.FinAccPersianName.ColumnName;
                search.IDItem = FinAccCodesTableBase.FinAccID.ColumnName;
                search.ShowAddToListButtons = true;
                search.Dock = DockStyle.Fill;
                GeneralShowRecords picked = new GeneralShowRecords();
                picked.IdDataMember = search.IDItem;
                picked.CodeDataMember = search.CodeItem;
                picked.NameDataMember = search.NameItem;
                // The picked list docks right and is added after the search. WinForms docks
                // later-added controls first, so it takes the right edge and the Fill search takes
                // the rest.
                picked.Dock = DockStyle.Right;
                // Both Select and Select All append the chosen rows to the picked list.
                search.SelectButtonClick += (s, args, rows) => picked.AddRecord(rows);
                search.SelectAllButtonClick += (s, args, rows) => picked.AddRecord(rows);
                Panel panel = new Panel();
                // The panel starts wide enough for both controls side by side, and ControlHostForm
                // docks it to fill the window.
                panel.Size = new System.Drawing.Size(search.Width + picked.Width, Math.Max(search.Height, picked.Height));
                panel.Controls.Add(search);
                panel.Controls.Add(picked);
                // The combos and both grids are initialised after both controls are in the panel.
                search.FillComboes();
                search.InitGrid();
                picked.InitGrid();
                return panel;
            });
        }

        private void mnuFinAccIndepCodeMask_Click(object sender, EventArgs e)
        {
            ShowHosted("انتخاب حساب مستقل", null, null, null, none =>
            {
                FinAccIndepCodeMask control = new FinAccIndepCodeMask();
                // A Top dock is kept by ControlHostForm, so the control stays its own height at
                // the top instead of filling the window.
                control.Dock = DockStyle.Top;
                return control;
            });
        }

        /// <summary>
        /// تعريف ارزها در فرم چند صفحه اي: نام ارز در بالا و مشخصات ديگر آن در صفحه مشخصات
        /// </summary>
        private void mnuCurrencies_Click(object sender, EventArgs e)
        {
            BaseFormMultiPage form = new BaseFormMultiPage();
            form.Text = "ارزها";
            // The currency facade loads and saves the rows bound to the fields below.
            form.Service = new GeneralCurrencyInfoBFL();
            // The header holds only the required Persian name. The English name and the
            // defined-by-system flag go on the info page, which the second FieldsPage call
            // extends.
            form.HeaderCtrl = FieldsPage(new MGS.Infra.UI.Controls.TextBox { Required = true, FarsiName = "نام ارز" }, "نام ارز", GeneralCurrencyInfoTableBase.CurrencyPersianName.ColumnName);
            SHShared.BaseCtrls info = FieldsPage(new MGS.Infra.UI.Controls.TextBox(), "نام لاتين", GeneralCurrencyInfoTableBase.CurrencyEnglishName.ColumnName);
            FieldsPage(info, new MGS.Infra.UI.Controls.CheckBox(), "تعريف شده توسط سيستم", GeneralCurrencyInfoTableBase.CurrencyDefineBySystem.ColumnName);
            form.CtrlEntityList.Add(new CtrlEntity(info, "pageInfo", "مشخصات"));
            form.MdiParent = this;
            form.Show();
        }

        private static SHShared.BaseCtrls FieldsPage(Control field, string caption, string dataMember)
        {
            return FieldsPage(new SHShared.BaseCtrls(), field, caption, dataMember);
        }

        private static SHShared.BaseCtrls FieldsPage(SHShared.BaseCtrls page, Control field, string caption, string dataMember)
        {
            // Each field adds two controls, a label and the field, so Count / 2 is the row index.
            // Example: the first field gets top 10; on a page holding one pair (Count 2) the next
            // gets top 40.
            int top = 10 + page.Controls.Count / 2 * 30;
            page.Controls.Add(new Label { Text = caption, AutoSize = true, Top = top + 3, Left = 270 });
            ((MGS.Infra.UI.IControl)field).DataMember = dataMember;
            field.SetBounds(10, top, 250, 22);
            field.Name = dataMember;
            page.Controls.Add(field);
            return page;
        }
        #endregion

        #region Window
        /// <summary>
        /// Arranges the MDI child windows; Exit closes the main window.
        /// </summary>
        private void mnuCascade_Click(object sender, EventArgs e) { LayoutMdi(MdiLayout.Cascade); }
        private void mnuTileHorizontal_Click(object sender, EventArgs e) { LayoutMdi(MdiLayout.TileHorizontal); }
        private void mnuExit_Click(object sender, EventArgs e) { Close(); }
        #endregion
    }
}
