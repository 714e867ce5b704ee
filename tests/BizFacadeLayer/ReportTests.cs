/*
 * Checks the financial-report facade against a small ledger. The constructor writes that ledger
 * straight into the database with SQL, so every expected figure can be traced by hand. xUnit runs
 * the constructor once for each test, so each test gets a fresh period, cost centre, account tree
 * and set of vouchers, all marked with a random tag. The tests then call the balance, ledger,
 * voucher-status, document-analysis and aging reports and compare whole columns against totals
 * worked out from those vouchers.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.BizFacadeLayer
{
    // FinReportsBFL on a small ledger of its own period: accounts R > A > A1, A2 and R > B > B1, a cost centre and four vouchers:
    // 1 (1 Farvardin)  A1 Dr 1000 (document D, open) / B1 Cr 1000
    // 2 (+35 days)     A2 Dr 300 / B1 Cr 300, both on the centre
    // 3 (+70 days)     B1 Dr 200 / A1 Cr 200 (document D, settled), final
    // 4 (+71 days)     A2 Dr 50 / B1 Cr 40, unbalanced
    public class ReportTests
    {
        private readonly FinReportsBFL reports = new FinReportsBFL();
        /// <summary>
        /// A random eight-hex suffix keeps period descriptions, account codes and document numbers
        /// apart from rows left by earlier runs in the same database.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// This is the first day of year 1430 in the Persian calendar, as a DateTime; voucher days
        /// are offsets from it, and the first aging bucket starts here.
        /// </summary>
        private readonly DateTime start = new PersianCalendar().ToDateTime(1430, 1, 1, 0, 0, 0, 0);
        private readonly long period, center, r, a, a1, a2, b, b1;

        public ReportTests()
        {
            // The period runs from start to start plus 364 days, so all four vouchers fall inside
            // it, the last one at day 71.
            period = Id("INSERT INTO FinPeriodInfo (FinPeriodStartDate, FinPeriodEndDate, FinPeriodDesc, FinPeriodStatus, FinPeriodYear) "
                + "VALUES (@p0, @p1, @p2, 1, 1430) RETURNING FinPeriodID", start, start.AddDays(364), tag);
            center = Id("INSERT INTO FinAccCenters (FinAccCenterTypeID, FinAccCenterCode, FinAccCenterPersianName) VALUES (1, @p0, 'مرکز') "
                + "RETURNING FinAccCenterID", tag);
            // Only the root code carries the tag, and children reuse short codes; A's complete
            // code comes back as the root code followed by "-01", as the first test asserts.
            r = Account(null, "R" + tag);
            a = Account(r, "01");
            a1 = Account(a, "001");
            a2 = Account(a, "002");
            b = Account(r, "02");
            b1 = Account(b, "001");
            // The arguments are voucher number, day offset, status, then the rows; status 1 on
            // voucher 3 is what the approved list later selects.
            Voucher(1, 0, 0, Row(a1, 1000, 0, "D" + tag, null), Row(b1, 0, 1000, null, null));
            Voucher(2, 35, 0, Row(a2, 300, 0, null, center), Row(b1, 0, 300, null, center));
            Voucher(3, 70, 1, Row(b1, 200, 0, null, null), Row(a1, 0, 200, "D" + tag, "settled"));
            // Debits of 50 against credits of 40 leave a 10 difference on the debit side, which is
            // the one voucher the unbalanced list reports.
            Voucher(4, 71, 0, Row(a2, 50, 0, null, null), Row(b1, 0, 40, null, null));
        }

        [Fact]
        public void BalancesSumOpeningTurnoverAndRemainderOverEachBranch()
        {
            // Vouchers 2 to 3 at level 2 under R: voucher 1 becomes the opening columns and
            // voucher 4 falls outside. A therefore shows 1000 opening debit, 300 debit and 200
            // credit turnover, totals of 1300 and 200, and a 1100 debit remainder; B mirrors this
            // on the credit side.
            DataTable level2 = reports.GetBalance8Info("<Data><Item FinAccID=\"" + r + "\"/></Data>", "", period, 2, 3, 2, false, false, false, "", true, false);
            // The same range one level down under A gives one row each for A1 and A2; A1 ends at
            // 1000 less 200, which is 800 debit.
            DataTable level3 = reports.GetBalance4Info("<Data><Item FinAccID=\"" + a + "\"/></Data>", "", period, 2, 3, 3, false, false, false, "", true);
            // Across vouchers 1 to 4 only voucher 2 touches the centre, so the centre sees 300 on
            // each side, no opening balance and a zero remainder.
            DataTable centers = reports.GetBalance4CenterInfo(center.ToString(), period, 1, 4, "", true);

            Assert.Equal(2, level2.Rows.Count);
            Assert.Equal(new decimal[] { 1000, 0, 300, 200, 1300, 200, 1100, 0 }, Sums(level2.Select("FinAccID = " + a)[0]));
            Assert.Equal(new decimal[] { 0, 1000, 200, 300, 200, 1300, 0, 1100 }, Sums(level2.Select("FinAccID = " + b)[0]));
            Assert.Equal("R" + tag + "-01", level2.Select("FinAccID = " + a)[0]["FinAccCompleteCode"]);
            Assert.Equal(new[] { a1, a2 }, level3.Rows.Cast<DataRow>().Select(x => (long)x["FinAccID"]).ToArray());
            Assert.Equal(800m, level3.Rows[0]["SumDebitRemainder"]);
            Assert.Equal(200m, level3.Rows[0]["SumCreditPrice"]);
            Assert.Equal(new decimal[] { 0, 0, 300, 300, 300, 300, 0, 0 }, Sums(centers.Rows[0]));
        }

        [Fact]
        public void LedgerRunsTheRemainderFromTheOpeningLine()
        {
            // A's ledger for vouchers 2 to 3 opens with voucher 1 brought forward as 1000 debit,
            // then runs the remainder: 1000 + 300 = 1300, then 1300 − 200 = 1100.
            DataTable ledger = reports.GetLedgerInfo(a.ToString(), "", period, 2, 3, 2, false, false, false, "", true);

            // The brought-forward row has no voucher number, hence DBNull in the first position.
            Assert.Equal(new object[] { DBNull.Value, 2L, 3L }, ledger.Rows.Cast<DataRow>().Select(x => x["TransNo"]).ToArray());
            Assert.Equal("مانده از قبل", ledger.Rows[0]["TransDesc"]);
            Assert.Equal(new[] { 1000m, 300m, 0m }, ledger.Rows.Cast<DataRow>().Select(x => (decimal)x["DebitPrice"]).ToArray());
            Assert.Equal(new[] { 0m, 0m, 200m }, ledger.Rows.Cast<DataRow>().Select(x => (decimal)x["CreditPrice"]).ToArray());
            Assert.Equal(new[] { 1000m, 1300m, 1100m }, ledger.Rows.Cast<DataRow>().Select(x => (decimal)x["RemDebitPrice"]).ToArray());
            // Rows posted to A1 and A2 are all reported under A, the parent that was requested.
            Assert.All(ledger.Rows.Cast<DataRow>(), x => Assert.Equal(a, x["FinAccID"]));
        }

        [Fact]
        public void VoucherListsShowTotalsAndPickByStatusOrBalance()
        {
            // All five calls read vouchers 1 to 4 of the period and differ only in the report
            // type.
            DataTable all = reports.GetTransStatus(period, 1, 4, FinReportsBFL.TransReportType.Status);
            DataTable unbalanced = reports.GetTransStatus(period, 1, 4, FinReportsBFL.TransReportType.UnBalList);
            DataTable final = reports.GetTransStatus(period, 1, 4, FinReportsBFL.TransReportType.Aproved);
            DataTable drafts = reports.GetTransStatus(period, 1, 4, FinReportsBFL.TransReportType.TransList);
            DataTable registered = reports.GetTransStatus(period, 1, 4, FinReportsBFL.TransReportType.Register);

            Assert.Equal(new[] { 1000m, 300m, 200m, 50m }, all.Rows.Cast<DataRow>().Select(x => (decimal)x["SumDebitPrice"]).ToArray());
            // Each voucher has exactly two rows, so CountOfRow is 2 everywhere.
            Assert.All(all.Rows.Cast<DataRow>(), x => Assert.Equal(2, x["CountOfRow"]));
            Assert.Equal(1, unbalanced.Rows.Count);
            // Voucher numbers come back as float, so the expected value is 4f and not an integer.
            Assert.Equal(4f, unbalanced.Rows[0]["FinTransactionsNo"]);
            Assert.Equal(10m, unbalanced.Rows[0]["RemainderPrice"]);
            Assert.Equal("بدهکار", unbalanced.Rows[0]["EssenceDesc"]);
            Assert.Equal(new[] { 3f }, final.Rows.Cast<DataRow>().Select(x => (float)x["FinTransactionsNo"]).ToArray());
            // Three of the four vouchers keep status 0.
            Assert.Equal(3, drafts.Rows.Count);
            Assert.Equal(final.Rows.Count, registered.Rows.Count);
        }

        [Fact]
        public void DocumentsAndAgingFollowTheOpenItems()
        {
            // With a last argument of 0, document D on A is listed once in each state, open on
            // voucher 1 and settled on voucher 3; with 1, only the open row on voucher 1 remains.
            DataTable docs = reports.GetTransDocAnalyze(a.ToString(), "", period, 1, 4, 2, 0);
            DataTable open = reports.GetTransDocAnalyze(a.ToString(), "", period, 1, 4, 2, 1);
            // The aging rows checked here are per-bucket remainders for A's accounts; the first
            // bucket runs from start to 30 days later.
            DataTable aging = reports.GetAgingInfo("<Data><Item FinAccID=\"" + a + "\"/></Data>", "", start, 0, 1);

            Assert.Equal(new[] { "باز", "تسويه شده" }, docs.Rows.Cast<DataRow>().Select(x => x["DocTypeDesc"]).ToArray());
            Assert.All(docs.Rows.Cast<DataRow>(), x => Assert.Equal(a, x["FinAccID"]));
            Assert.Equal(1L, open.Rows.Cast<DataRow>().Single()["FinTransactionsNo"]);
            // A1: 1000 in month 1 less 200 paid in month 3; A2: 300 in month 2 and 50 in month 3.
            Assert.Equal(new[] { 800m, 300m, 50m }, aging.Rows.Cast<DataRow>().Select(x => (decimal)x["Remainder"]).ToArray());
            Assert.Equal(start, aging.Rows[0]["StartDate"]);
            Assert.Equal(start.AddDays(30), aging.Rows[0]["EndDate"]);
        }

        /// <summary>
        /// Reads the eight balance columns in a fixed order: opening debit and credit, turnover
        /// debit and credit, totals, then remainders. This lets one array compare a whole row.
        /// </summary>
        private static decimal[] Sums(DataRow row)
        {
            return new[] { "SumDebitPricePrev", "SumCreditPricePrev", "SumDebitPrice", "SumCreditPrice", "SumDebit", "SumCredit",
                "SumDebitRemainder", "SumCreditRemainder" }.Select(c => (decimal)row[c]).ToArray();
        }

        /// <summary>
        /// Returns the single value of a statement, here the generated ID from INSERT ...
        /// RETURNING, as a long.
        /// </summary>
        private static long Id(string sql, params object[] args)
        {
            return Convert.ToInt64(QueryBFL.ExecuteScalar(sql, args));
        }

        private long Account(long? parent, string code)
        {
            // Every account gets essence 1 and is unblocked; a null parent makes a root, and
            // otherwise the parent ID is passed as a double, like the other IDs here.
            return Id("INSERT INTO FinAccCodes (FinAccCode, FinAccPersianName, FinAccEssence, FinAccIsBlock, FinAccParentID) "
                + "VALUES (@p0, @p1, 1, false, @p2) RETURNING FinAccID", code, "حساب " + code, parent.HasValue ? (object)(double)parent.Value : null);
        }

        private static object[] Row(long account, int debit, int credit, string docNo, object centerOrSettled)
        {
            // The last slot holds either a cost-centre ID (a long) or a settlement string; Voucher
            // tells them apart by type.
            return new object[] { (double)account, debit, credit, docNo, centerOrSettled };
        }

        private void Voucher(int no, int day, int status, params object[][] rows)
        {
            // Each header has reference number 0 and transaction type 1, and its date is start
            // plus the day offset; the returned ID ties the rows to it.
            long id = Id("INSERT INTO FinTransactionsH (FinPeriodID, FinTransactionsNo, FinTransactionsDate, FinTransactionsHTitle, "
                + "FinTransactionsHReferNo, FinTransactionsHStatus, FinTransactionType) VALUES (@p0, @p1, @p2, @p3, 0, @p4, 1) "
                + "RETURNING FinTransactionsHID", (double)period, no, start.AddDays(day), "سند " + no, status);
            for (int i = 0; i < rows.Length; i++)
            {
                // A long becomes FinAccCenterID and a string becomes FinTransactionsDDocAnalyze; a
                // null leaves both columns null. Rows are numbered from 1 in the order given.
                object extra = rows[i][4];
                QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionRow (FinAccID, FinTransactionsHID, FinAccCenterID, FinTransactionsDRow, "
                    + "FinTransactionsDDesc, FinTransactionsDDebitPrice, FinTransactionsDCreditPrice, FinTransactionsDDocNo, FinTransactionsDDocAnalyze) "
                    + "VALUES (@p0, @p1, @p2, @p3, 'ردیف', @p4, @p5, @p6, @p7)", rows[i][0], (double)id, extra is long ? (object)(double)(long)extra : null,
                    i + 1, rows[i][1], rows[i][2], rows[i][3], extra as string);
            }
        }
    }
}
