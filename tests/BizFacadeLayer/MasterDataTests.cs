/*
 * Tests the account, period and currency business facades end to end. Helper methods add accounts
 * through FinAccCodesBFL.Insert, and add periods, vouchers and rates with raw SQL through
 * QueryBFL; each test then checks what the facades read back. Every test builds its own small
 * account tree under a root code taken from the random tag, so its codes don't collide with rows
 * already in the database. The helpers return the new IDs, so a parent account must be inserted
 * before its children.
 */
using System;
using System.Data;
using System.Linq;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using MGS.Data;
using MGS.Infra.Tiers;
using Xunit;

namespace Dalvonor.Treasury.Tests.BizFacadeLayer
{
    // The chart of accounts, the ledger settings and the period closing against the database that db/setup.sh creates.
    public class MasterDataTests
    {
        private readonly FinAccCodesBFL accounts = new FinAccCodesBFL();
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own eight hex characters
        /// to use as a root account code.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        private float Account(string code, float? parent)
        {
            FinAccCodesTable table = new FinAccCodesTable();
            FinAccCodesTable.FinAccCodesDataRowBase row = table.NewRow();
            row.FinAccCode = code;
            row.FinAccPersianName = "حساب " + code;
            row.FinAccEssence = 1;
            row.FinAccIsBlock = false;
            // With no parent the account is a root, and its complete code is just its own code.
            if (parent.HasValue)
                row.FinAccParentID = parent.Value;
            table.Rows.Add(row.ADODataRow);
            Identity id;
            accounts.Insert(row.GetFreeDataRow(), out id);
            // Unboxing with a cast needs the exact boxed type, so this only works while the
            // identity value comes back as a float.
            return (float)id.Columns[0].Value;
        }

        private static long Period()
        {
            return Convert.ToInt64(QueryBFL.ExecuteScalar("INSERT INTO FinPeriodInfo (FinPeriodStartDate, FinPeriodEndDate, FinPeriodDesc, "
                + "FinPeriodStatus, FinPeriodYear) VALUES ('2020-03-20', '2021-03-20', 'test', 1, 1399) RETURNING FinPeriodID"));
        }

        private static void VoucherRow(long period, float account, float debit, float credit)
        {
            // Each call adds a new voucher header as well as its single row, so two calls count as
            // two vouchers even though both are numbered 1.
            object voucher = QueryBFL.ExecuteScalar("INSERT INTO FinTransactionsH (FinPeriodID, FinTransactionsNo, FinTransactionsDate, "
                + "FinTransactionsHReferNo, FinTransactionsHStatus, FinTransactionType) VALUES (@p0, 1, '2020-05-01', 0, 1, 1) RETURNING FinTransactionsHID", period);
            QueryBFL.ExecuteNonQuery("INSERT INTO FinTransactionRow (FinAccID, FinTransactionsHID, FinTransactionsDRow, FinTransactionsDDesc, "
                + "FinTransactionsDDebitPrice, FinTransactionsDCreditPrice) VALUES (@p0, @p1, 1, 'row', @p2, @p3)", account, voucher, debit, credit);
        }

