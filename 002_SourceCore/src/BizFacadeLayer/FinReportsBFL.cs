using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The financial reports, computed from the vouchers (FinTransactionsH, FinTransactionRow), the chart of accounts
    // (FinAccCodes), the cost centres (FinAccCenters) and the independent codes (FinAccIndependentCodes). A report covers
    // the vouchers of a period numbered startTransNo..endTransNo; the vouchers before startTransNo make the opening
    // figures. Lists of ids come as "1,2,3" (App.GetCodesList) or <Data><Item FinAccID="1"/></Data> (GetCodesListForXml);
    // an empty list means all. Voucher types (FinTransactionType) are kept (includeTransType) or left out (false).
    // An account at a report level L stands for its branch; an account without sub-accounts above L stands for itself.
    public class FinReportsBFL : QueryBFL
    {
        /// <summary>
        /// Chooses the filter GetTransStatus applies. Status adds no filter, and UnBalList filters
        /// on the summed totals after grouping. The other three values filter on the header status
        /// before summing.
        /// </summary>
        public enum TransReportType
        {
            UnBalList,
            Status,
            TransList,
            Aproved,
            Register
        }

        // The GeneralTable type that names the voucher states (FinTransactionsHBFL.Status*).
        private const int StatusGeneralType = 1;
        /// <summary>
        /// Written as TransDesc on a ledger's opening line. That line has no voucher id, number or
        /// date.
        /// </summary>
        private const string OpeningDesc = "مانده از قبل";
        /// <summary>
        /// Starts with a space and leaves r and h as the aliases of rows and headers. RowsWhere,
        /// RowAmounts and every select list that uses this join refer to those aliases. The inner
        /// join drops any row without a header.
        /// </summary>
        private const string FromRows = " FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID";
        // The amounts of a row on its side: quantities and currency amounts go with the debit or the credit amount.
        private const string RowAmounts = "r.FinTransactionsDDebitPrice::float8 AS debit, r.FinTransactionsDCreditPrice::float8 AS credit, "
            + "CASE WHEN r.FinTransactionsDCreditPrice > 0 THEN 0 ELSE COALESCE(r.FinTransactionsDQty, 0) END::float8 AS debitqty, "
            + "CASE WHEN r.FinTransactionsDCreditPrice > 0 THEN COALESCE(r.FinTransactionsDQty, 0) ELSE 0 END::float8 AS creditqty, "
            + "CASE WHEN r.FinTransactionsDCreditPrice > 0 THEN 0 ELSE COALESCE(r.FinTransactionsDCurrencyPrice, 0) END::float8 AS debitcur, "
            + "CASE WHEN r.FinTransactionsDCreditPrice > 0 THEN COALESCE(r.FinTransactionsDCurrencyPrice, 0) ELSE 0 END::float8 AS creditcur";
        /// <summary>
        /// Order matters: index 2k is a debit and 2k+1 its credit, for k = 0 (amount), 1 (quantity)
        /// and 2 (currency). Balance.Add, Balance.Finish and Ledger address the sums by these
        /// indexes.
        /// </summary>
        private static readonly string[] AmountNames = { "debit", "credit", "debitqty", "creditqty", "debitcur", "creditcur" };
        /// <summary>
        /// Every balance table gets all of these decimal columns. Quantities and currency amounts
        /// have only turnover and remainder columns, so their opening sums show only inside the
        /// remainders.
        /// </summary>
        private static readonly string[] BalanceColumns = { "SumDebitPricePrev", "SumCreditPricePrev", "SumDebitPrice", "SumCreditPrice",
            "SumDebit", "SumCredit", "SumDebitRemainder", "SumCreditRemainder", "SumDebitQty", "SumCreditQty", "SumDebitRemainderQty",
            "SumCreditRemainderQty", "SumDebitCurrency", "SumCreditCurrency", "SumDebitRemainderCurrency", "SumCreditRemainderCurrency" };
        /// <summary>
        /// The long columns of every ledger table. FinAccIndepID is set only by GetLedgerInfoIndep,
        /// and the Trans ids stay null on opening lines.
        /// </summary>
        private static readonly string[] LedgerIDColumns = { "FinAccID", "FinAccCenterID", "FinAccIndepID", "TransID", "TransRowID", "TransNo" };
        /// <summary>
        /// The text columns of a ledger line. BeforeLevelCode is written by DescribeAccount when
        /// the account has a parent, or by GetLedgerInfoIndep with byParent.
        /// </summary>
        private static readonly string[] LedgerTextColumns = { "FinAccCode", "FinAccCompleteCode", "FinAccPersianName", "FinAccCenterCode",
            "FinAccCenterPersianName", "FinInDepCode", "FinInDepFarsiName", "BeforeLevelCode", "TransDesc", "TransDescLatin", "FinTransactionsDDocNo" };
        /// <summary>
        /// Four columns per measure, in the order debit, credit, remaining debit, remaining credit.
        /// Ledger reaches measure i at 4*i..4*i+3, which matches AmountNames at 2*i and 2*i+1.
        /// </summary>
        private static readonly string[] LedgerAmountColumns = { "DebitPrice", "CreditPrice", "RemDebitPrice", "RemCreditPrice",
            "DebitQty", "CreditQty", "RemDebitQty", "RemCreditQty", "DebitCurrency", "CreditCurrency", "RemDebitCurrency", "RemCreditCurrency" };

        #region Trial balances

        /// <summary>
        /// The trial balance of the accounts at level finAccLevel (rows per account, or per account and cost centre with
        /// byCenter) below or above the chosen accounts (finCodes: FinAccIDs): opening, turnover, total and closing
        /// remainder of amounts, and turnover and remainder of quantities and currency amounts. separateForEveryAcc
        /// orders the rows by their parent account first; separateForEveryIndepAcc lists the link accounts of the
        /// independent codes themselves instead.
        /// </summary>
        public DataTable GetBalance4Info(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, int finAccLevel,
            bool byCenter, bool separateForEveryAcc, bool separateForEveryIndepAcc, string transTypes, bool includeTransType)
        {
            // Passes false for the last flag, so only vouchers numbered below startTransNo make
            // the opening columns.
            return AccountBalance(finCodes, finCenters, periodID, startTransNo, endTransNo, finAccLevel, byCenter, separateForEveryAcc,
                separateForEveryIndepAcc, transTypes, includeTransType, false);
        }

        /// <summary>As GetBalance4Info; with firstVoucherAsOpening the period's first (opening) voucher counts in the opening columns.</summary>
        public DataTable GetBalance8Info(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, int finAccLevel,
            bool byCenter, bool separateForEveryAcc, bool separateForEveryIndepAcc, string transTypes, bool includeTransType, bool firstVoucherAsOpening)
        {
            // Differs from GetBalance4Info only by passing firstVoucherAsOpening through to
            // RowSums.
            return AccountBalance(finCodes, finCenters, periodID, startTransNo, endTransNo, finAccLevel, byCenter, separateForEveryAcc,
                separateForEveryIndepAcc, transTypes, includeTransType, firstVoucherAsOpening);
        }

        /// <summary>
        /// The trial balance of independent codes (finIndepCodes: FinAccIndependentIDs), summed over their link accounts:
        /// a row per code and account it is linked to (BeforeLevelCode), or per code with mergeParents; per cost centre too
        /// with byCenter. withUnlinked lists the codes that have no link account as well.
        /// </summary>
        public DataTable GetBalance4IndepInfo(string finIndepCodes, string finCenters, long periodID, long startTransNo, long endTransNo,
            bool byCenter, bool mergeParents, bool withUnlinked, string transTypes, bool includeTransType)
        {
            // The 4 and 8 variants of the independent balance call the same method with the same
            // arguments, so they return the same table.
            return IndependentBalance(finIndepCodes, finCenters, periodID, startTransNo, endTransNo, byCenter, mergeParents, withUnlinked,
                transTypes, includeTransType);
        }

        /// <summary>
        /// Same arguments and result as GetBalance4IndepInfo. No opening-voucher option exists for
        /// independent codes: IndependentBalance always passes false to RowSums.
        /// </summary>
        public DataTable GetBalance8IndepInfo(string finIndepCodes, string finCenters, long periodID, long startTransNo, long endTransNo,
            bool byCenter, bool mergeParents, bool withUnlinked, string transTypes, bool includeTransType)
        {
            return IndependentBalance(finIndepCodes, finCenters, periodID, startTransNo, endTransNo, byCenter, mergeParents, withUnlinked,
                transTypes, includeTransType);
        }

        /// <summary>The trial balance of cost centres (finCenters: FinAccCenterIDs) over the voucher rows that name them.</summary>
        public DataTable GetBalance4CenterInfo(string finCenters, long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType)
        {
            // Cost-centre balances take no account filter: every row naming a chosen centre
            // counts, whatever its account.
            return CenterBalance(finCenters, periodID, startTransNo, endTransNo, transTypes, includeTransType);
        }

        /// <summary>
        /// Same arguments and result as GetBalance4CenterInfo.
        /// </summary>
        public DataTable GetBalance8CenterInfo(string finCenters, long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType)
        {
            return CenterBalance(finCenters, periodID, startTransNo, endTransNo, transTypes, includeTransType);
        }

        /// <summary>
        /// Sums come from RowSums per account, centre and part. Each row's account is mapped to its
        /// report account and added under a key, so rows from different leaves of one branch merge.
        /// Without byCenter, every related account that stands for itself at the level also gets a
        /// row, so accounts without movement show with zero sums. byParent prefixes the key with
        /// the parent's complete code, grouping rows under their parent.
        /// </summary>
        private DataTable AccountBalance(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, int level,
            bool byCenter, bool byParent, bool linksOnly, string transTypes, bool includeTransType, bool firstVoucherAsOpening)
        {
            // Loads the whole chart per call, so the hierarchy is resolved in memory rather than
            // in SQL.
            Chart chart = new Chart(finCodes);
            Dictionary<long, DataRow> centers = Centers();
            // The codes of all independent codes, not just chosen ones. An account with a parent
            // whose own Code equals one of them is treated as a link account.
            HashSet<string> links = linksOnly ? new HashSet<string>(IndependentCodes().Values.Select(r => r["code"].ToString())) : null;
            // With linksOnly the level is ignored: only a link account counts, and it stands for
            // itself. Otherwise the account is lifted to the level; for example, an account of
            // depth 4 at level 2 is replaced by its grandparent.
            Func<Account, Account> reportAccount = a => linksOnly ? (a.Parent != null && links.Contains(a.Code) ? a : null) : a.AtLevel(level);
            // With byCenter false, FinAccCenterID and the centre text columns stay null.
            Balance balance = new Balance(new[] { "FinAccID", "FinAccCenterID" }, new[] { "FinAccCode", "FinAccCompleteCode",
                "FinAccPersianName", "FinAccEnglishName", "BeforeLevelCode", "BeforeLevelDesc", "FinAccCenterCode", "FinAccCenterPersianName" });
            // The key is the parent's complete code (with byParent), then the account's complete
            // code, then CenterKey. A zero centre adds nothing after the separator, so an
            // account's row without centre sorts before its rows per centre.
            Func<Account, long, string> keyOf = (account, center) => (byParent && account.Parent != null ? account.Parent.CompleteCode + "\u0001" : "")
                + account.CompleteCode + "\u0001" + (center > 0 ? CenterKey(centers, center) : "");
            foreach (DataRow sums in RowSums(periodID, startTransNo, endTransNo, transTypes, includeTransType, finCenters, firstVoucherAsOpening).Rows)
            {
                Account account = chart.Find(sums["acc"]);
                // The assignment inside the condition swaps the row's account for its report
                // account. Rows with unknown accounts, outside the chosen branches, or with no
                // report account (linksOnly on a non-link) are skipped.
                if (account == null || !chart.IsChosen(account) || (account = reportAccount(account)) == null)
                    continue;
                // Without byCenter, all centres of an account fall into one row.
                long center = byCenter ? ID(sums["center"]) : 0;
                // describe runs only when the key is new, so a row is described by the first
                // account and centre that create it.
                DataRow row = balance.Row(keyOf(account, center), r => DescribeAccount(r, account, centers, center));
                // The part column routes the sums into the opening (0) or turnover (1) half of the
                // row.
                balance.Add(row, sums);
            }
            // Zero rows are added only without byCenter, because a centre row needs a centre.
            // Listed are the accounts related to the choice whose report account is themselves
            // and, unless linksOnly, that end at the level. Existing keys are reused, so these
            // rows do not duplicate those built from sums.
            if (!byCenter)
                foreach (Account account in chart.Accounts.Where(a => chart.IsRelated(a) && reportAccount(a) == a && (linksOnly || a.EndsAt(level))))
                    balance.Row(keyOf(account, 0), r => DescribeAccount(r, account, centers, 0));
            // Rows come out in key order, i.e. by parent (with byParent), complete code and centre
            // code.
            return balance.Finish();
        }

        /// <summary>
        /// Independent codes are matched to accounts by text. An account with a parent whose Code
        /// equals a code's trimmed code is its link account, and voucher rows on it are summed
        /// under that code. The same code can be linked under several parents, giving one row per
        /// parent unless mergeParents.
        /// </summary>
        private DataTable IndependentBalance(string finIndepCodes, string finCenters, long periodID, long startTransNo, long endTransNo,
            bool byCenter, bool mergeParents, bool withUnlinked, string transTypes, bool includeTransType)
        {
            // An empty list chooses every account, so there is no account filter here; codes are
            // filtered through indeps instead.
            Chart chart = new Chart("");
            // An empty list chooses every independent code.
            HashSet<long> chosen = new HashSet<long>(IDs(finIndepCodes));
            Dictionary<long, DataRow> centers = Centers();
            // Keyed by the code text, so when several ids share a code, only one of their rows is
            // kept and the other ids get no row of their own.
            Dictionary<string, DataRow> indeps = IndependentCodes().Values
                .Where(r => chosen.Count == 0 || chosen.Contains(ID(r["id"]))).GroupBy(r => r["code"].ToString()).ToDictionary(g => g.Key, g => g.First());
            Balance balance = new Balance(new[] { "FinAccIndependentID", "FinAccID", "FinAccCenterID" }, new[] { "FinInDepCode",
                "FinInDepFarsiName", "FinAccCode", "FinAccPersianName", "BeforeLevelCode", "BeforeLevelDesc", "FinAccCenterCode", "FinAccCenterPersianName" });
            // The key is code, id, then the link's parent complete code (empty without a link or
            // with mergeParents), then the centre. With mergeParents, links of one code under
            // different parents share a key and so a row.
            Func<DataRow, Account, long, string> keyOf = (indep, link, center) => indep["code"] + "\u0001" + ID(indep["id"]) + "\u0001"
                + (link == null || mergeParents ? "" : link.Parent.CompleteCode) + "\u0001" + (center > 0 ? CenterKey(centers, center) : "");
            // FinAccCode and FinAccPersianName repeat the code and name, so the table also reads
            // like an account balance.
            Action<DataRow, DataRow, Account, long> describe = (row, indep, link, center) =>
            {
                row["FinAccIndependentID"] = indep["id"];
                row["FinInDepCode"] = row["FinAccCode"] = indep["code"];
                row["FinInDepFarsiName"] = row["FinAccPersianName"] = indep["name"];
                // Without a link or with mergeParents, FinAccID and the parent columns stay null.
                if (link != null && !mergeParents)
                {
                    row["FinAccID"] = link.ID;
                    row["BeforeLevelCode"] = link.Parent.CompleteCode;
                    row["BeforeLevelDesc"] = link.Parent.Name;
                }
                DescribeCenter(row, centers, center);
            };
            foreach (DataRow sums in RowSums(periodID, startTransNo, endTransNo, transTypes, includeTransType, finCenters, false).Rows)
            {
                Account link = chart.Find(sums["acc"]);
                DataRow indep;
                // Skips rows on unknown or root accounts and on accounts whose code belongs to no
                // chosen independent code.
                if (link == null || link.Parent == null || !indeps.TryGetValue(link.Code, out indep))
                    continue;
                long center = byCenter ? ID(sums["center"]) : 0;
                balance.Add(balance.Row(keyOf(indep, link, center), r => describe(r, indep, link, center)), sums);
            }
            // Zero rows, as in AccountBalance, are added only without byCenter.
            if (!byCenter)
            {
                foreach (Account link in chart.Accounts.Where(a => a.Parent != null && indeps.ContainsKey(a.Code)))
                    balance.Row(keyOf(indeps[link.Code], link, 0), r => describe(r, indeps[link.Code], link, 0));
                // A code is unlinked when no account with a parent carries its code. Its row has
                // only code, name and zero sums.
                if (withUnlinked)
                    foreach (DataRow indep in indeps.Values.Where(i => !chart.Accounts.Any(a => a.Parent != null && a.Code == i["code"].ToString())))
                        balance.Row(keyOf(indep, null, 0), r => describe(r, indep, null, 0));
            }
            return balance.Finish();
        }

        /// <summary>
        /// Each summed row goes to its cost centre regardless of account. A null centre reads as 0
        /// and an unknown id is not in centers, so both are dropped. Afterwards every chosen centre
        /// (all for an empty list) is listed, with zero sums when it has no rows.
        /// </summary>
        private DataTable CenterBalance(string finCenters, long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType)
        {
            HashSet<long> chosen = new HashSet<long>(IDs(finCenters));
            Dictionary<long, DataRow> centers = Centers();
            Balance balance = new Balance(new[] { "FinAccCenterID" }, new[] { "FinAccCenterCode", "FinAccCenterPersianName" });
            // finCenters also filters the rows in SQL through RowsWhere.
            foreach (DataRow sums in RowSums(periodID, startTransNo, endTransNo, transTypes, includeTransType, finCenters, false).Rows)
            {
                long center = ID(sums["center"]);
                if (centers.ContainsKey(center))
                    balance.Add(balance.Row(CenterKey(centers, center), r => DescribeCenter(r, centers, center)), sums);
            }
            // Iterates centers.Keys, so ids in finCenters that name no centre are ignored.
            foreach (long center in centers.Keys.Where(c => chosen.Count == 0 || chosen.Contains(c)))
                balance.Row(CenterKey(centers, center), r => DescribeCenter(r, centers, center));
            return balance.Finish();
        }

        // The voucher rows up to endTransNo summed per account, cost centre and part: 0 before startTransNo (and the
        // period's first voucher with firstVoucherAsOpening), 1 startTransNo..endTransNo.
        private static DataTable RowSums(long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType, string finCenters,
            bool firstVoucherAsOpening)
        {
            // RowsWhere adds its arguments first, so periodID is @p0 and endTransNo @p1;
            // startTransNo gets the next free number.
            List<object> args = new List<object>();
            string where = RowsWhere(args, periodID, endTransNo, transTypes, includeTransType, finCenters);
            string before = "h.FinTransactionsNo < " + Arg(args, (double)startTransNo);
            if (firstVoucherAsOpening)
                before += " OR h.FinTransactionsNo = (SELECT MIN(f.FinTransactionsNo) FROM FinTransactionsH f WHERE f.FinPeriodID = h.FinPeriodID)";
            // RowsWhere cuts everything after endTransNo, so part 1 holds
            // startTransNo..endTransNo. If startTransNo exceeds endTransNo, part 1 is empty and
            // every row is opening.
            return ExecuteDataTable("SELECT acc, center, part, " + string.Join(", ", AmountNames.Select(n => "SUM(" + n + ") AS " + n))
                + " FROM (SELECT r.FinAccID::bigint AS acc, r.FinAccCenterID::bigint AS center, CASE WHEN " + before + " THEN 0 ELSE 1 END AS part, "
                + RowAmounts + FromRows + " WHERE " + where + ") t GROUP BY acc, center, part", args.ToArray());
        }

        // The rows of a balance report by sortable key, with their opening [0] and turnover [1] debit/credit sums.
        private class Balance
        {
            /// <summary>
            /// Columns are added in the order id, text, then BalanceColumns; rows join it only in
            /// Finish.
            /// </summary>
            private readonly DataTable table = new DataTable();
            private readonly SortedDictionary<string, DataRow> rows = new SortedDictionary<string, DataRow>(StringComparer.Ordinal);
            /// <summary>
            /// The first index is the part from the SQL CASE (0 or 1), the second follows
            /// AmountNames.
            /// </summary>
            private readonly Dictionary<DataRow, decimal[,]> sums = new Dictionary<DataRow, decimal[,]>();

            /// <summary>
            /// The id columns are long, the text columns string, and the balance columns decimal.
            /// </summary>
            public Balance(string[] idColumns, string[] textColumns)
            {
                AddColumns(table, typeof(long), idColumns);
                AddColumns(table, typeof(string), textColumns);
                AddColumns(table, typeof(decimal), BalanceColumns);
            }

            /// <summary>
            /// Returns the row for the key, creating it with zeroed sums and describing it on first
            /// use. The row stays detached until Finish, so describe only sets column values.
            /// </summary>
            public DataRow Row(string key, Action<DataRow> describe)
            {
                DataRow row;
                if (!rows.TryGetValue(key, out row))
                {
                    rows[key] = row = table.NewRow();
                    sums[row] = new decimal[2, AmountNames.Length];
                    describe(row);
                }
                return row;
            }

            /// <summary>
            /// Each summed SQL group is rounded to cents by Amount before being added, so a report
            /// row is a sum of rounded group totals.
            /// </summary>
            public void Add(DataRow row, DataRow amounts)
            {
                int part = Convert.ToInt32(amounts["part"]);
                for (int i = 0; i < AmountNames.Length; i++)
                    sums[row][part, i] += Amount(amounts[AmountNames[i]]);
            }

            /// <summary>
            /// Adds the rows to the table in key order. For example, opening debit 100 and credit
            /// 30 with turnover debit 20 and credit 150 give SumDebit 120, SumCredit 180, and a
            /// remainder of -60, shown as SumCreditRemainder 60.
            /// </summary>
            public DataTable Finish()
            {
                foreach (DataRow row in rows.Values)
                {
                    decimal[,] s = sums[row];
                    Set(row, "SumDebitPricePrev", s[0, 0], "SumCreditPricePrev", s[0, 1]);
                    Set(row, "SumDebitPrice", s[1, 0], "SumCreditPrice", s[1, 1]);
                    Set(row, "SumDebit", s[0, 0] + s[1, 0], "SumCredit", s[0, 1] + s[1, 1]);
                    SetRemainder(row, "SumDebitRemainder", "SumCreditRemainder", s[0, 0] + s[1, 0] - s[0, 1] - s[1, 1]);
                    // Quantity and currency turnover use part 1 only, while their remainders
                    // include the opening part 0.
                    Set(row, "SumDebitQty", s[1, 2], "SumCreditQty", s[1, 3]);
                    SetRemainder(row, "SumDebitRemainderQty", "SumCreditRemainderQty", s[0, 2] + s[1, 2] - s[0, 3] - s[1, 3]);
                    Set(row, "SumDebitCurrency", s[1, 4], "SumCreditCurrency", s[1, 5]);
                    SetRemainder(row, "SumDebitRemainderCurrency", "SumCreditRemainderCurrency", s[0, 4] + s[1, 4] - s[0, 5] - s[1, 5]);
                    table.Rows.Add(row);
                }
                // Leaves every row Unchanged for callers that look at row states.
                table.AcceptChanges();
                return table;
            }
        }

        #endregion

        #region Ledgers, journal and voucher summary

        /// <summary>
        /// The ledger of the accounts at level finAccLevel below or above the chosen accounts: every voucher row of the
        /// range in voucher order with the running remainder of its account, after an opening line (the remainder of
        /// the vouchers before the range) unless withoutOpening. byCenter keeps a remainder per account and cost centre,
        /// byLeafAccount per account that the rows name.
        /// </summary>
        public DataTable GetLedgerInfo(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, int finAccLevel,
            bool byCenter, bool withoutOpening, bool byLeafAccount, string transTypes, bool includeTransType)
        {
            // Loaded once and captured by the lambdas below, which resolve each row's account
            // again on every call.
            Chart chart = new Chart(finCodes);
            Dictionary<long, DataRow> centers = Centers();
            // With byLeafAccount the row's own account is kept and finAccLevel is ignored;
            // otherwise it is lifted to that level.
            Func<DataRow, Account> reportAccount = row =>
            {
                Account account = chart.Find(row["acc"]);
                return account == null || !chart.IsChosen(account) ? null : byLeafAccount ? account : account.AtLevel(finAccLevel);
            };
            // The key is the report account's complete code, then the centre key with byCenter. A
            // null key (unknown or unchosen account) drops the row in Ledger. The describe
            // callback resolves the account again from the row it is given.
            return Ledger(LedgerRows(periodID, startTransNo, endTransNo, transTypes, includeTransType, finCenters), !withoutOpening,
                row => reportAccount(row) == null ? null : reportAccount(row).CompleteCode + "\u0001" + (byCenter ? CenterKey(centers, ID(row["center"])) : ""),
                (target, row) => DescribeAccount(target, reportAccount(row), centers, byCenter ? ID(row["center"]) : 0));
        }

        /// <summary>The ledger of cost centres: the rows of the chosen accounts' branches naming each centre; per centre and account with byAccount.</summary>
        public DataTable GetLedgerInfoCenter(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, bool byAccount,
            string transTypes, bool includeTransType)
        {
            // Always shows the opening line; there is no withoutOpening switch here.
            Chart chart = new Chart(finCodes);
            Dictionary<long, DataRow> centers = Centers();
            Func<DataRow, Account> accountOf = row => chart.Find(row["acc"]);
            // Rows without a known centre or outside the chosen branches give a null key and are
            // left out. The key orders by centre code, then account complete code with byAccount.
            return Ledger(LedgerRows(periodID, startTransNo, endTransNo, transTypes, includeTransType, finCenters), true,
                row => !centers.ContainsKey(ID(row["center"])) || accountOf(row) == null || !chart.IsChosen(accountOf(row)) ? null
                    : CenterKey(centers, ID(row["center"])) + "\u0001" + (byAccount ? accountOf(row).CompleteCode : ""),
                (target, row) =>
                {
                    // DescribeAccount gets centre 0 so it writes no centre; DescribeCenter then
                    // fills the centre for both modes.
                    if (byAccount)
                        DescribeAccount(target, accountOf(row), centers, 0);
                    DescribeCenter(target, centers, ID(row["center"]));
                });
        }

        /// <summary>
        /// The ledger of independent codes (finIndepCodes): the rows of their link accounts (below the accounts finCodes
        /// when given), with a remainder per code, or per code and the account it is linked to with byParent.
        /// </summary>
        public DataTable GetLedgerInfoIndep(string finCodes, string finIndepCodes, long periodID, long startTransNo, long endTransNo, bool byParent,
            string transTypes, bool includeTransType)
        {
            // finCodes restricts the link accounts through IsChosen, and an empty list allows all
            // of them. No centre filter is passed to LedgerRows.
            Chart chart = new Chart(finCodes);
            HashSet<long> chosen = new HashSet<long>(IDs(finIndepCodes));
            Dictionary<string, DataRow> indeps = IndependentCodes().Values
                .Where(r => chosen.Count == 0 || chosen.Contains(ID(r["id"]))).GroupBy(r => r["code"].ToString()).ToDictionary(g => g.Key, g => g.First());
            Func<DataRow, Account> linkOf = row =>
            {
                Account link = chart.Find(row["acc"]);
                return link == null || link.Parent == null || !indeps.ContainsKey(link.Code) || !chart.IsChosen(link) ? null : link;
            };
            // The key is the link's Code, which equals the independent code's text, then the
            // parent complete code with byParent. Without byParent, links of one code under
            // several parents share one remainder.
            return Ledger(LedgerRows(periodID, startTransNo, endTransNo, transTypes, includeTransType, ""), true,
                row => linkOf(row) == null ? null : linkOf(row).Code + "\u0001" + (byParent ? linkOf(row).Parent.CompleteCode : ""),
                (target, row) =>
                {
                    // Runs only for rows whose key was not null, so the link is found and indeps
                    // holds its code.
                    Account link = linkOf(row);
                    DataRow indep = indeps[link.Code];
                    target["FinAccIndepID"] = indep["id"];
                    target["FinInDepCode"] = target["FinAccCode"] = indep["code"];
                    target["FinInDepFarsiName"] = target["FinAccPersianName"] = indep["name"];
                    // Without byParent, FinAccID and BeforeLevelCode stay null.
                    if (byParent)
                    {
                        target["FinAccID"] = link.ID;
                        target["BeforeLevelCode"] = link.Parent.CompleteCode;
                    }
                });
        }

        /// <summary>
        /// The debit and credit turnover of the range (SummaryDebitPrice, SummaryCreditPrice) per account at level
        /// finAccLevel over the chosen accounts, and per cost centre (byCenter) and voucher (byVoucher, the journal).
        /// </summary>
        public DataTable GetSummaryTrans(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, long finAccLevel,
            bool byCenter, bool byVoucher)
        {
            // Reuses LedgerRows and skips its early rows, so only startTransNo..endTransNo is
            // summed. The "" type list means no voucher type is left out.
            Chart chart = new Chart(finCodes);
            Dictionary<long, DataRow> centers = Centers();
            DataTable result = new DataTable();
            AddColumns(result, typeof(long), "FinAccID", "FinAccCenterID", "FinTransactionsHID", "FinTransactionsNo");
            AddColumns(result, typeof(DateTime), "FinTransactionsDate");
            AddColumns(result, typeof(string), "FinAccCode", "FinAccCompleteCode", "FinAccPersianName", "FinAccCenterCode", "FinAccCenterPersianName");
            AddColumns(result, typeof(decimal), "SummaryDebitPrice", "SummaryCreditPrice");
            SortedDictionary<string, DataRow> rows = new SortedDictionary<string, DataRow>(StringComparer.Ordinal);
            foreach (DataRow row in LedgerRows(periodID, startTransNo, endTransNo, "", true, finCenters).Rows)
            {
                Account account = chart.Find(row["acc"]);
                if (Convert.ToBoolean(row["early"]) || account == null || !chart.IsChosen(account))
                    continue;
                // The level arrives as long and is narrowed to int for AtLevel.
                account = account.AtLevel((int)finAccLevel);
                long center = byCenter ? ID(row["center"]) : 0;
                // D12 pads the voucher number so ordinal order follows numeric order: 9 gives
                // 000000000009, which sorts before 10 (000000000010). The header id after it keeps
                // two headers with one number apart.
                string key = (byVoucher ? ID(row["transno"]).ToString("D12") + "\u0001" + ID(row["transid"]) + "\u0001" : "")
                    + account.CompleteCode + "\u0001" + (center > 0 ? CenterKey(centers, center) : "");
                DataRow target;
                if (!rows.TryGetValue(key, out target))
                {
                    rows[key] = target = result.NewRow();
                    DescribeAccount(target, account, centers, center);
                    // Overwrites the account's own code, written by DescribeAccount, with its
                    // complete code.
                    target["FinAccCode"] = account.CompleteCode;
                    if (byVoucher)
                    {
                        target["FinTransactionsHID"] = row["transid"];
                        target["FinTransactionsNo"] = row["transno"];
                        target["FinTransactionsDate"] = row["transdate"];
                    }
                    // Starts both sums at zero so the additions below never meet DBNull.
                    target["SummaryDebitPrice"] = target["SummaryCreditPrice"] = 0m;
                }
                // Each row is rounded to cents before being added.
                target["SummaryDebitPrice"] = (decimal)target["SummaryDebitPrice"] + Amount(row["debit"]);
                target["SummaryCreditPrice"] = (decimal)target["SummaryCreditPrice"] + Amount(row["credit"]);
            }
            foreach (DataRow row in rows.Values)
                result.Rows.Add(row);
            result.AcceptChanges();
            return result;
        }

        // The voucher rows up to endTransNo in voucher order; early: the row is in a voucher before startTransNo.
        private static DataTable LedgerRows(long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType, string finCenters)
        {
            // Unlike RowSums, this returns every row unsummed; early is a boolean computed in SQL
            // against startTransNo.
            List<object> args = new List<object>();
            string where = RowsWhere(args, periodID, endTransNo, transTypes, includeTransType, finCenters);
            // The ORDER BY is what makes the running remainders in Ledger follow voucher number,
            // date and row order.
            return ExecuteDataTable("SELECT r.FinAccID::bigint AS acc, r.FinAccCenterID::bigint AS center, h.FinTransactionsNo < "
                + Arg(args, (double)startTransNo) + " AS early, h.FinTransactionsHID::bigint AS transid, r.FinTransactionsDID::bigint AS rowid, "
                + "h.FinTransactionsNo::bigint AS transno, h.FinTransactionsDate AS transdate, r.FinTransactionsDDesc AS rowdesc, "
                + "r.FinTransactionsDEnglishDesc AS rowlatin, r.FinTransactionsDDocNo AS docno, r.FinTransactionsDDate AS docdate, " + RowAmounts
                + FromRows + " WHERE " + where + " ORDER BY h.FinTransactionsNo, h.FinTransactionsDate, r.FinTransactionsDRow, r.FinTransactionsDID",
                args.ToArray());
        }

        // A ledger: the rows grouped by their sortable key (null: left out), each group with its opening line and running remainders.
        private static DataTable Ledger(DataTable rows, bool withOpening, Func<DataRow, string> keyOf, Action<DataRow, DataRow> describe)
        {
            // Builds every ledger with the same columns. Rows are grouped by key, and within a
            // group the SQL order is kept. Early rows only feed the starting remainder; each later
            // row becomes a line carrying its amounts and the remainder after it.
            DataTable result = new DataTable();
            AddColumns(result, typeof(long), LedgerIDColumns);
            AddColumns(result, typeof(DateTime), "TransDate", "FinTransactionsDDate");
            AddColumns(result, typeof(string), LedgerTextColumns);
            AddColumns(result, typeof(decimal), LedgerAmountColumns);
            // Groups come out sorted by key, so the report is ordered by account or centre code
            // first.
            SortedDictionary<string, List<DataRow>> groups = new SortedDictionary<string, List<DataRow>>(StringComparer.Ordinal);
            foreach (DataRow row in rows.Rows)
            {
                string key = keyOf(row);
                if (key == null)
                    continue;
                if (!groups.ContainsKey(key))
                    groups[key] = new List<DataRow>();
                groups[key].Add(row);
            }
            foreach (List<DataRow> group in groups.Values)
            {
                // One running remainder per measure: amount, quantity, currency.
                decimal[] remainder = new decimal[3];
                // The early rows set the starting remainder even when withOpening is false, so the
                // lines' remainders still include the vouchers before the range.
                List<DataRow> before = group.Where(r => Convert.ToBoolean(r["early"])).ToList();
                foreach (DataRow row in before)
                    for (int i = 0; i < 3; i++)
                        remainder[i] += Amount(row[AmountNames[2 * i]]) - Amount(row[AmountNames[2 * i + 1]]);
                // A group with no early rows gets no opening line, even with withOpening.
                if (withOpening && before.Count > 0)
                {
                    DataRow opening = result.NewRow();
                    // Described from the first early row, so the opening line names the same
                    // account or centre as the group.
                    describe(opening, before[0]);
                    opening["TransDesc"] = OpeningDesc;
                    for (int i = 0; i < 3; i++)
                    {
                        // The remainder goes both into the debit/credit columns and into the
                        // remainder columns, on its side: 150 gives DebitPrice 150 and
                        // RemDebitPrice 150, with both credit columns at 0.
                        SetRemainder(opening, LedgerAmountColumns[4 * i], LedgerAmountColumns[4 * i + 1], remainder[i]);
                        SetRemainder(opening, LedgerAmountColumns[4 * i + 2], LedgerAmountColumns[4 * i + 3], remainder[i]);
                    }
                    result.Rows.Add(opening);
                }
                // Each line adds its debit minus credit before showing the remainder. After an
                // opening of 150, a credit of 400 leaves -250, shown as RemCreditPrice 250.
                foreach (DataRow row in group.Where(r => !Convert.ToBoolean(r["early"])))
                {
                    DataRow line = result.NewRow();
                    describe(line, row);
                    line["TransID"] = row["transid"];
                    line["TransRowID"] = row["rowid"];
                    line["TransNo"] = row["transno"];
                    line["TransDate"] = row["transdate"];
                    line["TransDesc"] = row["rowdesc"];
                    line["TransDescLatin"] = row["rowlatin"];
                    line["FinTransactionsDDocNo"] = row["docno"];
                    line["FinTransactionsDDate"] = row["docdate"];
                    for (int i = 0; i < 3; i++)
                    {
                        decimal debit = Amount(row[AmountNames[2 * i]]), credit = Amount(row[AmountNames[2 * i + 1]]);
                        remainder[i] += debit - credit;
                        line[LedgerAmountColumns[4 * i]] = debit;
                        line[LedgerAmountColumns[4 * i + 1]] = credit;
                        SetRemainder(line, LedgerAmountColumns[4 * i + 2], LedgerAmountColumns[4 * i + 3], remainder[i]);
                    }
                    result.Rows.Add(line);
                }
            }
            result.AcceptChanges();
            return result;
        }

        #endregion

        #region Voucher lists

        /// <summary>
        /// The vouchers of the range, one row each with its number of rows, debit and credit totals, their difference
        /// (RemainderPrice) and its side (EssenceDesc), status and type: all of them (Status), the unbalanced ones
        /// (UnBalList), the drafts (TransList), the registered ones, final included (Register), or the final ones (Aproved).
        /// </summary>
        public DataTable GetTransStatus(long periodID, long startTransNo, long endTransNo, TransReportType reportType)
        {
            // The status values of FinTransactionsHBFL are written into the SQL text. Status and
            // UnBalList add no status condition.
            string status = reportType == TransReportType.TransList ? " AND h.FinTransactionsHStatus = " + FinTransactionsHBFL.StatusDraft
                : reportType == TransReportType.Register ? " AND h.FinTransactionsHStatus IN (" + FinTransactionsHBFL.StatusRegistered + ", "
                    + FinTransactionsHBFL.StatusFinal + ")"
                : reportType == TransReportType.Aproved ? " AND h.FinTransactionsHStatus = " + FinTransactionsHBFL.StatusFinal : "";
            // The LEFT JOIN keeps vouchers without rows, with CountOfRow 0 and zero sums. The
            // totals are rounded to cents before the side is chosen and before UnBalList compares
            // them. A status with no GeneralTable entry falls back to fixed names for the three
            // known states. Voucher types are not filtered here.
            return ExecuteDataTable("SELECT t.*, abs(t.\"SumDebitPrice\" - t.\"SumCreditPrice\") AS \"RemainderPrice\", "
                + "CASE WHEN t.\"SumDebitPrice\" > t.\"SumCreditPrice\" THEN 'بدهکار' WHEN t.\"SumDebitPrice\" < t.\"SumCreditPrice\" THEN 'بستانکار' "
                + "ELSE '' END AS \"EssenceDesc\" FROM (SELECT h.FinTransactionsHID AS \"FinTransactionsHID\", h.FinTransactionsNo AS \"FinTransactionsNo\", "
                + "h.FinTransactionsDate AS \"FinTransactionsDate\", h.FinTransactionsHTitle AS \"FinTransactionsHTitle\", "
                + "h.FinTransactionsHReferNo AS \"FinTransactionsHReferNo\", h.FinTransactionsHStatus AS \"FinTransactionsHStatus\", "
                + "COALESCE(st.GeneralName, CASE h.FinTransactionsHStatus WHEN " + FinTransactionsHBFL.StatusDraft + " THEN 'معمولي' WHEN "
                + FinTransactionsHBFL.StatusRegistered + " THEN 'ثبت شده' WHEN " + FinTransactionsHBFL.StatusFinal + " THEN 'قطعي' END) AS \"FinTransactionsStatusDesc\", "
                + "h.FinTransactionType AS \"FinTransactionType\", tt.GeneralName AS \"FinTransactionsTypeDesc\", "
                + "COUNT(r.FinTransactionsDID)::int AS \"CountOfRow\", "
                + "round(COALESCE(SUM(r.FinTransactionsDDebitPrice::float8), 0)::numeric, 2) AS \"SumDebitPrice\", "
                + "round(COALESCE(SUM(r.FinTransactionsDCreditPrice::float8), 0)::numeric, 2) AS \"SumCreditPrice\" "
                + "FROM FinTransactionsH h LEFT JOIN FinTransactionRow r ON r.FinTransactionsHID = h.FinTransactionsHID "
                + "LEFT JOIN GeneralTable st ON st.GeneralType = " + StatusGeneralType + " AND st.GeneralCode = h.FinTransactionsHStatus "
                + "LEFT JOIN GeneralTable tt ON tt.GeneralType = " + (int)GeneralType.FinTransType + " AND tt.GeneralCode = h.FinTransactionType "
                + "WHERE h.FinPeriodID = @p0 AND h.FinTransactionsNo BETWEEN @p1 AND @p2" + status
                + " GROUP BY h.FinTransactionsHID, st.GeneralName, tt.GeneralName) t"
                + (reportType == TransReportType.UnBalList ? " WHERE t.\"SumDebitPrice\" <> t.\"SumCreditPrice\"" : "")
                + " ORDER BY t.\"FinTransactionsNo\"", (double)periodID, (double)startTransNo, (double)endTransNo);
        }

        /// <summary>The rows of the range's vouchers, for printing them: account, description, amounts, document and cost centre.</summary>
        public DataTable GetTransView(long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType)
        {
            // Unlike the balances, the rows are limited to startTransNo..endTransNo.
            return TransRows(periodID, startTransNo, endTransNo, transTypes, includeTransType);
        }

        /// <summary>
        /// The vouchers of the range laid out with a detail column: per voucher, each account above the rows' accounts
        /// (their parent) with its debit and credit totals (DebitPrice, CreditPrice), followed by the rows below it with
        /// their amounts as DetailPrice. A row on a first-level account is its own line.
        /// </summary>
        public DataTable GetTransViewDetailCol(long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType)
        {
            // An empty list chooses every account; the chart only supplies parents for grouping.
            Chart chart = new Chart("");
            DataTable result = new DataTable();
            AddColumns(result, typeof(long), "FinTransactionsHID", "FinTransactionsNo", "FinAccID");
            AddColumns(result, typeof(DateTime), "FinTransactionsDate", "FinTransactionsDDate");
            AddColumns(result, typeof(string), "FinAccCode", "RowDescription", "FinTransactionsDDocNo", "FinAccCenterCode", "FinAccCenterPersianName");
            AddColumns(result, typeof(decimal), "DetailPrice", "DebitPrice", "CreditPrice");
            // Groups by header id in the order TransRows returns them, so vouchers stay in number
            // order.
            foreach (IGrouping<object, DataRow> voucher in TransRows(periodID, startTransNo, endTransNo, transTypes, includeTransType).Rows
                .Cast<DataRow>().GroupBy(r => r["FinTransactionsHID"]))
            {
                // TransRows joins FinAccCodes, so every row's account is in the chart. Rows group
                // under their parent account, and a first-level account under itself; Account
                // objects are shared, so one parent gives one group.
                foreach (IGrouping<Account, DataRow> group in voucher.GroupBy(r => chart.Find(r["FinAccID"]).Parent ?? chart.Find(r["FinAccID"])))
                {
                    DataRow header = result.NewRow();
                    DataRow first = group.First();
                    header["FinTransactionsHID"] = first["FinTransactionsHID"];
                    header["FinTransactionsNo"] = first["FinTransactionsNo"];
                    header["FinTransactionsDate"] = first["FinTransactionsDate"];
                    header["FinAccID"] = group.Key.ID;
                    header["FinAccCode"] = group.Key.CompleteCode;
                    header["RowDescription"] = group.Key.Name;
                    // The header totals include rows on the group account itself.
                    header["DebitPrice"] = group.Sum(r => Amount(r["FinTransactionsDDebitPrice"]));
                    header["CreditPrice"] = group.Sum(r => Amount(r["FinTransactionsDCreditPrice"]));
                    result.Rows.Add(header);
                    // A row on a first-level account only feeds its header; rows below the group
                    // account become detail lines.
                    foreach (DataRow row in group.Where(r => chart.Find(r["FinAccID"]) != group.Key))
                    {
                        DataRow detail = result.NewRow();
                        foreach (string column in new[] { "FinTransactionsHID", "FinTransactionsNo", "FinTransactionsDate", "FinAccID",
                            "FinTransactionsDDocNo", "FinTransactionsDDate", "FinAccCenterCode", "FinAccCenterPersianName" })
                            detail[column] = row[column];
                        detail["FinAccCode"] = row["FinAccCompleteCode"];
                        // Trim drops the separator when one part is empty: an empty name and
                        // description "X" give "X".
                        detail["RowDescription"] = (row["FinAccPersianName"] + " - " + row["FinTransactionsDDesc"]).Trim(' ', '-');
                        // Debit and credit are added, so for example credit 75 gives DetailPrice
                        // 75; the side shows only in the header's columns.
                        detail["DetailPrice"] = Amount(row["FinTransactionsDDebitPrice"]) + Amount(row["FinTransactionsDCreditPrice"]);
                        result.Rows.Add(detail);
                    }
                }
            }
            result.AcceptChanges();
            return result;
        }

        /// <summary>
        /// Unlike RowSums and LedgerRows, adds the lower bound itself, so startTransNo is the last
        /// argument.
        /// </summary>
        private static DataTable TransRows(long periodID, long startTransNo, long endTransNo, string transTypes, bool includeTransType)
        {
            List<object> args = new List<object>();
            string where = RowsWhere(args, periodID, endTransNo, transTypes, includeTransType, "");
            return ExecuteDataTable("SELECT h.FinTransactionsHID::bigint AS \"FinTransactionsHID\", h.FinTransactionsNo::bigint AS \"FinTransactionsNo\", "
                + "h.FinTransactionsDate AS \"FinTransactionsDate\", h.FinTransactionsHTitle AS \"FinTransactionsHTitle\", "
                + "r.FinTransactionsDID::bigint AS \"FinTransactionsDID\", r.FinTransactionsDRow AS \"FinTransactionsDRow\", r.FinAccID::bigint AS \"FinAccID\", "
                + "a.FinAccCompleteCode AS \"FinAccCompleteCode\", a.FinAccPersianName AS \"FinAccPersianName\", r.FinTransactionsDDesc AS \"FinTransactionsDDesc\", "
                + "r.FinTransactionsDDebitPrice AS \"FinTransactionsDDebitPrice\", r.FinTransactionsDCreditPrice AS \"FinTransactionsDCreditPrice\", "
                + "r.FinTransactionsDDocNo AS \"FinTransactionsDDocNo\", r.FinTransactionsDDate AS \"FinTransactionsDDate\", "
                + "c.FinAccCenterCode AS \"FinAccCenterCode\", c.FinAccCenterPersianName AS \"FinAccCenterPersianName\"" + FromRows
                + " JOIN FinAccCodes a ON a.FinAccID = r.FinAccID LEFT JOIN FinAccCenters c ON c.FinAccCenterID = r.FinAccCenterID WHERE " + where
                + " AND h.FinTransactionsNo >= " + Arg(args, (double)startTransNo)
                + " ORDER BY h.FinTransactionsNo, r.FinTransactionsDRow, r.FinTransactionsDID", args.ToArray());
        }

        #endregion

        #region Document analysis and aging

        /// <summary>
        /// The voucher rows of the range that carry a document number, on the chosen accounts' branches (FinAccID: the
        /// account at level finAccLevel), with DocTypeDesc open or settled (FinTransactionsDDocAnalyze set):
        /// docState 0 all, 1 the open ones, 2 the settled ones.
        /// </summary>
        public DataTable GetTransDocAnalyze(string finCodes, string finCenters, long periodID, long startTransNo, long endTransNo, int finAccLevel,
            int docState)
        {
            // docState values other than 1 and 2 add no condition and so list all rows. A blank or
            // whitespace FinTransactionsDDocAnalyze counts as open.
            Chart chart = new Chart(finCodes);
            List<object> args = new List<object>();
            string where = RowsWhere(args, periodID, endTransNo, "", true, finCenters) + " AND h.FinTransactionsNo >= " + Arg(args, (double)startTransNo)
                + " AND NULLIF(trim(r.FinTransactionsDDocNo), '') IS NOT NULL"
                + (docState == 1 ? " AND NULLIF(trim(r.FinTransactionsDDocAnalyze), '') IS NULL"
                    : docState == 2 ? " AND NULLIF(trim(r.FinTransactionsDDocAnalyze), '') IS NOT NULL" : "");
            // Sorted by the row's own account complete code and document number, so one document's
            // rows sit together.
            DataTable rows = ExecuteDataTable("SELECT r.FinAccID::bigint AS \"FinAccID\", a.FinAccCompleteCode AS \"FinAccCompleteCode\", "
                + "a.FinAccPersianName AS \"FinAccPersianName\", h.FinTransactionsHID::bigint AS \"FinTransactionsHID\", "
                + "r.FinTransactionsDID::bigint AS \"FinTransactionsDID\", h.FinTransactionsNo::bigint AS \"FinTransactionsNo\", "
                + "h.FinTransactionsDate AS \"FinTransactionsDate\", r.FinTransactionsDDesc AS \"FinTransactionsDDesc\", "
                + "r.FinTransactionsDDebitPrice AS \"FinTransactionsDDebitPrice\", r.FinTransactionsDCreditPrice AS \"FinTransactionsDCreditPrice\", "
                + "r.FinTransactionsDDocNo AS \"FinTransactionsDDocNo\", r.FinTransactionsDDate AS \"FinTransactionsDDate\", "
                + "NULLIF(trim(r.FinTransactionsDDocAnalyze), '') AS \"FinTransactionsDDocAnalyze\", "
                + "CASE WHEN NULLIF(trim(r.FinTransactionsDDocAnalyze), '') IS NULL THEN 'باز' ELSE 'تسويه شده' END AS \"DocTypeDesc\""
                + FromRows + " JOIN FinAccCodes a ON a.FinAccID = r.FinAccID WHERE " + where
                + " ORDER BY a.FinAccCompleteCode, r.FinTransactionsDDocNo, h.FinTransactionsNo, r.FinTransactionsDRow", args.ToArray());
            // Rows outside the chosen branches are deleted and removed by AcceptChanges. The rest
            // get FinAccID replaced by the level account's id, while FinAccCompleteCode and
            // FinAccPersianName stay those of the row's own account.
            foreach (DataRow row in rows.Rows)
            {
                Account account = chart.Find(row["FinAccID"]);
                if (account == null || !chart.IsChosen(account))
                    row.Delete();
                else
                    row["FinAccID"] = account.AtLevel(finAccLevel).ID;
            }
            rows.AcceptChanges();
            return rows;
        }

        /// <summary>
        /// The aging of the chosen accounts' remainder in the fiscal period holding fromDate: each account's debits and
        /// credits settle each other oldest first, and what stays open is summed (Remainder, debit positive) by the
        /// voucher date, in spans of intervalLength solar months (intervalType 0) or days (otherwise) from fromDate;
        /// what is dated before fromDate makes one span before them.
        /// </summary>
        public DataTable GetAgingInfo(string finCodes, string finCenters, DateTime fromDate, int intervalType, int intervalLength)
        {
            Chart chart = new Chart(finCodes);
            List<object> args = new List<object>();
            // fromDate's time of day is dropped, so the date is the only argument before the
            // centre list.
            string date = Arg(args, fromDate.Date);
            // Takes the rows of every period containing fromDate. If no period contains it, the
            // second branch is true for all rows, so every voucher counts. Voucher numbers and
            // types are not filtered.
            string where = "(h.FinPeriodID IN (SELECT p.FinPeriodID FROM FinPeriodInfo p WHERE " + date + "::date BETWEEN p.FinPeriodStartDate::date AND "
                + "p.FinPeriodEndDate::date) OR NOT EXISTS (SELECT 1 FROM FinPeriodInfo p WHERE " + date + "::date BETWEEN p.FinPeriodStartDate::date AND "
                + "p.FinPeriodEndDate::date))";
            // The centre ids are sent as a double array; an empty list adds no condition.
            double[] centers = IDs(finCenters).Select(c => (double)c).ToArray();
            if (centers.Length > 0)
                where += " AND r.FinAccCenterID = ANY(" + Arg(args, centers) + ")";
            // Each row is one signed amount, debit minus credit. Ordering by date gives OpenItems
            // each account's movements oldest first.
            DataTable rows = ExecuteDataTable("SELECT r.FinAccID::bigint AS acc, h.FinTransactionsDate::date AS transdate, "
                + "r.FinTransactionsDDebitPrice::float8 - r.FinTransactionsDCreditPrice::float8 AS amount" + FromRows + " WHERE " + where
                + " ORDER BY h.FinTransactionsDate, h.FinTransactionsNo, r.FinTransactionsDRow, r.FinTransactionsDID", args.ToArray());
            List<KeyValuePair<DateTime, decimal>> open = new List<KeyValuePair<DateTime, decimal>>();
            // Movements settle only within one account; open items of different accounts are then
            // pooled for the spans.
            foreach (IGrouping<long, DataRow> account in rows.Rows.Cast<DataRow>().Where(r => chart.Find(r["acc"]) != null && chart.IsChosen(chart.Find(r["acc"])))
                .GroupBy(r => ID(r["acc"])))
                open.AddRange(OpenItems(account.Select(r => new KeyValuePair<DateTime, decimal>(Convert.ToDateTime(r["transdate"]), Amount(r["amount"])))));

            DataTable result = new DataTable();
            AddColumns(result, typeof(DateTime), "StartDate", "EndDate");
            AddColumns(result, typeof(decimal), "Remainder");
            // The span length below 1 is treated as 1. With days and a length of 30 from 1 March,
            // spans run 1–30 March, then 31 March–29 April. With months, the Persian calendar's
            // month lengths decide the span ends.
            Func<DateTime, int, DateTime> step = (start, n) => intervalType == 0
                ? new PersianCalendar().AddMonths(start, n * Math.Max(intervalLength, 1)) : start.AddDays(n * Math.Max(intervalLength, 1));
            DateTime from = fromDate.Date;
            // All open items dated before fromDate make one row, from the earliest of them to the
            // day before fromDate.
            List<KeyValuePair<DateTime, decimal>> earlier = open.Where(o => o.Key < from).ToList();
            if (earlier.Count > 0)
                result.Rows.Add(earlier.Min(o => o.Key), from.AddDays(-1), earlier.Sum(o => o.Value));
            // Spans continue while their start is not after the latest open date, so the last span
            // contains it. With nothing open, one zero span starting at fromDate is added.
            DateTime last = open.Count == 0 ? from : open.Max(o => o.Key);
            for (int i = 0; step(from, i) <= last; i++)
            {
                DateTime start = step(from, i), end = step(from, i + 1).AddDays(-1);
                // Items dated after fromDate fall into exactly one span, since each span ends the
                // day before the next begins.
                result.Rows.Add(start, end, open.Where(o => o.Key >= start && o.Key <= end).Sum(o => o.Value));
            }
            result.AcceptChanges();
            return result;
        }

        // What stays open of an account's dated movements (debit positive) when each settles the oldest open ones of the other side.
        private static IEnumerable<KeyValuePair<DateTime, decimal>> OpenItems(IEnumerable<KeyValuePair<DateTime, decimal>> movements)
        {
            // Every entry in open has the same sign: a movement is appended only after it has used
            // up every opposite entry or when the entries already share its sign.
            LinkedList<KeyValuePair<DateTime, decimal>> open = new LinkedList<KeyValuePair<DateTime, decimal>>();
            foreach (KeyValuePair<DateTime, decimal> movement in movements)
            {
                decimal left = movement.Value;
                // For example, debits of 100 in January and 50 in February followed by a credit of
                // 120: the January item is removed, leaving -20, and the February item drops to
                // 30.
                while (left != 0 && open.Count > 0 && Math.Sign(open.First.Value.Value) == -Math.Sign(left))
                {
                    decimal oldest = open.First.Value.Value;
                    // The strict comparison means an opposite item of equal size is removed,
                    // leaving zero.
                    if (Math.Abs(oldest) > Math.Abs(left))
                    {
                        open.First.Value = new KeyValuePair<DateTime, decimal>(open.First.Value.Key, oldest + left);
                        left = 0;
                    }
                    else
                    {
                        open.RemoveFirst();
                        left += oldest;
                    }
                }
                // Any unsettled part stays open at this movement's date.
                if (left != 0)
                    open.AddLast(new KeyValuePair<DateTime, decimal>(movement.Key, left));
            }
            return open;
        }

        #endregion

        #region Lists for the report trees

        /// <summary>
        /// The accounts that end at the complete code length completeLevelLen (of FinAccCompleteCodeWithDash, as
        /// FinAccSystemInfo.GetCompleteLevelLen gives it: that length, or shorter without sub-accounts) at, below or
        /// above the chosen accounts.
        /// </summary>
        public DataTable GetFinCodesList(string finCodes, int completeLevelLen)
        {
            // A completeLevelLen of 0 or less becomes int.MaxValue, so only accounts without
            // sub-accounts pass. An account relates to a chosen one when the complete codes are
            // equal or one starts with the other followed by '-'. The double array is @p1, and an
            // empty array lists all accounts.
            return ExecuteDataTable("SELECT a.FinAccID AS \"FinAccID\", a.FinAccCode AS \"FinAccCode\", a.FinAccCompleteCode AS \"FinAccCompleteCode\", "
                + "a.FinAccPersianName AS \"FinAccPersianName\", a.FinAccCompleteDesc AS \"FinAccCompleteDesc\" FROM v_FinAccCodes a "
                + "WHERE (length(a.FinAccCompleteCodeWithDash) = @p0 OR (length(a.FinAccCompleteCodeWithDash) < @p0 AND NOT EXISTS "
                + "(SELECT 1 FROM FinAccCodes c WHERE c.FinAccParentID = a.FinAccID))) AND (cardinality(@p1) = 0 OR EXISTS (SELECT 1 FROM FinAccCodes s "
                + "WHERE s.FinAccID = ANY(@p1) AND (a.FinAccCompleteCode = s.FinAccCompleteCode OR a.FinAccCompleteCode LIKE s.FinAccCompleteCode || '-%' "
                + "OR s.FinAccCompleteCode LIKE a.FinAccCompleteCode || '-%'))) ORDER BY a.FinAccCompleteCode",
                completeLevelLen > 0 ? completeLevelLen : int.MaxValue, IDs(finCodes).Select(c => (double)c).ToArray());
        }

        /// <summary>The chosen cost centres (all for none) by code.</summary>
        public DataTable GetFinCentersList(string finCenters)
        {
            // The double array is the single argument @p0; an empty array makes cardinality 0 and
            // lists all centres.
            return ExecuteDataTable("SELECT FinAccCenterID AS \"FinAccCenterID\", FinAccCenterCode AS \"FinAccCenterCode\", "
                + "FinAccCenterPersianName AS \"FinAccCenterPersianName\", FinAccCenterTypeID AS \"FinAccCenterTypeID\" FROM FinAccCenters "
                + "WHERE cardinality(@p0) = 0 OR FinAccCenterID = ANY(@p0) ORDER BY FinAccCenterCode", IDs(finCenters).Select(c => (double)c).ToArray());
        }

        /// <summary>The chosen independent codes (all for none) by code.</summary>
        public DataTable GetFinIndepCodesList(string finIndepCodes)
        {
            // Same pattern as GetFinCentersList, with the ids as @p0.
            return ExecuteDataTable("SELECT FinAccIndependentID AS \"FinAccIndependentID\", FinInDepCode AS \"FinInDepCode\", "
                + "FinInDepFarsiName AS \"FinInDepFarsiName\" FROM FinAccIndependentCodes WHERE cardinality(@p0) = 0 OR FinAccIndependentID = ANY(@p0) "
                + "ORDER BY FinInDepCode", IDs(finIndepCodes).Select(c => (double)c).ToArray());
        }

        #endregion

        #region Helpers

        // The chart of accounts, with the accounts a report is asked for (none: all).
        private class Chart
        {
            /// <summary>
            /// Every account of FinAccCodes, by id.
            /// </summary>
            private readonly Dictionary<long, Account> accounts = new Dictionary<long, Account>();
            /// <summary>
            /// The known ids of finCodes; an empty set means every account is chosen.
            /// </summary>
            private readonly HashSet<long> chosen;
            /// <summary>
            /// Ancestors of chosen accounts, listed by IsRelated so report trees reach down to the
            /// choice.
            /// </summary>
            private readonly HashSet<long> aboveChosen = new HashSet<long>();

            public Chart(string finCodes)
            {
                // Reads the full chart on each construction, with no filter in SQL.
                DataTable rows = ExecuteDataTable("SELECT FinAccID::bigint AS id, FinAccParentID::bigint AS parent, FinAccCode AS code, "
                    + "FinAccCompleteCode AS complete, FinAccPersianName AS name, FinAccEnglishName AS english FROM FinAccCodes");
                foreach (DataRow row in rows.Rows)
                    accounts[ID(row["id"])] = new Account { ID = ID(row["id"]), Code = Convert.ToString(row["code"]).Trim(),
                        CompleteCode = Convert.ToString(row["complete"]), Name = Convert.ToString(row["name"]), EnglishName = row["english"] };
                // A second pass, so parents are linked whatever order the rows come in.
                foreach (DataRow row in rows.Rows)
                {
                    Account parent;
                    // A null parent reads as id 0; a parent id not in the chart leaves the account
                    // a root.
                    if (accounts.TryGetValue(ID(row["parent"]), out parent))
                    {
                        accounts[ID(row["id"])].Parent = parent;
                        parent.IsLeaf = false;
                    }
                }
                // Depth counts the account and its ancestors, so a root is 1, its child 2 and a
                // grandchild 3.
                foreach (Account account in accounts.Values)
                    for (Account a = account; a != null; a = a.Parent)
                        account.Depth++;
                // Ids that name no account are dropped. If none is known, chosen is empty and
                // IsChosen accepts every account.
                chosen = new HashSet<long>(IDs(finCodes).Where(accounts.ContainsKey));
                foreach (long id in chosen)
                    for (Account a = accounts[id].Parent; a != null; a = a.Parent)
                        aboveChosen.Add(a.ID);
            }

            public IEnumerable<Account> Accounts { get { return accounts.Values; } }

            /// <summary>
            /// Takes raw DataRow values; DBNull or an unknown id gives null.
            /// </summary>
            public Account Find(object id)
            {
                Account account;
                return id == null || id == DBNull.Value || !accounts.TryGetValue(ID(id), out account) ? null : account;
            }

            // The account is one of the chosen or below one: its voucher rows count.
            public bool IsChosen(Account account)
            {
                // With nothing chosen, every account counts.
                if (chosen.Count == 0)
                    return true;
                for (Account a = account; a != null; a = a.Parent)
                    if (chosen.Contains(a.ID))
                        return true;
                return false;
            }

            // The account is chosen, below or above a chosen one: it is listed even without voucher rows.
            public bool IsRelated(Account account)
            {
                // Accounts above a chosen one are related but not chosen, so their own voucher
                // rows are not counted.
                return IsChosen(account) || aboveChosen.Contains(account.ID);
            }
        }

        /// <summary>
        /// A node of Chart; Parent, Depth and IsLeaf are filled by the Chart constructor.
        /// </summary>
        private class Account
        {
            public long ID;
            public Account Parent;
            public string Code;
            public string CompleteCode;
            public string Name;
            public object EnglishName;
            /// <summary>
            /// 1 for first-level accounts; see the Chart constructor.
            /// </summary>
            public int Depth;
            /// <summary>
            /// Cleared by Chart when any account names this one as parent.
            /// </summary>
            public bool IsLeaf = true;

            // The account that stands for this one at a level (1 = first level; 0 or less: the account itself).
            public Account AtLevel(int level)
            {
                // Climbs while deeper than the level: depth 4 at level 2 goes up two parents,
                // while depth 2 or less at level 2 stays itself.
                Account account = this;
                while (level > 0 && account.Depth > level)
                    account = account.Parent;
                return account;
            }

            // The account is a row of a report at the level.
            public bool EndsAt(int level)
            {
                // At level 3, an account of depth 3 qualifies, and so does a leaf of depth 2; a
                // depth-2 account with children does not. At level 0 or less only leaves qualify.
                return level > 0 ? Depth == level || (IsLeaf && Depth < level) : IsLeaf;
            }
        }

        /// <summary>
        /// FinAccCode gets the short Code, not the complete code. The optional columns are checked
        /// because the balance, ledger and summary tables carry different ones.
        /// </summary>
        private static void DescribeAccount(DataRow row, Account account, Dictionary<long, DataRow> centers, long center)
        {
            row["FinAccID"] = account.ID;
            row["FinAccCode"] = account.Code;
            row["FinAccCompleteCode"] = account.CompleteCode;
            row["FinAccPersianName"] = account.Name;
            if (row.Table.Columns.Contains("FinAccEnglishName"))
                row["FinAccEnglishName"] = account.EnglishName;
            // Root accounts leave BeforeLevelCode and BeforeLevelDesc null.
            if (account.Parent != null && row.Table.Columns.Contains("BeforeLevelCode"))
            {
                row["BeforeLevelCode"] = account.Parent.CompleteCode;
                if (row.Table.Columns.Contains("BeforeLevelDesc"))
                    row["BeforeLevelDesc"] = account.Parent.Name;
            }
            DescribeCenter(row, centers, center);
        }

        /// <summary>
        /// Centre 0 or an unknown id leaves the centre columns null.
        /// </summary>
        private static void DescribeCenter(DataRow row, Dictionary<long, DataRow> centers, long center)
        {
            DataRow found;
            if (center > 0 && centers.TryGetValue(center, out found))
            {
                row["FinAccCenterID"] = center;
                row["FinAccCenterCode"] = found["code"];
                row["FinAccCenterPersianName"] = found["name"];
            }
        }

        private static string CenterKey(Dictionary<long, DataRow> centers, long center)
        {
            DataRow found;
            return (centers.TryGetValue(center, out found) ? found["code"].ToString() : "") + "\u0001" + center;
        }

        /// <summary>
        /// Keyed by id; both the describing and the key building look centres up here.
        /// </summary>
        private static Dictionary<long, DataRow> Centers()
        {
            return ExecuteDataTable("SELECT FinAccCenterID::bigint AS id, FinAccCenterCode AS code, FinAccCenterPersianName AS name FROM FinAccCenters")
                .Rows.Cast<DataRow>().ToDictionary(r => ID(r["id"]));
        }

        private static Dictionary<long, DataRow> IndependentCodes()
        {
            // The code is trimmed in SQL so it compares equal to the trimmed account Code in
            // Chart.
            return ExecuteDataTable("SELECT FinAccIndependentID::bigint AS id, trim(FinInDepCode) AS code, FinInDepFarsiName AS name "
                + "FROM FinAccIndependentCodes").Rows.Cast<DataRow>().ToDictionary(r => ID(r["id"]));
        }

        // The SQL condition on the voucher rows r (of headers h) of a period up to voucher endTransNo, of the voucher types and cost centres.
        private static string RowsWhere(List<object> args, long periodID, long endTransNo, string transTypes, bool includeTransType, string finCenters)
        {
            // Called on an empty args list, this makes periodID @p0 and endTransNo @p1. There is
            // no lower voucher bound here; callers add one or use it to split opening from
            // turnover.
            string where = "h.FinPeriodID = " + Arg(args, (double)periodID) + " AND h.FinTransactionsNo <= " + Arg(args, (double)endTransNo);
            // Type ids are narrowed to int for the array parameter.
            int[] types = IDs(transTypes).Select(t => (int)t).ToArray();
            if (types.Length > 0)
                where += " AND " + (includeTransType ? "" : "NOT ") + "h.FinTransactionType = ANY(" + Arg(args, types) + ")";
            // With a centre list, rows without a centre fail ANY and are dropped.
            double[] centers = IDs(finCenters).Select(c => (double)c).ToArray();
            if (centers.Length > 0)
                where += " AND r.FinAccCenterID = ANY(" + Arg(args, centers) + ")";
            return where;
        }

        /// <summary>
        /// Adds the value and returns its placeholder, named by its position in args.
        /// </summary>
        private static string Arg(List<object> args, object value)
        {
            args.Add(value);
            return "@p" + (args.Count - 1);
        }

        // The ids of a list written "1,2,3" or <Data><Item FinAccID="1"/>…</Data>.
        private static long[] IDs(string list)
        {
            // Takes every number in the text, so both list forms work. Decimals are rounded and
            // repeats dropped: "1,2.6,2" gives 1 and 3, and null or empty gives no ids.
            return Regex.Matches(list ?? "", "[0-9]+(\\.[0-9]+)?").Cast<Match>()
                .Select(m => (long)Math.Round(double.Parse(m.Value, CultureInfo.InvariantCulture))).Distinct().ToArray();
        }

        private static long ID(object value)
        {
            // Null and DBNull read as 0, which no lookup here matches.
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt64(value);
        }

        // An amount summed from the real columns, to cents.
        private static decimal Amount(object value)
        {
            // Math.Round without a mode rounds half to even, so 2.345 becomes 2.34 and 2.355
            // becomes 2.36.
            return value == null || value == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(value), 2);
        }

        private static void Set(DataRow row, string debitColumn, decimal debit, string creditColumn, decimal credit)
        {
            row[debitColumn] = debit;
            row[creditColumn] = credit;
        }

        // A remainder (debit minus credit) on its side.
        private static void SetRemainder(DataRow row, string debitColumn, string creditColumn, decimal remainder)
        {
            // -60 gives debit 0 and credit 60; zero leaves both columns at 0.
            Set(row, debitColumn, Math.Max(remainder, 0), creditColumn, Math.Max(-remainder, 0));
        }

        /// <summary>
        /// Names must be new to the table, since DataTable rejects duplicate column names.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, params string[] names)
        {
            foreach (string name in names)
                table.Columns.Add(name, type);
        }

        #endregion
    }
}
