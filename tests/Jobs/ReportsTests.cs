/*
 * Runs the program's report windows against the database. A static constructor writes a fiscal
 * period, an account tree, a cost centre, an independent code and four vouchers, and every id it
 * gets back is shared read-only by all tests. Each test opens a report's criteria window from a
 * main-window menu item, fills it through its named controls, presses OK and reads the figures
 * from the viewer's grid. Drilling from a row opens the next report level, a ledger or a voucher
 * window, which the test then reads. The helpers pump the message loop until the expected MDI
 * child is active, and they close message boxes from a timer so that modal prompts let the action
 * return.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Dalvonor.Treasury.UI;
using Janus.Windows.GridEX;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // The reports of the main window's menu "گزارش‌ها": criteria in FinReportFilter, figures in FinReportViewerWin. The ledger
    // is the test's own, in a fiscal period of its own: accounts R > A > A1, A2 and R > B > B1 (A1 and B1 carry the code of an
    // independent account), a cost centre, and four vouchers:
    // 1 (1 Farvardin)  A1 Dr 1000 (document D, open) / B1 Cr 1000
    // 2 (+35 days)     A2 Dr 300, 3 units / B1 Cr 300, both on the centre
    // 3 (+70 days)     B1 Dr 200 / A1 Cr 200 (document D, settled), final
    // 4 (+71 days)     A2 Dr 50 / B1 Cr 40, unbalanced
    // The ledger is written once; each test starts without windows in the main window.
    public class ReportsTests
    {
        /// <summary>
        /// Eight hex characters of a fresh GUID, appended to names, descriptions and document
        /// numbers so that this run's rows can be told from rows that earlier runs left behind.
        /// </summary>
        private static readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// 1 Farvardin 1432 converted to a DateTime. Voucher dates are day offsets from it, so +35
        /// falls in the second Persian month (the first has 31 days) and +70 and +71 fall in the
        /// third.
        /// </summary>
        private static readonly DateTime start = new PersianCalendar().ToDateTime(1432, 1, 1, 0, 0, 0, 0);
        private static readonly long period, centerType, center, indep, r, a, a1, a2, b, b1;
        private static readonly string indepCode;

        /// <summary>
        /// xUnit builds a new instance for each test, so this closes any windows an earlier test
        /// left open. The helpers rely on the active MDI child being the window the test just
        /// opened.
        /// </summary>
        public ReportsTests()
        {
            foreach (Form window in ProgramStart.MainWindow().MdiChildren)
                window.Close();
        }

        static ReportsTests()
        {
            // The period runs 365 days from start; ChoosePeriod selects it by this id.
            period = Id("INSERT INTO FinPeriodInfo (FinPeriodStartDate, FinPeriodEndDate, FinPeriodDesc, FinPeriodStatus, FinPeriodYear) "
                + "VALUES (@p0, @p1, @p2, 1, 1432) RETURNING FinPeriodID", start, start.AddDays(364), "دوره " + tag);
            centerType = Id("INSERT INTO FinAccCenterType (FinAccCenterTypeDesc) VALUES (@p0) RETURNING FinAccCenterTypeID", tag);
            center = Id("INSERT INTO FinAccCenters (FinAccCenterTypeID, FinAccCenterCode, FinAccCenterPersianName) VALUES (@p0, '001', @p1) "
                + "RETURNING FinAccCenterID", (double)centerType, "مرکز " + tag);
            // Takes the smallest number from 100 to 999 that no independent account uses,
            // comparing against trimmed codes, as the new independent code.
            indepCode = QueryBFL.ExecuteScalar("SELECT min(c)::text FROM generate_series(100, 999) c WHERE c::text NOT IN "
                + "(SELECT trim(FinInDepCode) FROM FinAccIndependentCodes)").ToString();
            indep = Id("INSERT INTO FinAccIndependentCodes (FinInDepCode, FinInDepFarsiName, FinInDepIsBlock) VALUES (@p0, @p1, false) "
                + "RETURNING FinAccIndependentID", indepCode, "مستقل " + tag);
            // A1 and B1 both take the independent code as their own code. That links them to it in
            // the independent balance and also gives them the same name in the chart.
            r = Account(null, FreeRootCode());
            a = Account(r, "01");
            a1 = Account(a, indepCode);
            a2 = Account(a, "000");
            b = Account(r, "02");
            b1 = Account(b, indepCode);
            // The arguments are the voucher number, the day offset, the status (1 only on voucher
            // 3) and the rows. Each Row holds account, debit, credit, document number, and either
            // a centre id or a settlement text.
            Voucher(1, 0, 0, Row(a1, 1000, 0, "D", null), Row(b1, 0, 1000, null, null));
            Voucher(2, 35, 0, Row(a2, 300, 0, null, center), Row(b1, 0, 300, null, center));
            Voucher(3, 70, 1, Row(b1, 200, 0, null, null), Row(a1, 0, 200, "D", "settled"));
            // Voucher 4 is 10 out of balance (50 debit against 40 credit). That is the 10 the
            // trial balance, the unbalanced list and the aging report show.
            Voucher(4, 71, 0, Row(a2, 50, 0, null, null), Row(b1, 0, 40, null, null));
            // Only voucher 2's rows carry the centre, so the 3 units land on A2's row of voucher 2
            // alone.
            QueryBFL.ExecuteNonQuery("UPDATE FinTransactionRow SET FinTransactionsDQty = 3 WHERE FinAccID = @p0 AND FinAccCenterID IS NOT NULL", (double)a2);
        }

        [Fact]
        public void TrialBalanceDrillsDownToTheNextLevelAndTheAccountsLedger()
        {
            FinReportFilter filter = Criteria("mnuBalance8");
            ChooseRoot(filter);
            // With documents 2 to 4 as the range, voucher 1 goes to the previous columns at
            // 1000/1000. Within the range the sums are 300+200+50 = 550 and 300+200+40 = 540, the
            // totals are 1550/1540, and the debit remainder is 10.
            Find<CheckBox>(filter, "chkDocNo").Checked = true;
            Find<Janus.Windows.GridEX.EditControls.NumericEditBox>(filter, "txtFromTransNo").Value = 2;
            Find<Janus.Windows.GridEX.EditControls.NumericEditBox>(filter, "txtToTransNo").Value = 4;
            ListBox types = Find<ListBox>(filter, "lstTransactionType");
            // Selects the voucher type whose value is 1, which every fixture voucher is written
            // with. The radio button below keeps only the selected types.
            types.SetSelected(Enumerable.Range(0, types.Items.Count).First(i => Convert.ToInt32(((MGS.Infra.UI.Controls.ListBox.ComboItem)types.Items[i]).Value) == 1), true);
            Find<RadioButton>(filter, "rdoIncludeTransType").Checked = true;
            FinReportViewerWin level1 = Ok(filter);

            string[] sums = { "SumDebitPricePrev", "SumCreditPricePrev", "SumDebitPrice", "SumCreditPrice", "SumDebit", "SumCredit",
                "SumDebitRemainder", "SumCreditRemainder" };
            Assert.Equal(new[] { "1000 1000 550 540 1550 1540 10 0" }, Rows(level1, sums));
            // The row number column sits in a separate DataGridView inside the viewer, not in the
            // grid that Rows reads.
            Assert.Equal("1", All(level1).OfType<DataGridView>().Single().Rows[0].Cells["GRIDROW"].FormattedValue);
            Form level2 = Drill(level1, 0, "btnDownLevel");
            // Account A has 1000 debit before the range, 300+50 debit and 200 credit within it,
            // and a remainder of 1350-200 = 1150 debit. Account B has 1000 credit before, 200
            // debit and 300+40 credit within, and a remainder of 1340-200 = 1140 credit.
            Assert.Equal(new[] { "1000 0 350 200 1350 200 1150 0", "0 1000 200 340 200 1340 0 1140" }, Rows(level2, sums));
            Form level3 = Drill(level2, 0, "btnDownLevel");
            Assert.Equal(new[] { a2, a1 }, Rows(level3, "ROWKEY").Select(long.Parse).ToArray());
            // Row 1 of the third level is A1. Its ledger opens with the 1000 brought forward, then
            // voucher 3's 200 credit leaves 800.
            Form ledger = Drill(level3, 1, "btnGeneralLedger");
            Assert.Equal(new[] { "مانده از قبل 1000 0 1000", "ردیف 0 200 800" }, Rows(ledger, "TransDesc", "DebitPrice", "CreditPrice", "RemDebitPrice"));
        }

        [Fact]
        public void IndependentBalanceSumsTheLinkedAccountsAndDrillsToThem()
        {
            FinReportFilter filter = Criteria("mnuBalance4Indep");
            Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList list = Find<Dalvonor.Treasury.UI.Controls.FinAccCodesIndependList>(filter, "finAccCodesIndependList");
            // The list loads its rows lazily, and Pick needs them present.
            if (!list.IsDataLoad)
                list.LoadData();
            Pick(list, "ID", indep);
            Find<Button>(filter, "btnAddSelectedIndepAcc").PerformClick();
            ChoosePeriod(filter);

            FinReportViewerWin balance = Ok(filter);
            // Over the whole period A1 has 1000 debit against 200 credit, and B1 has 200 debit
            // against 1000+300+40 = 1340 credit.
            Assert.Equal(new[] { indepCode + " 1000 200 800 0", indepCode + " 200 1340 0 1140" },
                Rows(balance, "FinAccCode", "SumDebitPrice", "SumCreditPrice", "SumDebitRemainder", "SumCreditRemainder"));
            // The drill lists each account carrying the code by its id and its parent's complete
            // code.
            Assert.Equal(new[] { a1 + " " + Code(a), b1 + " " + Code(b) }, Rows(Drill(balance, 0, "btnDownLevel"), "ROWKEY", "BeforeLevelCode"));
        }

        [Fact]
        public void CentreBalanceAndLedgerTakeTheRowsOfTheCentre()
        {
            FinReportFilter filter = Criteria("mnuBalance4Center");
            ChooseCentre(filter);
            // Only voucher 2 touches the centre, with 300 on each side, so nothing remains.
            Assert.Equal(new[] { "300 300 0 0" }, Rows(Ok(filter), "SumDebitPrice", "SumCreditPrice", "SumDebitRemainder", "SumCreditRemainder"));

            // vouchers 3-4 do not touch the centre: its opening figures show when the user asks for accounts without turnover
            filter = Criteria("mnuBalance8Center");
            ChooseCentre(filter);
            Find<CheckBox>(filter, "chkDocNo").Checked = true;
            Find<Janus.Windows.GridEX.EditControls.NumericEditBox>(filter, "txtFromTransNo").Value = 3;
            Find<Janus.Windows.GridEX.EditControls.NumericEditBox>(filter, "txtToTransNo").Value = 4;
            CheckedListBox options = Find<CheckedListBox>(filter, "chklstReportItem");
            // The option is found by its text. IndexOf gives -1 if the text does not match, and
            // SetItemChecked then throws.
            options.SetItemChecked(options.Items.IndexOf("نمايش حساب‌هاي بدون گردش"), true);
            Assert.Equal(new[] { "300 300 0 0" }, Rows(Ok(filter), "SumDebitPricePrev", "SumCreditPricePrev", "SumDebitPrice", "SumCreditPrice"));

            filter = Criteria("mnuLedgerCenter");
            ChooseCentre(filter);
            ChooseRoot(filter);
            // The rows are voucher 2's A2 debit, with a running remainder of 300, and its B1
            // credit, which brings the remainder back to 0.
            Assert.Equal(new[] { "300 0 300", "0 300 0" }, Rows(Ok(filter), "DebitPrice", "CreditPrice", "RemDebitPrice"));
        }

        [Fact]
        public void QuantityBalanceShowsTheUnits()
        {
            FinReportFilter filter = Criteria("mnuBalance4Qty");
            ChooseRoot(filter);

            // The 3 debit units come from the update in the static constructor. The remainder of
            // 10 equals 1550 minus 1540 over all vouchers.
            Assert.Equal(new[] { "3 0 10 0" }, Rows(Ok(filter), "SumDebitQty", "SumCreditQty", "SumDebitRemainder", "SumCreditRemainder"));
        }

        [Fact]
        public void JournalAndSummaryGiveTheTurnover()
        {
            FinReportFilter filter = Criteria("mnuJornal");
            ChooseRoot(filter);
            Assert.Equal(new[] { "1 1000 1000", "2 300 300", "3 200 200", "4 50 40" },
                Rows(Ok(filter), "FinTransactionsNo", "SummaryDebitPrice", "SummaryCreditPrice"));

            filter = Criteria("mnuSummaryTrans");
            ChoosePeriod(filter);
            // 1000+300+200+50 = 1550 debit and 1000+300+200+40 = 1540 credit.
            Assert.Equal(new[] { "1550 1540" }, Rows(Ok(filter), "SummaryDebitPrice", "SummaryCreditPrice"));
        }

        [Fact]
        public void VoucherListsPickByStatusAndBalanceAndPreviewTheirRows()
        {
            FinReportFilter filter = Criteria("mnuTransAprovedList");
            ChoosePeriod(filter);
            // Voucher 3 alone has status 1. Text keeps a decimal's scale, which gives 200.00.
            Assert.Equal(new[] { "3 200.00" }, Rows(Ok(filter), "FinTransactionsNo", "SumDebitPrice"));

            filter = Criteria("mnuTransUnBalanceList");
            ChoosePeriod(filter);
            FinReportViewerWin unbalanced = Ok(filter);
            Assert.Equal(new[] { "4 10.00 بدهکار" }, Rows(unbalanced, "FinTransactionsNo", "RemainderPrice", "EssenceDesc"));

            // Print preview opens a GeneralReportViewer that holds the layout file name and the
            // rows it renders.
            Find<Button>(unbalanced, "btnPrintPreview").PerformClick();
            Wait(() => ProgramStart.MainWindow().ActiveMdiChild is GeneralReportViewer);
            GeneralReportViewer preview = (GeneralReportViewer)ProgramStart.MainWindow().ActiveMdiChild;
            Assert.Equal("TransUnBalanceList.rdlc", preview.ReportFileName);
            Assert.Equal(4L, Convert.ToInt64(preview.DataForView.Cast<DataRowView>().Single()["FinTransactionsNo"]));
        }

        [Fact]
        public void VoucherPrintListsEachVoucherOfTheRange()
        {
            FinReportFilter filter = Criteria("mnuTransView");
            ChoosePeriod(filter);
            FinReportViewerWin print = Ok(filter);

            // The navigation tree has one node per voucher, while the grid holds voucher 1's two
            // rows.
            Assert.Equal(new[] { "1", "2", "3", "4" }, Find<TreeView>(print, "tvwNavigation").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "1000 0", "0 1000" }, Rows(print, "FinTransactionsDDebitPrice", "FinTransactionsDCreditPrice"));
        }

        [Fact]
        public void DocumentAnalysisSeparatesOpenAndSettledDocuments()
        {
            FinReportFilter filter = Criteria("mnuTransDocAnalyzeReport");
            ChooseRoot(filter);
            // Both rows carry document D plus the tag: voucher 1's 1000 debit is open, and voucher
            // 3's 200 credit, stored with the settlement text, is listed as settled.
            Assert.Equal(new[] { "1 1000 0 باز", "3 0 200 تسويه شده" }, Rows(Ok(filter), "FinTransactionsNo", "DebitPrice", "CreditPrice", "DocTypeDesc"));
        }

        [Fact]
        public void AgingSettlesTheOldestItemsFirst()
        {
            FinReportFilter filter = Criteria("mnuAging");
            ChooseRoot(filter);

            // A1 800 and B1 -800 open from month 1, A2 300 and B1 -300 from month 2, A2 50 and B1 -40 in month 3.
            Assert.Equal(new[] { "0", "0", "10" }, Rows(Ok(filter), "Remainder"));
        }

        [Fact]
        public void LedgerRowOpensItsVoucher()
        {
            // A separate root with two children, so this root's ledger holds only the rows written
            // here.
            long root = Account(null, FreeRootCode()), debit = Account(root, "01"), credit = Account(root, "02");
            // The temporary document lies in the program's current period rather than the test
            // period, so ChooseRoot is later given the root and chooses no period.
            long doc = Id("INSERT INTO TreasuryTempDocs (TreasuryTempDocNo, TreasuryTempDocDesc, TreasuryTempDocDate, FinPeriodId) VALUES ('0', @p0, @p1, @p2) "
                + "RETURNING TreasuryTempDocID", "سند " + tag, App.finAccSysInfo.CurrentFinPeriodStartDate.AddDays(10), (double)App.finAccSysInfo.CurrentFinPeriodID);
            // A multi-row RETURNING yields one id per row, and ExecuteScalar keeps the first one,
            // the debit item. That is the row the ledger and the voucher window are expected to
            // point at.
            long item = Id("INSERT INTO TreasuryTempDocItems (TreasuryTempDocID, FinAccId, TreasuryTempDocItemType, TreasuryTempDocItemCreditPrice, "
                + "TreasuryTempDocItemDebitPrice) VALUES (@p0, @p1, 1, 0, 75), (@p0, @p2, 1, 75, 0) RETURNING TreasuryTempDocItemID", doc, (double)debit, (double)credit);
            Assert.True(new Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL().InsertToTempDoc(App.finAccSysInfo.CurrentFinPeriodID,
                new System.Collections.ArrayList { doc }, 1));

            FinReportFilter filter = Criteria("mnuLedger");
            // Passing the root makes ChooseRoot skip ChoosePeriod.
            ChooseRoot(filter, root);
            FinReportViewerWin ledger = Ok(filter);
            // Only the first ledger row is compared: the debit item's id with 75 debit.
            Assert.Equal(new[] { item.ToString() + " 75 0" }, Rows(ledger, "TransRowID", "DebitPrice", "CreditPrice").Take(1));
            // btnTransaction opens a voucher window rather than a report, so Drill returns it as
            // it is.
            Form voucher = Drill(ledger, 0, "btnTransaction");

            Assert.IsType<FinTransaction>(voucher);
            Assert.Equal("سند " + tag, Find<Control>(voucher, "txtTransactionTitle").Text);
            GridEX rows = Find<GridEX>(voucher, "gridRows");
            Assert.Equal(item, Convert.ToInt64(rows.GetRow(rows.Row).Cells["TreasuryTempDocItemID"].Value));
        }

        [Fact]
        public void TreasuryReportsListThePaymentsOfTheAccounts()
        {
            // Payment C1 is passed on day 35 of the current period, C2 is dated that day and not
            // passed, and C0 is dated and passed on the period's first day.
            DateTime day = App.finAccSysInfo.CurrentFinPeriodStartDate.AddDays(35);
            QueryBFL.ExecuteNonQuery("INSERT INTO TreasuryPayment (FinPeriodId, PaymentType, DocTypeId, DocDate, DocNo, FinAccId, DocSubject, DocPrice, FundId, "
                + "AssignmentAccountId, AssignmentDate, IsPass, PassDate) VALUES (@p0, 1, 2, @p1, 'C1', @p2, 'دریافت', 500, 1, 1, @p1, true, @p1), "
                + "(@p0, 1, 2, @p1, 'C2', @p2, 'دریافت', 700, 1, 1, @p1, false, null), (@p0, 1, 2, @p3, 'C0', @p2, 'دریافت', 900, 1, 1, @p3, true, @p3)",
                (double)App.finAccSysInfo.CurrentFinPeriodID, day, (double)a1, App.finAccSysInfo.CurrentFinPeriodStartDate);

            // The order of the payment report is not asserted, hence the sort.
            Assert.Equal(new[] { "C0 900", "C1 500", "C2 700" }, Treasury("mnuReportPayment", 2, "ReportfPaymentTreasury.mrt", "DocNo", "DocPrice").OrderBy(x => x));
            // In month 2, C1's 500 is assigned with nothing remaining, and C2's 700 is assigned
            // but remains in full. C0, dated in month 1, is not listed.
            Assert.Equal(new[] { "C1 500 0", "C2 700 700" }, Treasury("mnuReportPass", 2, "ReportPass.mrt", "DocNo", "AssignedInMonth", "Remain"));
            // The first month's report: its month before is the last month of the year before.
            Assert.Equal(new[] { "C0 900 0" }, Treasury("mnuReportPass", 1, "ReportPass.mrt", "DocNo", "AssignedInMonth", "Remain"));
        }

        [Fact]
        public void ChartDrawsTheChosenAccountsOfTheRange()
        {
            FinReportFilter filter = Criteria("mnuChartByAcc");
            ChooseRoot(filter);
            Find<Button>(filter, "btnAddRange").PerformClick();
            Find<Button>(filter, "btnOK").PerformClick();
            // The chart opens in its own window type, so Wait is called directly rather than
            // through Shown.
            Wait(() => ProgramStart.MainWindow().ActiveMdiChild is FrmViewChart);

            Dundas.Charting.WinControl.Chart chart = Find<Dundas.Charting.WinControl.Chart>(ProgramStart.MainWindow().ActiveMdiChild, "chartCtrl");
            // Series names are account names with the tag removed. A1 and B1 share a name, so
            // Distinct leaves two names: A2's and theirs.
            Assert.Equal(new[] { "حساب 000 - مانده", "حساب " + indepCode + " - مانده" },
                chart.Series.Cast<Dundas.Charting.WinControl.Series>().Select(s => s.Name.Replace(tag, "")).Distinct());
        }

        [Fact]
        public void ExportTakesTheVoucherRangeChosenInTheCriteria()
        {
            Form export = ProgramStart.Open("mnuExportTransaction");
            GridEX rows = Find<GridEX>(export, "gridRows");
            // The ticks run while the search click is still being handled. Each tick looks for a
            // visible criteria window and either fills vouchers 1 to 2 and presses OK, or closes
            // the window if its constructor left it empty.
            Timer criteria = new Timer { Interval = 50 };
            criteria.Tick += delegate
            {
                FinReportFilter filter = Application.OpenForms.OfType<FinReportFilter>().FirstOrDefault(f => f.Visible);
                if (filter == null)
                    return;
                if (filter.Controls.Count > 0)
                {
                    ChoosePeriod(filter);
                    Find<CheckBox>(filter, "chkDocNo").Checked = true;
                    Find<Janus.Windows.GridEX.EditControls.NumericEditBox>(filter, "txtFromTransNo").Value = 1;
                    Find<Janus.Windows.GridEX.EditControls.NumericEditBox>(filter, "txtToTransNo").Value = 2;
                    Find<Button>(filter, "btnOK").PerformClick();
                }
                else
                    filter.Close();
            };
            criteria.Start();
            // Allows up to nine searches until the grid has rows. After the timer closes an empty
            // criteria window, the next click opens a fresh one.
            for (int i = 0; i < 9 && rows.RowCount == 0; i++)
                Find<Button>(export, "btnSearch").PerformClick();
            criteria.Stop();

            // Vouchers 1 and 2 give two rows each, debit row first.
            Assert.Equal(new[] { "1 1000 0", "1 0 1000", "2 300 0", "2 0 300" }, Enumerable.Range(0, rows.RowCount).Select(i => rows.GetRow(i).DataRow)
                .Cast<DataRowView>().Select(row => row["FinTransactionsNo"] + " " + row["FinTransactionsDDebitPrice"] + " " + row["FinTransactionsDCreditPrice"]));
        }

        [Fact]
        public void ReportOptionsAreSavedAsTheReportsDefault()
        {
            FinReportFilter filter = Criteria("mnuTransView");
            CheckedListBox options = Find<CheckedListBox>(filter, "chklstReportItem");
            // Flips the first option's current state, so the check holds whichever value an
            // earlier run saved. The saved default stays changed afterwards.
            bool showCentre = !options.GetItemChecked(0);
            options.SetItemChecked(0, showCentre);
            Assert.StartsWith("موارد انتخاب شده", Answering(() => Find<Button>(filter, "btnSetDefault").PerformClick()).Single());
            filter.Close();

            filter = Criteria("mnuTransView");
            // A newly opened criteria window loads the saved default.
            Assert.Equal(showCentre, Find<CheckedListBox>(filter, "chklstReportItem").GetItemChecked(0));
            filter.Close();
        }

        [Fact]
        public void FilterRefusesARangeWithoutVouchers()
        {
            FinReportFilter filter = Criteria("mnuBalance4");
            ChooseRoot(filter);
            // Days 100 to 120 fall after voucher 4 on day 71, so the range holds no voucher.
            Find<RadioButton>(filter, "rdDateRange").Checked = true;
            Find<MGS.Infra.UI.Controls.DateTimePicker>(filter, "dtFrom").GregorianValue = start.AddDays(100);
            Find<MGS.Infra.UI.Controls.DateTimePicker>(filter, "dtTo").GregorianValue = start.AddDays(120);

            Assert.StartsWith("محدوده انتخاب شده براي شروع", Answering(() => Find<Button>(filter, "btnOK").PerformClick()).Single());
            // The criteria window stays active and no report opens.
            Assert.Same(filter, ProgramStart.MainWindow().ActiveMdiChild);
            filter.Close();
        }

        [Fact]
        public void FilterRefusesARangeEndingBeforeTheFirstVoucher()
        {
            FinReportFilter filter = Criteria("mnuBalance4");
            ChooseRoot(filter);
            Find<RadioButton>(filter, "rdDateRange").Checked = true;
            // Both dates fall before voucher 1, which is dated at start.
            Find<MGS.Infra.UI.Controls.DateTimePicker>(filter, "dtFrom").GregorianValue = start.AddDays(-20);
            Find<MGS.Infra.UI.Controls.DateTimePicker>(filter, "dtTo").GregorianValue = start.AddDays(-1);

            Assert.StartsWith("محدوده انتخاب شده براي پايان", Answering(() => Find<Button>(filter, "btnOK").PerformClick()).Single());
            Assert.Same(filter, ProgramStart.MainWindow().ActiveMdiChild);
            filter.Close();
        }

        // The criteria window of a report menu item. The licence check in its constructor leaves it empty one time in nine
        // (the lock stand-in refuses): then it is closed and opened again, as a user would.
        private static FinReportFilter Criteria(string menu)
        {
            // The loop has no bound. Each empty window is closed before the next one opens.
            for (;;)
            {
                FinReportFilter filter = (FinReportFilter)ProgramStart.Open(menu);
                if (filter.Controls.Count > 0)
                    return filter;
                filter.Close();
            }
        }

        private static void ChoosePeriod(FinReportFilter filter)
        {
            Find<MGS.Infra.UI.Controls.ComboBox>(filter, "cmbFinPeriod").SelectedValue = period;
        }

        // The test's period and its account R (or another first-level account) added from the account tree.
        private static void ChooseRoot(FinReportFilter filter, long root = 0)
        {
            // Only the test's own root R is paired with the test period. With another root, the
            // criteria's period is left as it is.
            if (root == 0)
                ChoosePeriod(filter);
            // Tree nodes are selected by complete code, which Code looks up from the id.
            Find<FinAccCodesTree>(filter, "finAccCodesTree").SelectFinAccNode(Code(root == 0 ? r : root));
            Find<Button>(filter, "btnAddFinAccListFromTree").PerformClick();
        }

        private static void ChooseCentre(FinReportFilter filter)
        {
            ChoosePeriod(filter);
            // Brings the centre list's tab to the front before its controls are used.
            ShowPanel(Find<Control>(filter, "PanelAccCostList"));
            Dalvonor.Treasury.UI.Controls.FinAccCenters list = Find<Dalvonor.Treasury.UI.Controls.FinAccCenters>(filter, "finAccCentersList");
            // The centre type is set first, then Pick searches the list's grid for the new
            // centre's id.
            Find<MGS.Infra.UI.Controls.ComboBox>(list, "cmbCenterType").SelectedValue = centerType;
            Pick(list, "FinAccCenterID", center);
            Find<Button>(filter, "btnAddFinCenters").PerformClick();
        }

        private static FinReportViewerWin Ok(FinReportFilter filter)
        {
            Find<Button>(filter, "btnOK").PerformClick();
            return Shown();
        }

        // The window that a button of a report window opens for a row, a report once its figures are in.
        private static Form Drill(Form viewer, int row, string button)
        {
            // Moves the grid's current row so that the button acts on it.
            Find<GridEX>(viewer, "gridReport").MoveTo(row);
            Find<Button>(viewer, button).PerformClick();
            // Once another window is active, a report viewer is also waited on until its figures
            // show. Any other window is returned at once.
            Wait(() => ProgramStart.MainWindow().ActiveMdiChild != viewer);
            return ProgramStart.MainWindow().ActiveMdiChild is FinReportViewerWin ? Shown() : ProgramStart.MainWindow().ActiveMdiChild;
        }

        private static FinReportViewerWin Shown()
        {
            // If ten seconds pass first, the cast below throws when a different window type is
            // active.
            Wait(() => ProgramStart.MainWindow().ActiveMdiChild is FinReportViewerWin && Find<GridEX>(ProgramStart.MainWindow().ActiveMdiChild, "gridReport").Visible);
            return (FinReportViewerWin)ProgramStart.MainWindow().ActiveMdiChild;
        }

        // The rows of a report window: the values of the columns, separated by spaces.
        private static string[] Rows(Form viewer, params string[] columns)
        {
            GridEX grid = Find<GridEX>(viewer, "gridReport");
            // A column name the table lacks is mapped through the grid column of that name to its
            // DataMember, so callers may use either name.
            DataTable data = (DataTable)grid.DataSource;
            return Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i).DataRow as DataRowView)
                .Select(row => string.Join(" ", columns.Select(c => Text(row.Row[data.Columns.Contains(c) ? c : grid.RootTable.Columns[c].DataMember])))).ToArray();
        }

        private static string Text(object value)
        {
            // Decimals print with their own scale and no culture separators, so "200.00" stays as
            // it is. Other values go through the invariant culture.
            return value is decimal ? ((decimal)value).ToString(CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        // The rows of the treasury report that the criteria's OK hands to the report renderer.
        private static List<string> Treasury(string menu, int month, string layout, params string[] columns)
        {
            FinReportFilter filter = Criteria(menu);
            // The treasury criteria take root R and the last month of the range. No period is
            // chosen.
            Find<FinAccCodesTree>(filter, "finAccCodesTree").SelectFinAccNode(Code(r));
            Find<Button>(filter, "btnAddFinAccListFromTree").PerformClick();
            Find<MGS.Infra.UI.Controls.ComboBox>(filter, "cmbToMonth").SelectedValue = month;
            Find<Button>(filter, "btnOK").PerformClick();
            // The report window is found by its caption, which is the layout file name; Last takes
            // the latest one in OpenForms.
            Form report = Application.OpenForms.Cast<Form>().Last(f => f.Text == layout);
            // Single throws unless the window holds exactly one DataGridView.
            DataGridView grid = All(report).OfType<DataGridView>().Single();
            List<string> rows = grid.Rows.Cast<DataGridViewRow>().Select(row => string.Join(" ", columns.Select(c => Text(row.Cells[c].Value)))).ToList();
            report.Close();
            filter.Close();
            return rows;
        }

        // Clicks the tab of a panel in the criteria window's group of lists (the account tree, the search, the centres …).
        private static void ShowPanel(Control panel)
        {
            // Tabs are taken as equal widths along the bottom edge, ordered from the right. For a
            // 300-pixel group of three panels, index 1 is clicked at x = 300-2*100+50 = 150, five
            // pixels above the bottom.
            Janus.Windows.UI.Dock.UIPanelGroup group = (Janus.Windows.UI.Dock.UIPanelGroup)panel.Parent;
            int width = group.Width / group.Panels.Count;
            int x = group.Width - (group.Panels.ToList().IndexOf((Janus.Windows.UI.Dock.UIPanelBase)panel) + 1) * width + width / 2;
            // The click goes to the visible child under that point, or to the group if there is
            // none, with the point converted to that control's coordinates.
            Control clicked = group.GetChildAtPoint(new System.Drawing.Point(x, group.Height - 5), GetChildAtPointSkip.Invisible) ?? group;
            System.Drawing.Point at = clicked.PointToClient(group.PointToScreen(new System.Drawing.Point(x, group.Height - 5)));
            // OnMouseClick is protected, so it is called by reflection to raise the click without
            // a real mouse.
            typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(clicked, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
            Assert.True(panel.Visible);
        }

        // Picks the row of a list control's grid that has a value.
        private static void Pick(Control list, string column, long value)
        {
            GridEX grid = All(list).OfType<GridEX>().First();
            // First throws if no row holds the value.
            grid.MoveTo(Enumerable.Range(0, grid.RowCount).First(i => Convert.ToInt64(grid.GetRow(i).Cells[column].Value) == value));
        }

        // The texts of the messages shown while an action runs, each answered with its first button.
        private static List<string> Answering(Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread whenever messages are pumped, including
            // inside a message box's own loop while the action is blocked in it.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Message boxes are recognised by type name, and their text is read from a private
                // field. The list is copied first because closing a box changes OpenForms.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            action();
            timer.Stop();
            return texts;
        }

        private static void Wait(Func<bool> done)
        {
            // Gives up silently after ten seconds, so callers see the failure at their next cast
            // or assertion.
            DateTime until = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < until)
            {
                // DoEvents lets the windows being opened load and paint between checks.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants and takes the first match. A missing name throws
            // IndexOutOfRangeException, and a wrong type throws InvalidCastException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static IEnumerable<Control> All(Control parent)
        {
            // Depth first, each control before its children; the parent itself is left out.
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private static long Id(string sql, params object[] args)
        {
            // Paired with INSERT … RETURNING, whose returned id ExecuteScalar hands back.
            return Convert.ToInt64(QueryBFL.ExecuteScalar(sql, args));
        }

        private static string Code(long account)
        {
            return QueryBFL.ExecuteScalar("SELECT FinAccCompleteCode FROM FinAccCodes WHERE FinAccID = @p0", (double)account).ToString();
        }

        // A first-level code that no account has yet.
        private static string FreeRootCode()
        {
            // The smallest number from 10 to 99 not yet used as a first-level code, returned as
            // text.
            return QueryBFL.ExecuteScalar("SELECT min(c)::text FROM generate_series(10, 99) c WHERE c::text NOT IN "
                + "(SELECT FinAccCode FROM FinAccCodes WHERE FinAccParentID IS NULL)").ToString();
        }

        private static long Account(long? parent, string code)
        {
            // A null parent makes a first-level account. The name joins the word for account, the
            // code and the tag, which the chart test strips the tag from.
            return Id("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock, FinAccParentID) "
                + "VALUES (@p0, @p1, 1, false, @p2) RETURNING FinAccID", code, "حساب " + code + tag, parent.HasValue ? (object)(double)parent.Value : null);
        }

        private static object[] Row(long account, int debit, int credit, string docNo, object centerOrSettled)
        {
            // Account ids are passed as double, like every id sent to QueryBFL here.
            return new object[] { (double)account, debit, credit, docNo, centerOrSettled };
        }

        private static void Voucher(int no, int day, int status, params object[][] rows)
        {
            // The header takes type 1 and reference 0, and its returned id links the rows inserted
            // below.
            long id = Id("INSERT INTO FinTransactionsH (FinPeriodID, FinTransactionsNo, FinTransactionsDate, FinTransactionsHTitle, "
                + "FinTransactionsHReferNo, FinTransactionsHStatus, FinTransactionType) VALUES (@p0, @p1, @p2, @p3, 0, @p4, 1) "
                + "RETURNING FinTransactionsHID", (double)period, no, start.AddDays(day), "سند " + no, status);
            for (int i = 0; i < rows.Length; i++)
            {
                // The fifth element is a centre id when it is a long, the settlement text when it
                // is a string, and otherwise null.
                object extra = rows[i][4];
                // The document number gets the tag appended, so document D belongs to this run
                // only.
                QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionRow (FinAccID, FinTransactionsHID, FinAccCenterID, FinTransactionsDRow, "
                    + "FinTransactionsDDesc, FinTransactionsDDebitPrice, FinTransactionsDCreditPrice, FinTransactionsDDocNo, FinTransactionsDDocAnalyze) "
                    + "VALUES (@p0, @p1, @p2, @p3, 'ردیف', @p4, @p5, @p6, @p7)", rows[i][0], (double)id, extra is long ? (object)(double)(long)extra : null,
                    i + 1, rows[i][1], rows[i][2], rows[i][3] == null ? null : rows[i][3] + tag, extra as string);
            }
        }
    }
}