        [Fact]
        public void AccountTreeKeepsCompleteCodesAndFindsAccountsByThem()
        {
            float root = Account(tag, null);
            float middle = Account("01", root);
            float leaf = Account("001", middle);
            float shortLeaf = Account("02", root);

            // The code is passed with spaces and outer dashes, which the lookup is expected to
            // ignore.
            DataRow found = accounts.GetFinAccInfoByCompleteCode(" -" + tag + "-01-001- ");
            Assert.Equal(leaf, (float)found["FinAccID"]);
            Assert.Equal(tag + "-01-001", found["FinAccCompleteCode"]);
            Assert.Equal("-" + tag + "-01-001-", found["FinAccCompleteCodeWithDash"]);
            // The level is the total of the digits in the code parts, not the depth: with an
            // 8-character tag, 8 + 2 + 3 = 13 = tag.Length + 5.
            Assert.Equal(tag.Length + 5, found["FinAccLevel"]);
            // The same leaf is also found when the code is given with no dashes at all.
            Assert.Equal(leaf, (float)accounts.GetFinAccInfoByCompleteCode(tag + "01001")["FinAccID"]);
            // An unknown code gives null rather than an exception.
            Assert.Null(accounts.GetFinAccInfoByCompleteCode(tag + "-09"));

            // Only direct children come back, in the order middle then shortLeaf; the grandchild
            // leaf is left out.
            Assert.Equal(new[] { middle, shortLeaf }, accounts.GetFinAccCodesChild(root).Rows.Cast<DataRow>().Select(r => (float)r["FinAccID"]));
            Assert.True(accounts.HaveChild(middle.ToString()));
            Assert.False(accounts.IsLastLevel((long)middle));
            Assert.True(accounts.IsLastLevel((long)leaf));
            // Terminal children are the accounts at any depth that have no children, so middle is
            // left out because it has leaf under it.
            Assert.Equal(new[] { leaf, shortLeaf }, accounts.GetFinAccCodesTerminalChilds(tag).Rows.Cast<DataRow>().Select(r => (float)r["FinAccID"]));
            // "-" + 8 characters + "-01-" is 13 characters, and "-tag-02-" has the same length, so
            // both second-level accounts match this prefix length.
            int secondLevelLen = ("-" + tag + "-01-").Length;
            Assert.Equal(new[] { middle, shortLeaf }, accounts.GetFinAccCodesThisLevel(tag, secondLevelLen).Rows.Cast<DataRow>().Select(r => (float)r["FinAccID"]));
        }

        [Fact]
        public void RenamedAccountRenamesTheAccountsBelowIt()
        {
            float root = Account(tag, null);
            float leaf = Account("001", Account("01", root));

            // This picks the smallest two-digit code from 10 to 99 that no root account uses yet,
            // so the rename can't clash with an existing root code.
            string code = Convert.ToString(QueryBFL.ExecuteScalar("SELECT min(c)::text FROM generate_series(10, 99) c "
                + "WHERE NOT EXISTS (SELECT 1 FROM FinAccCodes WHERE FinAccParentID IS NULL AND FinAccCode = c::text)"));
            DataTable table = (DataTable)accounts.GetByCriteria(Criteria.EqualCriteria("FinAccID", root));
            table.Rows[0]["FinAccCode"] = code;
            accounts.SaveChanges(table);

            // Saving the new code refreshes the dashed complete code on the saved row itself.
            Assert.Equal("-" + code + "-", table.Rows[0]["FinAccCompleteCodeWithDash"]);
            // The leaf two levels down is read back with the new root code in its complete code.
            Assert.Equal(code + "-01-001", accounts.GetByID(new Identity(new[] { new DataField("FinAccID", leaf) }))["FinAccCompleteCode"]);
        }

        [Fact]
        public void AccountWithSubAccountsOrSiblingCodeIsRefused()
        {
            float root = Account(tag, null);
            Account("01", root);

            // An account that still has a sub-account can't be deleted.
            Assert.Throws<InvalidOperationException>(() => accounts.Delete(new Identity(new[] { new DataField("FinAccID", root) })));
            // A second "01" under the same parent is refused; ThrowsAny accepts any exception
            // type, including derived ones.
            Assert.ThrowsAny<Exception>(() => Account("01", root));
        }

        [Fact]
        public void IndependentCodeLinksAreFoundCheckedAndDeleted()
        {
            // The independent code is "z" plus five characters of the tag, six characters in all.
            string code = "z" + tag.Substring(0, 5);
            float indep = Convert.ToSingle(QueryBFL.ExecuteScalar("INSERT INTO FinAccIndependentCodes (FinInDepCode, FinInDepFarsiName, FinInDepIsBlock) "
                + "VALUES (@p0, 'تفصیلی', false) RETURNING FinAccIndependentID", code));
            float first = Account(tag, null);
            float second = Account("02", first);
            // Accounts whose own code equals the independent code act as its links, one under
            // first and one under second.
            float link1 = Account(code, first);
            float link2 = Account(code, second);
            DataTable ids = new DataTable();
            ids.Columns.Add("FinAccID");
            // The independent ID goes into a column named FinAccID, as a string.
            ids.Rows.Add(indep.ToString());

            Assert.Equal(indep, (float)new FinAccIndependentCodesBFL().GetByIndepCode(code + " ")["FinAccIndependentID"]);
            // Both sides are sorted, so only the set of linked accounts is checked, not its order.
            Assert.Equal(new[] { link1, link2 }.OrderBy(x => x), accounts.GetFinAccDependIDForTheseIndepend(ids.Rows).Rows.Cast<DataRow>().Select(r => (float)r[0]).OrderBy(x => x));
            // These are the parents of the two linked accounts, in the order first, second.
            Assert.Equal(new[] { first, second }, accounts.GetBeforeLevelFinAccDependIDForTheseIndepend(ids.Rows).Rows.Cast<DataRow>().Select(r => (float)r["FinAccID"]));
            Assert.False(accounts.IsFinAccDependUsedInTranaction((long)indep));
            // A single voucher row on either link is enough for the independent code to count as
            // used.
            VoucherRow(Period(), link2, 5, 0);
            Assert.True(accounts.IsFinAccDependUsedInTranaction((long)indep));

            accounts.DeleteAllFinAccDepend(indep);
            // Once the links are deleted, no parent accounts are found for the independent code.
            Assert.Equal(0, accounts.GetBeforeLevelFinAccDependIDForTheseIndepend(ids.Rows).Rows.Count);
        }

        [Fact]
        public void AccountInfoSumsTheTurnoverBelowTheAccount()
        {
            long period = Period();
            float root = Account(tag, null);
            float a = Account("01", root);
            float b = Account("02", root);
            VoucherRow(period, a, 100, 0);
            VoucherRow(period, b, 0, 30);

            // The root's figures add up both children: 100 debit from a, 30 credit from b, two
            // vouchers and two sub-accounts.
            DataRow info = accounts.GetFinAccCodeInfo((long)root, tag, period).Rows[0];

            Assert.Equal(100, Convert.ToInt64(info["SumDebitPrice"]));
            Assert.Equal(30, Convert.ToInt64(info["SumCreditPrice"]));
            Assert.Equal(2L, Convert.ToInt64(info["FinTransCount"]));
            Assert.Equal(2L, Convert.ToInt64(info["SubFinAccCodesCount"]));
        }

        [Fact]
        public void ClosingRowsBringBalancesToZeroIntoTheClosingAccount()
        {
            long period = Period();
            float root = Account(tag, null);
            float sales = Account("01", root);
            float costs = Account("02", root);
            // The closing account is a separate root whose code, tag + "9", differs from the tag.
            float closing = Account(tag + "9", null);
            // Balances: sales has 500 credit; costs has 200 debit, then 200 credit, then 120
            // debit, for a net 120 debit.
            VoucherRow(period, sales, 0, 500);
            VoucherRow(period, costs, 200, 0);
            VoucherRow(period, costs, 0, 200);
            VoucherRow(period, costs, 120, 0);
            string codes = "<Data><Item FinAccID=\"" + root + "\"/></Data>";

            DataTable rows = new FinPeriodInfoBFL().GetDataForClosePeriod(codes, "", period, (long)closing, tag + "9", "بستن", "سود");

            string[] columns = { "FinTransactionsDRow", "FinAccId", "FinAccCompleteCode", "TreasuryTempDocItemDesc", "TreasuryTempDocItemDebitPrice",
                "TreasuryTempDocItemCreditPrice" };
            // Row one reverses each account's balance; the last row puts the difference into the
            // closing account.
            Assert.Equal(3, rows.Rows.Count);
            // Sales had 500 credit, so its closing row is 500 debit.
            Assert.Equal(new object[] { 1f, sales, tag + "-01", "بستن", 500f, 0f }, columns.Select(c => rows.Rows[0][c]).ToArray());
            Assert.Equal(new object[] { 2f, costs, tag + "-02", "بستن", 0f, 120f }, columns.Select(c => rows.Rows[1][c]).ToArray());
            // The closing account takes 500 - 120 = 380 credit, so the document's debits (500)
            // equal its credits (120 + 380).
            Assert.Equal(new object[] { 3f, closing, tag + "9", "سود", 0f, 380f }, columns.Select(c => rows.Rows[2][c]).ToArray());
            // Without a closing account the overload returns only the two reversing rows.
            Assert.Equal(2, new FinPeriodInfoBFL().GetDataForClosePeriod(codes, "", period, "بستن").Rows.Count);
            Assert.Equal(0, new FinPeriodInfoBFL().GetDataForClosePeriod(codes, "999999", period, "بستن").Rows.Count);
        }

        [Fact]
        public void SettingsGiveMasksAndLengthsOfTheCodeLevels()
        {
            // These settings are read from the database, so only the level count and the current
            // period's start date are checked against it.
            FinAccSystemInfo info = new FinAccSystemInfo();
            info.GetFinAccSystemInfo();
            Assert.True(info.LevelCount > 0);
            Assert.Equal(new FinPeriodInfoBFL().GetPeriodInfo(info.CurrentFinPeriodID)["FinPeriodStartDate"], info.CurrentFinPeriodStartDate);

            // The levels are then replaced by lengths 1, 2 and 3, so the masks below don't depend
            // on the stored settings.
            info.Levels.Clear();
            foreach (int len in new[] { 1, 2, 3 })
                info.Levels.Add(new FinAccCodeLevelInfo { LevelLen = len });
            // Each level shows one zero per digit, joined by dashes; true gives only the last
            // level's mask, and a level range past the count gives an empty mask.
            Assert.Equal("0-00-000", info.GetMask(3, false));
            Assert.Equal("000", info.GetMask(3, true));
            Assert.Equal("0-00", info.GetMask(1, 2));
            Assert.Equal("", info.GetMask(4, 4));
            // Levels 1 and 2 hold 1 + 2 = 3 digits. The dashed form "-0-00-" is 6 characters, and
            // level 0 gives the whole "-0-00-000-", which is 10 characters.
            Assert.Equal(3, info.GetCompleteLevelLen(2, 1));
            Assert.Equal(6, info.GetCompleteLevelLen(2, FinAccSystemInfo.WithDashLen));
            Assert.Equal(10, info.GetCompleteLevelLen(0, FinAccSystemInfo.WithDashLen));
            Assert.Equal(2, info.GetLevelFormLen(3));
            Assert.Equal(0, info.GetLevelFormLen(0));
        }

        [Fact]
        public void LastRateIsTheRateOfTheLatestDate()
        {
            object currency = QueryBFL.ExecuteScalar("INSERT INTO GeneralCurrencyInfo (CurrencyPersianName, CurrencyDefineBySystem) VALUES (@p0, false) "
                + "RETURNING CurrencyID", tag);
            // The later date is inserted first, so the last rate must be chosen by date rather
            // than by insertion order; 42 belongs to the later date.
            foreach (object[] rate in new[] { new object[] { "2026-05-02", 42f }, new object[] { "2026-05-01", 40f } })
                QueryBFL.ExecuteNonQuery("INSERT INTO GeneralCurrencyRate (CurrencyID, CurrencyRateCreationDate, CurrencyRateLastUpdate, "
                    + "CurrencyRatePrice, CueerncyRateDate) VALUES (@p0, now(), now(), @p1, @p2::timestamp)", currency, rate[1], rate[0]);

            Assert.Equal(42f, new GeneralCurrencyRateBFL().GetLastRate(currency));
            // A DBNull currency gives 0 rather than an exception.
            Assert.Equal(0f, new GeneralCurrencyRateBFL().GetLastRate(DBNull.Value));
        }
    }
}
