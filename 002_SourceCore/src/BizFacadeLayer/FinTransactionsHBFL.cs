/*
 * Keeps the ledger vouchers of a PostgreSQL database numbered in date order within each fiscal
 * period, and writes, moves, deletes, issues, exports and imports them. The public writers each
 * open their own connection and transaction, take LockLedger first and then call the internal
 * static helpers (AddVoucher, RemoveVoucher, IssueDocument, RefreshDocumentVoucher). Those helpers
 * shift the numbers of the other vouchers of the period and end with SyncDocuments, so linked
 * treasury documents carry their voucher's number and date. The helpers never commit, so a caller
 * must lock first and commit itself. The read-only lookups run through the base class outside any
 * transaction and return -1, 0 or DateTime.MinValue when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Ledger vouchers (FinTransactionsH, rows in FinTransactionRow). In a period the vouchers are numbered 1, 2, 3 … in
    // the order of their dates: a new voucher takes the place after the last voucher of its date (or the place asked
    // for, when that keeps the dates in order) and the later ones move up; a deleted voucher leaves no gap. Status 0 is
    // a draft (temporary) voucher, 1 final, 2 registered. The reference number (FinTransactionsHReferNo) is given once
    // and never changes.
    // A treasury document (TreasuryTempDocs + TreasuryTempDocItems, edited by FinTransaction and frmReceive) becomes a
    // ledger voucher when it is issued (InsertToTempDoc): the voucher takes the document's key as FinTransactionsHID,
    // its rows the item keys as FinTransactionsDID, and the document keeps the voucher's key in FinTempDocID. From then
    // on a saved change of the document rewrites its voucher, and the document carries the voucher's number and date.
    public class FinTransactionsHBFL : BusinessFacadeLayerBase
    {
        /// <summary>
        /// Chooses the status filter of GetLastTransNo: All adds no filter, Registered takes status
        /// 2 or 1, and Final takes status 1 only.
        /// </summary>
        public enum FinTransStatusType
        {
            All,
            Registered,
            Final
        }

        /// <summary>
        /// These values are written into the SQL of GetLastTransNo and
        /// ExistsTransByThisFinAccCompletedCode by concatenation, so changing one changes those
        /// filters too.
        /// </summary>
        public const int StatusDraft = 0;
        public const int StatusFinal = 1;
        public const int StatusRegistered = 2;

        // The namespace of the XML files that vouchers travel in (App.SoftwareNamespace).
        public const string ExportNamespace = "Shaar.SHTAS";

        public FinTransactionsHBFL() : base(typeof(FinTransactionsHTable))
        {
        }

        #region Numbers and dates

        /// <summary>The number and date of the last voucher of a period (of those registered or final); 0 when there is none.</summary>
        public long GetLastTransNo(long periodId, FinTransStatusType status, ref DateTime lastDate)
        {
            // Registered deliberately takes final vouchers as well. With status All the filter is
            // empty and every numbered voucher counts.
            string filter = status == FinTransStatusType.Registered ? " AND FinTransactionsHStatus IN (" + StatusRegistered + ", " + StatusFinal + ")"
                : status == FinTransStatusType.Final ? " AND FinTransactionsHStatus = " + StatusFinal : "";
            // FinTransactionsNo > 0 leaves out a voucher parked at -1 inside
            // RefreshDocumentVoucher. The bigint cast lets Convert.ToInt64 read the number
            // whatever numeric type the column has.
            DataTable last = ExecuteDataTable("SELECT FinTransactionsNo::bigint AS no, FinTransactionsDate FROM FinTransactionsH "
                + "WHERE FinPeriodID = @p0 AND FinTransactionsNo > 0" + filter + " ORDER BY FinTransactionsNo DESC LIMIT 1", periodId);
            // lastDate is passed by ref and is left untouched here, so when there is no voucher
            // the caller keeps whatever date it passed in.
            if (last.Rows.Count == 0)
                return 0;
            lastDate = Convert.ToDateTime(last.Rows[0][1]);
            return Convert.ToInt64(last.Rows[0][0]);
        }

        /// <summary>The number of the first voucher on or after a date; -1 when there is none.</summary>
        public long GetFirstTransNoOnDate(DateTime date, long periodId)
        {
            // MIN over no rows is NULL, which Number turns into -1. Comparing with date.Date
            // counts every voucher of that day, whatever its time of day.
            return Number(ExecuteScalar("SELECT MIN(FinTransactionsNo)::bigint FROM FinTransactionsH WHERE FinPeriodID = @p0 "
                + "AND FinTransactionsNo > 0 AND FinTransactionsDate >= @p1", periodId, date.Date));
        }

        /// <summary>The number of the last voucher on or before a date; -1 when there is none.</summary>
        public long GetLastTransNoOnDate(DateTime date, long periodId)
        {
            // The bound is "before the next midnight" rather than "<= date", so a voucher stored
            // with a time of day on that date still counts. For day D the range ends just before
            // D+1 00:00.
            return Number(ExecuteScalar("SELECT MAX(FinTransactionsNo)::bigint FROM FinTransactionsH WHERE FinPeriodID = @p0 "
                + "AND FinTransactionsNo > 0 AND FinTransactionsDate < @p1", periodId, date.Date.AddDays(1)));
        }

        /// <summary>The date of a voucher by its number; DateTime.MinValue when there is none.</summary>
        public DateTime GetTransDateByNo(long transNo, long periodId)
        {
            // Unlike the other lookups, this one has no FinTransactionsNo > 0 filter; it matches
            // the exact number asked for.
            object date = ExecuteScalar("SELECT FinTransactionsDate FROM FinTransactionsH WHERE FinPeriodID = @p0 AND FinTransactionsNo = @p1",
                periodId, transNo);
            // ExecuteScalar gives null when no row matches and DBNull when the column is NULL;
            // both map to MinValue.
            return date == null || date == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(date);
        }

        /// <summary>The key of a voucher by its number; -1 when there is none.</summary>
        public long GetTransID(long transNo, long periodId)
        {
            // A number that no voucher of the period has yields -1 through Number.
            return Number(ExecuteScalar("SELECT FinTransactionsHID::bigint FROM FinTransactionsH WHERE FinPeriodID = @p0 AND FinTransactionsNo = @p1",
                periodId, transNo));
        }

        /// <summary>The key of the first (or the last) voucher of a date; -1 when the date has none.</summary>
        public long GetTransID(DateTime date, long periodId, bool last)
        {
            // This is a half-open range over one day. The sort direction picks the lowest or the
            // highest number of that day, and LIMIT 1 keeps only that one.
            return Number(ExecuteScalar("SELECT FinTransactionsHID::bigint FROM FinTransactionsH WHERE FinPeriodID = @p0 AND FinTransactionsNo > 0 "
                + "AND FinTransactionsDate >= @p1 AND FinTransactionsDate < @p2 ORDER BY FinTransactionsNo " + (last ? "DESC" : "ASC") + " LIMIT 1",
                periodId, date.Date, date.Date.AddDays(1)));
        }

        /// <summary>The key of a voucher by its reference number (of the latest period that has it); -1 when there is none.</summary>
        public long GetTransID(long referNo)
        {
            // A reference number can repeat across periods. When it does, the row with the highest
            // FinPeriodID wins.
            return Number(ExecuteScalar("SELECT FinTransactionsHID::bigint FROM FinTransactionsH WHERE FinTransactionsHReferNo = @p0 "
                + "ORDER BY FinPeriodID DESC LIMIT 1", referNo));
        }

        /// <summary>
        /// Moves a voucher to the number toNo and the date newDate: towards the start (backward) the vouchers from toNo up to
        /// its old number move up by one, towards the end those after it up to toNo move down by one. The voucher's number and
        /// period are read from the database (fromNo, periodId and backward are what the screen shows). A treasury document
        /// that is not issued yet only takes the new date.
        /// </summary>
        public void MoveTransTo(int transId, decimal fromNo, decimal toNo, DateTime newDate, long periodId, bool backward)
        {
            // Everything below runs in one transaction. An exception leaves the using block before
            // Commit, and disposing an uncommitted transaction rolls it back.
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                // The lock comes before the current numbers are read, so no other locking writer
                // can renumber the period between this read and the shifts.
                LockLedger(connection, transaction);
                DataTable voucher = Table(connection, transaction, "SELECT FinTransactionsNo::bigint, FinPeriodID::bigint FROM FinTransactionsH "
                    + "WHERE FinTransactionsHID = @p0", transId);
                // No voucher has this key. The key is then taken as a treasury document not issued
                // yet, because an issued document shares its key with its voucher.
                if (voucher.Rows.Count == 0)
                {
                    Exec(connection, transaction, "UPDATE TreasuryTempDocs SET TreasuryTempDocDate = @p1 WHERE TreasuryTempDocID = @p0", transId, newDate);
                }
                else
                {
                    long current = Convert.ToInt64(voucher.Rows[0][0]);
                    long period = Convert.ToInt64(voucher.Rows[0][1]);
                    long last = LastNumber(connection, transaction, period);
                    // The target is clamped to 1 … last. For example, with 10 vouchers a toNo of
                    // 15 becomes 10 and a toNo of 0 becomes 1.
                    long target = Math.Max(1, Math.Min(last, (long)toNo));
                    // The bounds are strict on the moving voucher's own number, so it is never
                    // shifted. Moving 7 to 3 turns 3…6 into 4…7. Moving 5 to 9 turns 6…9 into 5…8.
                    // Either way the target number ends up free.
                    if (target < current)
                        Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = FinTransactionsNo + 1 WHERE FinPeriodID = @p0 "
                            + "AND FinTransactionsNo >= @p1 AND FinTransactionsNo < @p2", period, target, current);
                    else if (target > current)
                        Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = FinTransactionsNo - 1 WHERE FinPeriodID = @p0 "
                            + "AND FinTransactionsNo > @p2 AND FinTransactionsNo <= @p1", period, target, current);
                    // The voucher's number is written only after the shift has freed the target.
                    // When target equals current, only the date changes.
                    Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = @p1, FinTransactionsDate = @p2 WHERE FinTransactionsHID = @p0",
                        transId, target, newDate);
                    // The sync uses the period read from the database, not the periodId argument.
                    SyncDocuments(connection, transaction, period);
                }
                transaction.Commit();
            }
        }

        #endregion

        #region Writing vouchers

        /// <summary>Inserts a voucher header, numbered by its date when its number is 0, and gives back its new key.</summary>
        public void Insert(FreeDataRow row, ref Identity id)
        {
            // The header is read as a DataRow, so every value below is looked up by the column
            // names of FinTransactionsHTableBase.
            DataRow header = (DataRow)row;
            long newId;
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                LockLedger(connection, transaction);
                // A DBNull date makes Convert.ToDateTime throw before anything is written, and the
                // transaction is rolled back.
                DateTime date = Convert.ToDateTime(header[FinTransactionsHTableBase.FinTransactionsDate.ColumnName]);
                object period = header[FinTransactionsHTableBase.FinPeriodID.ColumnName];
                // A missing period is found from the date; PeriodOfDate throws when no period
                // covers it. A number of 0 lets PlaceFor put the voucher after the last one of its
                // date. A missing or non-positive reference number is given the next one in
                // AddVoucher, and a blank status becomes a draft.
                newId = AddVoucher(connection, transaction, 0,
                    period == DBNull.Value ? PeriodOfDate(connection, transaction, date) : Convert.ToInt64(period),
                    LongOr(header[FinTransactionsHTableBase.FinTransactionsNo.ColumnName], 0), date,
                    header[FinTransactionsHTableBase.FinTransactionsHTitle.ColumnName], header[FinTransactionsHTableBase.FinTransactionsHEnglishTitle.ColumnName],
                    header[FinTransactionsHTableBase.FinTransactionsHReferNo.ColumnName],
                    (int)LongOr(header[FinTransactionsHTableBase.FinTransactionsHStatus.ColumnName], StatusDraft),
                    (int)LongOr(header[FinTransactionsHTableBase.FinTransactionType.ColumnName], 0));
                transaction.Commit();
            }
            // The new key is written back only after Commit. It is converted to the key column's
            // own type, for example a decimal column gets 42m rather than a long.
            DataColumn key = header.Table.Columns[FinTransactionsHTableBase.FinTransactionsHID.ColumnName];
            header[key] = Convert.ChangeType(newId, key.DataType);
            // A null id gets a new Identity built on the key column. Either way its first column
            // receives the key.
            if (id == null)
                id = new Identity(key);
            id.Columns[0].Value = header[key];
        }

        /// <summary>
        /// Callers of the base class signature get the same insert; the new key still reaches the
        /// row itself.
        /// </summary>
        public override void Insert(FreeDataRow row)
        {
            Identity id = null;
            Insert(row, ref id);
        }

        /// <summary>Deletes a voucher with its rows; the later vouchers of its period move down by one.</summary>
        public void DeleteTrans(Identity id)
        {
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                LockLedger(connection, transaction);
                // The key goes through double first, so numeric or string values both convert;
                // "15" becomes 15.0 and then 15.
                RemoveVoucher(connection, transaction, Convert.ToInt64(Convert.ToDouble(id.Columns[0].Value)));
                transaction.Commit();
            }
        }

        /// <summary>
        /// Routes the base class delete through DeleteTrans, so a plain delete also closes the
        /// number gap and unlinks documents.
        /// </summary>
        public override void Delete(Identity id)
        {
            DeleteTrans(id);
        }

        /// <summary>
        /// Issues treasury documents that are not in the ledger yet as draft vouchers of a period (the document's type, or
        /// transType for a document without one). All or none: false when a document is missing, already issued, of
        /// another period, without rows or not balanced.
        /// </summary>
        public bool InsertToTempDoc(long finPeriodId, ArrayList treasuryTempDocIds, int transType)
        {
            // A null or empty list returns false before any connection is opened.
            if (treasuryTempDocIds == null || treasuryTempDocIds.Count == 0)
                return false;
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                LockLedger(connection, transaction);
                // Null and DBNull entries are dropped and duplicates removed, so a document listed
                // twice is issued once.
                long[] ids = treasuryTempDocIds.Cast<object>().Where(v => v != null && v != DBNull.Value)
                    .Select(v => Convert.ToInt64(Convert.ToDouble(v))).Distinct().ToArray();
                // The long[] is bound as a PostgreSQL array for ANY. Sorting by date and then key
                // issues earlier documents first, so each one finds its neighbours already in
                // place.
                DataTable docs = Table(connection, transaction, "SELECT TreasuryTempDocID FROM TreasuryTempDocs WHERE TreasuryTempDocID = ANY(@p0) "
                    + "ORDER BY TreasuryTempDocDate, TreasuryTempDocID", ids);
                // A count short of the distinct keys means some document does not exist. Returning
                // inside the using skips Commit, so nothing is kept.
                if (docs.Rows.Count != ids.Length)
                    return false;
                foreach (DataRow doc in docs.Rows)
                    if (IssueDocument(connection, transaction, Convert.ToInt64(doc[0]), finPeriodId, transType) != null)
                        return false;
                transaction.Commit();
            }
            return true;
        }

        #endregion

        #region Accounts

        /// <summary>Whether voucher rows (of registered vouchers only, if asked) name an account by its complete code (or an account below it).</summary>
        public bool ExistsTransByThisFinAccCompletedCode(string completeCode, bool onlyRegistered, bool withSubAccounts)
        {
            // Parts are trimmed and empty parts dropped, so " 1 - 02 -" becomes "1-02". A null
            // code becomes "".
            string code = string.Join("-", (completeCode ?? "").Split('-').Select(p => p.Trim()).Where(p => p != ""));
            // With sub-accounts, LIKE code || '-%' matches "1-02-5" but not "1-020", because the
            // dash is required. The registered filter takes final vouchers as well, as in
            // GetLastTransNo.
            return (bool)ExecuteScalar("SELECT EXISTS (SELECT 1 FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID "
                + "JOIN FinAccCodes a ON a.FinAccID = r.FinAccID WHERE (a.FinAccCompleteCode = @p0"
                + (withSubAccounts ? " OR a.FinAccCompleteCode LIKE @p0 || '-%'" : "") + ")"
                + (onlyRegistered ? " AND h.FinTransactionsHStatus IN (" + StatusRegistered + ", " + StatusFinal + ")" : "") + ")", code);
        }

        #endregion

        #region Export and import

        /// <summary>
        /// The vouchers numbered startNo … endNo of a period in the XML layout of FrmExportTransaction/FrmImportTransaction:
        /// table Transaction (one row per voucher row, with its header) and table AccInfo (the accounts they name).
        /// </summary>
        public DataSet GetAllTransDepandedForExport(long startNo, long endNo, long finPeriodId)
        {
            // The DataSet name and namespace become the root element and namespace when it is
            // written as XML.
            DataSet data = new DataSet("FinTransactions");
            data.Namespace = ExportNamespace;
            // Keys and amounts go out as float8 and numbers as bigint. The inner join with
            // FinTransactionRow drops vouchers without rows, while the LEFT JOIN keeps rows
            // without a center (with a NULL center code). Sorting by voucher number, row and row
            // key keeps each voucher's rows together, in the order the importer reads them.
            DataTable rows = ExecuteDataTable("SELECT h.FinTransactionsHID::float8 AS \"FinTransactionsHID\", h.FinTransactionsNo::bigint AS \"FinTransactionsNo\", "
                + FinTransAnalyzeBFL.Columns("h.FinTransactionsDate") + ", h.FinTransactionsHReferNo::bigint AS \"FinTransactionsHReferNo\", "
                + FinTransAnalyzeBFL.Columns("h.FinTransactionsHTitle", "h.FinTransactionsHEnglishTitle", "h.FinTransactionType") + ", "
                + "r.FinTransactionsDID::float8 AS \"FinTransactionsDID\", r.FinTransactionsDRow::float8 AS \"FinTransactionsDRow\", "
                + FinTransAnalyzeBFL.Columns("a.FinAccCompleteCode", "c.FinAccCenterCode", "r.FinTransactionsDDesc", "r.FinTransactionsDEnglishDesc") + ", "
                + "r.FinTransactionsDDebitPrice::float8 AS \"FinTransactionsDDebitPrice\", r.FinTransactionsDCreditPrice::float8 AS \"FinTransactionsDCreditPrice\", "
                + FinTransAnalyzeBFL.Columns("r.FinTransactionsDQty", "r.FinTransactionsDDocNo", "r.FinTransactionsDDate")
                + ", r.FinTransactionsDCurrencyPrice::float8 AS \"FinTransactionsDCurrencyPrice\" "
                + "FROM FinTransactionsH h JOIN FinTransactionRow r ON r.FinTransactionsHID = h.FinTransactionsHID "
                + "JOIN FinAccCodes a ON a.FinAccID = r.FinAccID LEFT JOIN FinAccCenters c ON c.FinAccCenterID = r.FinAccCenterID "
                + "WHERE h.FinPeriodID = @p2 AND h.FinTransactionsNo BETWEEN @p0 AND @p1 ORDER BY h.FinTransactionsNo, r.FinTransactionsDRow, r.FinTransactionsDID",
                startNo, endNo, finPeriodId);
            rows.TableName = "Transaction";
            // Lists only the accounts named by rows in the same number range. It binds the same
            // @p0…@p2 as the query above.
            DataTable accounts = ExecuteDataTable("SELECT a.FinAccID::float8 AS \"FinAccID\", "
                + FinTransAnalyzeBFL.Columns("a.FinAccCompleteCode", "a.FinAccPersianName", "a.FinAccEnglishName", "a.FinAccLevel") + " "
                + "FROM FinAccCodes a WHERE a.FinAccID IN (SELECT r.FinAccID FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID "
                + "WHERE h.FinPeriodID = @p2 AND h.FinTransactionsNo BETWEEN @p0 AND @p1) ORDER BY a.FinAccCompleteCode", startNo, endNo, finPeriodId);
            accounts.TableName = "AccInfo";
            // Pairs with ToDate on import, which keeps the clock time written whatever offset
            // follows it, so a voucher comes back with the date it left with.
            foreach (DataColumn column in rows.Columns)
                if (column.DataType == typeof(DateTime))
                    column.DateTimeMode = DataSetDateTime.Unspecified;
            data.Tables.Add(rows);
            data.Tables.Add(accounts);
            return data;
        }

        /// <summary>
        /// Imports the vouchers of an exported XML file into a period as draft vouchers numbered by date. A voucher whose
        /// accounts or centers are unknown here (or not last-level, or deeper than levelCount), whose date is outside the
        /// period, that is not balanced or that is already in the ledger (same date, title, row count and total) is left
        /// out; the returned table (FinTransactionsNo, ErrorDesc) says why, empty when all came in.
        /// </summary>
        public DataTable ImportTransactionsFromXmlFile(string fileName, int levelCount, long finPeriodId)
        {
            // Each voucher that is left out gets one or more rows here, keyed by its number as
            // text.
            DataTable errors = new DataTable("Errors");
            errors.Columns.Add("FinTransactionsNo", typeof(string));
            errors.Columns.Add("ErrorDesc", typeof(string));
            DataSet data = new DataSet();
            data.ReadXml(fileName);
            string[] needed = { "FinTransactionsNo", "FinTransactionsDate", "FinAccCompleteCode", "FinTransactionsDDebitPrice", "FinTransactionsDCreditPrice" };
            // The first table must carry the five columns every row needs, and a second table must
            // exist. Otherwise one error row is returned and nothing is imported.
            if (data.Tables.Count < 2 || needed.Any(c => !data.Tables[0].Columns.Contains(c)))
            {
                errors.Rows.Add("", "فایل انتخاب شده ، اسناد قابل انتقال ندارد");
                return errors;
            }
            DataTable rows = data.Tables[0];
            Dictionary<string, string> accountNames = new Dictionary<string, string>();
            // Account names serve only to enrich error messages. A file without them still
            // imports.
            if (data.Tables[1].Columns.Contains("FinAccCompleteCode") && data.Tables[1].Columns.Contains("FinAccPersianName"))
                foreach (DataRow account in data.Tables[1].Rows)
                    accountNames[Convert.ToString(account["FinAccCompleteCode"])] = Convert.ToString(account["FinAccPersianName"]);
            // The period's dates bound the accepted voucher dates. A missing period ends the
            // import with a single error row.
            DataTable period = ExecuteDataTable("SELECT FinPeriodStartDate, FinPeriodEndDate FROM FinPeriodInfo WHERE FinPeriodID = @p0", finPeriodId);
            if (period.Rows.Count == 0)
            {
                errors.Rows.Add("", "دوره مالی یافت نشد");
                return errors;
            }
            DateTime periodStart = Convert.ToDateTime(period.Rows[0][0]).Date, periodEnd = Convert.ToDateTime(period.Rows[0][1]).Date;
            // Grouping by the header key keeps apart two vouchers that share a number. A file
            // without keys is grouped by number.
            string key = rows.Columns.Contains("FinTransactionsHID") ? "FinTransactionsHID" : "FinTransactionsNo";
            var vouchers = rows.Rows.Cast<DataRow>().GroupBy(r => Convert.ToString(r[key]))
                .OrderBy(g => ToDouble(g.First()["FinTransactionsNo"])).ToList();
            // These caches map each code to its account key or error text, and to its center key
            // or DBNull. Each distinct code is looked up once per import.
            FinAccCodesBFL accountsBfl = new FinAccCodesBFL();
            Dictionary<string, object> accountIds = new Dictionary<string, object>();
            Dictionary<string, object> centerIds = new Dictionary<string, object>();

            foreach (var voucher in vouchers)
            {
                DataRow first = voucher.First();
                string number = Convert.ToString(first["FinTransactionsNo"]);
                // The error count before this voucher lets the check at the end skip only this
                // voucher. Every problem it has is still reported, and the other vouchers still
                // import.
                int errorCount = errors.Rows.Count;
                // An empty date makes .Value throw, which ends the whole import. Vouchers already
                // committed by earlier iterations stay.
                DateTime date = ToDate(first["FinTransactionsDate"]).Value;
                if (date.Date < periodStart || date.Date > periodEnd)
                    errors.Rows.Add(number, "تاریخ سند شماره " + number + " در دوره مالی جاری نیست");
                List<object[]> values = new List<object[]>();
                foreach (DataRow row in voucher)
                {
                    string code = Convert.ToString(row["FinAccCompleteCode"]).Trim();
                    object accountId;
                    // On a cache miss AccountOf runs once, and its result, a key or an error text,
                    // is cached for the code.
                    if (!accountIds.TryGetValue(code, out accountId))
                        accountIds[code] = accountId = AccountOf(accountsBfl, code, levelCount);
                    // A string is an error text. The row is reported and left out of values, and
                    // the raised error count keeps the voucher out of the ledger.
                    if (accountId is string)
                    {
                        string name;
                        errors.Rows.Add(number, "سند شماره " + number + " : سرفصل " + code
                            + (accountNames.TryGetValue(code, out name) && name != "" ? " (" + name + ")" : "") + " " + accountId);
                        continue;
                    }
                    string centerCode = Text(row, "FinAccCenterCode");
                    object centerId = DBNull.Value;
                    // An empty center code skips the lookup and keeps DBNull. An unknown code is
                    // cached as DBNull, so it is reported on each row that uses it.
                    if (centerCode != "" && !centerIds.TryGetValue(centerCode, out centerId))
                        centerIds[centerCode] = centerId = ExecuteScalar("SELECT FinAccCenterID FROM FinAccCenters WHERE FinAccCenterCode = @p0", centerCode) ?? DBNull.Value;
                    if (centerCode != "" && centerId == DBNull.Value)
                        errors.Rows.Add(number, "سند شماره " + number + " : مرکز هزینه " + centerCode + " در سیستم تعریف نشده است");
                    // The order of this array matches @p1…@p11 of the INSERT below; the voucher
                    // key is prepended as @p0. Without a row column the row number is the position
                    // among the rows accepted so far.
                    values.Add(new object[]
                    {
                        accountId, centerId, rows.Columns.Contains("FinTransactionsDRow") ? ToDouble(row["FinTransactionsDRow"]) : values.Count + 1,
                        Text(row, "FinTransactionsDDesc"), NullIfEmpty(Text(row, "FinTransactionsDEnglishDesc")),
                        ToDouble(row["FinTransactionsDDebitPrice"]), ToDouble(row["FinTransactionsDCreditPrice"]),
                        rows.Columns.Contains("FinTransactionsDQty") && Text(row, "FinTransactionsDQty") != "" ? (object)decimal.Parse(Text(row, "FinTransactionsDQty"), NumberStyles.Float, CultureInfo.InvariantCulture) : DBNull.Value,
                        NullIfEmpty(Text(row, "FinTransactionsDDocNo")), (object)ToDate(rows.Columns.Contains("FinTransactionsDDate") ? row["FinTransactionsDDate"] : null) ?? DBNull.Value,
                        rows.Columns.Contains("FinTransactionsDCurrencyPrice") && Text(row, "FinTransactionsDCurrencyPrice") != "" ? (object)ToDouble(row["FinTransactionsDCurrencyPrice"]) : DBNull.Value
                    });
                }
                // The sums cover every row of the voucher in the file, including rows with unknown
                // accounts. The tolerance of 0.005 lets 100.004 against 100 pass, while 100.01
                // fails.
                double debit = voucher.Sum(r => ToDouble(r["FinTransactionsDDebitPrice"])), credit = voucher.Sum(r => ToDouble(r["FinTransactionsDCreditPrice"]));
                if (Math.Abs(debit - credit) > 0.005)
                    errors.Rows.Add(number, "سند شماره " + number + " تراز نیست");
                object title = NullIfEmpty(Text(first, "FinTransactionsHTitle"));
                // A voucher counts as already imported when one in the period has the exact same
                // stored date, the same title (NULL matching NULL), the same row count and the
                // same debit total rounded to two decimals. The row count compared is every row in
                // the file for this voucher.
                bool exists = (bool)ExecuteScalar("SELECT EXISTS (SELECT 1 FROM FinTransactionsH h WHERE h.FinPeriodID = @p0 AND h.FinTransactionsDate = @p1 "
                    + "AND h.FinTransactionsHTitle IS NOT DISTINCT FROM @p2 AND (SELECT COUNT(*) FROM FinTransactionRow r WHERE r.FinTransactionsHID = h.FinTransactionsHID) = @p3 "
                    + "AND (SELECT round(SUM(r.FinTransactionsDDebitPrice)::numeric, 2) FROM FinTransactionRow r WHERE r.FinTransactionsHID = h.FinTransactionsHID) = round(@p4::numeric, 2))",
                    finPeriodId, date, title == DBNull.Value ? null : title, (long)voucher.Count(), debit);
                if (exists)
                    errors.Rows.Add(number, "سند شماره " + number + " قبلا وارد شده است");
                // Any new error row for this voucher skips it. Nothing of it has been written yet.
                if (errors.Rows.Count > errorCount)
                    continue;

                // Each voucher gets its own connection, lock and transaction. A failure on a later
                // voucher does not undo the earlier ones.
                using (NpgsqlConnection connection = OpenConnection())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    LockLedger(connection, transaction);
                    // Number 0 places the voucher after the last one on or before its date. DBNull
                    // asks AddVoucher for the next reference number. The type text goes through
                    // LongOr, blank giving 0.
                    long id = AddVoucher(connection, transaction, 0, finPeriodId, 0, date, title, NullIfEmpty(Text(first, "FinTransactionsHEnglishTitle")),
                        DBNull.Value, StatusDraft, (int)LongOr(NullIfEmpty(Text(first, "FinTransactionType")), 0));
                    // The new header key is prepended to each row's values, so it binds as @p0.
                    foreach (object[] row in values)
                        Exec(connection, transaction, "INSERT INTO FinTransactionRow (FinTransactionsHID, FinAccID, FinAccCenterID, FinTransactionsDRow, "
                            + "FinTransactionsDDesc, FinTransactionsDEnglishDesc, FinTransactionsDDebitPrice, FinTransactionsDCreditPrice, FinTransactionsDQty, "
                            + "FinTransactionsDDocNo, FinTransactionsDDate, FinTransactionsDCurrencyPrice) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
                            new object[] { id }.Concat(row).ToArray());
                    transaction.Commit();
                }
            }
            return errors;
        }

        // The key of the last-level account of a complete code, or why it can't take voucher rows.
        private static object AccountOf(FinAccCodesBFL accounts, string code, int levelCount)
        {
            // With levelCount > 0, a code deeper than that is refused; "1-2-3-4" with levelCount 3
            // fails. Empty parts do not count toward the depth.
            if (levelCount > 0 && code.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Length > levelCount)
                return "با سطوح سرفصل این سیستم مطابقت ندارد";
            // An empty code is treated as unknown without a lookup.
            DataRow account = code == "" ? null : accounts.GetFinAccInfoByCompleteCode(code);
            if (account == null)
                return "در سیستم تعریف نشده است";
            // The result is a boxed long on success and a string on refusal, and the caller tells
            // them apart with "is string".
            long id = Convert.ToInt64(Convert.ToDouble(account[FinAccCodesTableBase.FinAccID.ColumnName]));
            if (!accounts.IsLastLevel(id))
                return "در آخرین سطح نیست";
            return id;
        }

        #endregion

        #region The ledger, inside a transaction (used by the treasury document facades too)

        internal static int Exec(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] args)
        {
            return Command(connection, transaction, sql, args).ExecuteNonQuery();
        }

        internal static object Scalar(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] args)
        {
            return Command(connection, transaction, sql, args).ExecuteScalar();
        }

        internal static DataTable Table(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] args)
        {
            DataTable table = new DataTable();
            Fill(table, Command(connection, transaction, sql, args));
            return table;
        }

        /// <summary>Keeps other writers of voucher numbers waiting until the transaction ends.</summary>
        internal static void LockLedger(NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            // SHARE ROW EXCLUSIVE conflicts with itself and with the row-exclusive lock that
            // INSERT, UPDATE and DELETE take, so other writers wait. Plain SELECTs are not
            // blocked. The lock is held until the transaction commits or rolls back.
            Exec(connection, transaction, "LOCK TABLE FinTransactionsH IN SHARE ROW EXCLUSIVE MODE");
        }

        /// <summary>The fiscal period of a date.</summary>
        internal static long PeriodOfDate(NpgsqlConnection connection, NpgsqlTransaction transaction, DateTime date)
        {
            // Both period bounds are inclusive and compared as dates. If periods overlap, the one
            // that starts latest wins.
            object period = Scalar(connection, transaction, "SELECT FinPeriodID::bigint FROM FinPeriodInfo WHERE @p0 >= FinPeriodStartDate::date "
                + "AND @p0 <= FinPeriodEndDate::date ORDER BY FinPeriodStartDate DESC LIMIT 1", date.Date);
            // Throwing here rolls back the caller's transaction when the exception leaves its
            // using block.
            if (period == null)
                throw new InvalidOperationException("تاریخ سند در هیچ دوره مالی نیست.");
            return Convert.ToInt64(period);
        }

        private static long LastNumber(NpgsqlConnection connection, NpgsqlTransaction transaction, long periodId)
        {
            // An empty period gives 0, so the first voucher of a period takes number 1.
            return Convert.ToInt64(Scalar(connection, transaction, "SELECT COALESCE(MAX(FinTransactionsNo), 0)::bigint FROM FinTransactionsH WHERE FinPeriodID = @p0", periodId));
        }

        // The number a voucher of a date takes: the one asked for when the dates stay in order there, else the one after
        // the last voucher on or before its date.
        private static long PlaceFor(NpgsqlConnection connection, NpgsqlTransaction transaction, long periodId, DateTime date, long wanted)
        {
            // The requested number is accepted only inside 1 … last+1, where it is either an
            // existing place or the place right after the last voucher.
            long last = LastNumber(connection, transaction, periodId);
            if (wanted >= 1 && wanted <= last + 1)
            {
                // The vouchers now at wanted-1 and at wanted are the would-be neighbours. A
                // missing one gives null, and that side puts no limit on the date.
                object before = Scalar(connection, transaction, "SELECT FinTransactionsDate::date FROM FinTransactionsH WHERE FinPeriodID = @p0 AND FinTransactionsNo = @p1", periodId, wanted - 1);
                object after = Scalar(connection, transaction, "SELECT FinTransactionsDate::date FROM FinTransactionsH WHERE FinPeriodID = @p0 AND FinTransactionsNo = @p1", periodId, wanted);
                // Dates are compared by day. For example, with vouchers 1 (day 3), 2 (day 5) and 3
                // (day 8), a date of day 6 with wanted 3 is kept, but with wanted 2 it fails
                // because voucher 2 is dated day 5, and the fallback gives 3.
                if ((before == null || Convert.ToDateTime(before) <= date.Date) && (after == null || Convert.ToDateTime(after) >= date.Date))
                    return wanted;
            }
            // The fallback is one past the highest number dated on or before this day, so a new
            // voucher goes last among its own date. In an empty period it gets 1.
            return Convert.ToInt64(Scalar(connection, transaction, "SELECT COALESCE(MAX(FinTransactionsNo), 0)::bigint + 1 FROM FinTransactionsH "
                + "WHERE FinPeriodID = @p0 AND FinTransactionsNo > 0 AND FinTransactionsDate < @p1", periodId, date.Date.AddDays(1)));
        }

        /// <summary>Writes a voucher header at its place (see PlaceFor) with the key given (a new one for 0) and returns its key.</summary>
        internal static long AddVoucher(NpgsqlConnection connection, NpgsqlTransaction transaction, long id, long periodId, long wantedNo, DateTime date,
            object title, object englishTitle, object referNo, int status, int type)
        {
            // Opening the place first and inserting after means the numbers stay gapless. Placing
            // at 3 turns 3…10 into 4…11.
            long number = PlaceFor(connection, transaction, periodId, date, wantedNo);
            Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = FinTransactionsNo + 1 WHERE FinPeriodID = @p0 AND FinTransactionsNo >= @p1",
                periodId, number);
            // A positive reference number is kept as given. Otherwise it is one above the period's
            // highest; with 41 already used the voucher gets 42.
            if (referNo == null || referNo == DBNull.Value || Convert.ToDouble(referNo) <= 0)
                referNo = Scalar(connection, transaction, "SELECT COALESCE(MAX(FinTransactionsHReferNo), 0)::bigint + 1 FROM FinTransactionsH WHERE FinPeriodID = @p0", periodId);
            // A positive id is used as the key, which is how an issued document's voucher shares
            // the document's key. Otherwise the key comes from the sequence. @p0 is passed in both
            // cases, and the key is read back through RETURNING.
            object newId = Scalar(connection, transaction, "INSERT INTO FinTransactionsH (FinTransactionsHID, FinPeriodID, FinTransactionsNo, FinTransactionsDate, "
                + "FinTransactionsHTitle, FinTransactionsHEnglishTitle, FinTransactionsHReferNo, FinTransactionsHStatus, FinTransactionType) "
                + "VALUES (" + (id > 0 ? "@p0" : "nextval('FinTransactionsH_seq')") + ", @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8) RETURNING FinTransactionsHID::bigint",
                id, periodId, number, date, title ?? DBNull.Value, englishTitle ?? DBNull.Value, Convert.ToDouble(referNo), status, type);
            SyncDocuments(connection, transaction, periodId);
            return Convert.ToInt64(newId);
        }

        /// <summary>Deletes a voucher and its rows, closes its place and unlinks the documents issued as it.</summary>
        internal static void RemoveVoucher(NpgsqlConnection connection, NpgsqlTransaction transaction, long id)
        {
            // The number and period are read before the delete, because closing the gap needs
            // them.
            DataTable voucher = Table(connection, transaction, "SELECT FinTransactionsNo::bigint, FinPeriodID::bigint FROM FinTransactionsH WHERE FinTransactionsHID = @p0", id);
            // The rows go before the header. Then every link to the deleted key is cleared in both
            // tables that can hold one.
            Exec(connection, transaction, "DELETE FROM FinTransactionRow WHERE FinTransactionsHID = @p0", id);
            Exec(connection, transaction, "DELETE FROM FinTransactionsH WHERE FinTransactionsHID = @p0", id);
            Exec(connection, transaction, "UPDATE TreasuryTempDocs SET FinTempDocID = NULL WHERE FinTempDocID = @p0", id);
            Exec(connection, transaction, "UPDATE FinTransactionsTempH SET FinTransactionsHID = NULL WHERE FinTransactionsHID = @p0", id);
            // An unknown key deletes nothing and clears nothing, and it returns without
            // renumbering.
            if (voucher.Rows.Count == 0)
                return;
            long period = Convert.ToInt64(voucher.Rows[0][1]);
            // Removing number 4 out of 10 turns 5…10 into 4…9.
            Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = FinTransactionsNo - 1 WHERE FinPeriodID = @p0 AND FinTransactionsNo > @p1",
                period, Convert.ToInt64(voucher.Rows[0][0]));
            SyncDocuments(connection, transaction, period);
        }

        /// <summary>Gives the issued treasury documents of a period the numbers and dates of their vouchers.</summary>
        internal static void SyncDocuments(NpgsqlConnection connection, NpgsqlTransaction transaction, long periodId)
        {
            // Only documents whose text number or date differ are touched. The number is written
            // as text through bigint, so it carries no decimals; the period follows the voucher as
            // well.
            Exec(connection, transaction, "UPDATE TreasuryTempDocs d SET TreasuryTempDocNo = h.FinTransactionsNo::bigint::text, TreasuryTempDocDate = h.FinTransactionsDate, "
                + "FinPeriodId = h.FinPeriodID FROM FinTransactionsH h WHERE d.FinTempDocID = h.FinTransactionsHID AND h.FinPeriodID = @p0 "
                + "AND (d.TreasuryTempDocNo IS DISTINCT FROM h.FinTransactionsNo::bigint::text OR d.TreasuryTempDocDate IS DISTINCT FROM h.FinTransactionsDate)", periodId);
        }

        /// <summary>Issues a treasury document as a draft voucher; null when done, else why not.</summary>
        internal static string IssueDocument(NpgsqlConnection connection, NpgsqlTransaction transaction, long docId, long periodId, int transType)
        {
            // The columns read are: 0 link, 1 period, 2 date, 3 description, 4 type, 5 number, 6
            // item count and 7 debit minus credit. The number is taken only when the text is
            // digits with optional spaces; " 12 " gives 12, and "12a" gives 0, which means placed
            // by date alone.
            DataTable doc = Table(connection, transaction, "SELECT d.FinTempDocID, d.FinPeriodId::bigint, d.TreasuryTempDocDate, d.TreasuryTempDocDesc, d.DocType, "
                + "CASE WHEN d.TreasuryTempDocNo ~ '^ *[0-9]+ *$' THEN trim(d.TreasuryTempDocNo)::bigint ELSE 0 END, "
                + "(SELECT COUNT(*) FROM TreasuryTempDocItems i WHERE i.TreasuryTempDocID = d.TreasuryTempDocID), "
                + "(SELECT COALESCE(SUM(i.TreasuryTempDocItemDebitPrice::float8 - i.TreasuryTempDocItemCreditPrice::float8), 0) FROM TreasuryTempDocItems i "
                + "WHERE i.TreasuryTempDocID = d.TreasuryTempDocID) FROM TreasuryTempDocs d WHERE d.TreasuryTempDocID = @p0", docId);
            if (doc.Rows.Count == 0)
                return "سند خزانه یافت نشد";
            DataRow d = doc.Rows[0];
            // The checks run in this order, and the first one that fails gives the text returned.
            // Nothing has been written at that point.
            if (d[0] != DBNull.Value)
                return "از این سند قبلا سند حسابداری صادر شده است";
            if (Convert.ToInt64(d[1]) != periodId)
                return "سند مربوط به دوره مالی دیگری است";
            if (Convert.ToInt64(d[6]) == 0)
                return "سند ردیف ندارد";
            // Items must balance within 0.005, the same tolerance as the importer.
            if (Math.Abs(Convert.ToDouble(d[7])) > 0.005)
                return "سند تراز نیست";
            // The document's key becomes the voucher's key and its number the wanted place. Its
            // description becomes the title. The English title is left empty, and the reference
            // number is a new one.
            AddVoucher(connection, transaction, docId, periodId, Convert.ToInt64(d[5]), Convert.ToDateTime(d[2]), d[3], DBNull.Value, DBNull.Value,
                StatusDraft, d[4] == DBNull.Value ? transType : Convert.ToInt32(d[4]));
            // The link is set before the rows are written. The closing sync then gives the
            // document its voucher's actual number and date, which may differ from the number it
            // had.
            Exec(connection, transaction, "UPDATE TreasuryTempDocs SET FinTempDocID = @p0 WHERE TreasuryTempDocID = @p0", docId);
            WriteDocumentRows(connection, transaction, docId);
            SyncDocuments(connection, transaction, periodId);
            return null;
        }

        /// <summary>Rewrites the voucher of an issued treasury document from the document: title, type, date (and so its place) and rows.</summary>
        internal static void RefreshDocumentVoucher(NpgsqlConnection connection, NpgsqlTransaction transaction, long docId)
        {
            // The join finds the voucher only when the link is set and that voucher still exists.
            DataTable pair = Table(connection, transaction, "SELECT h.FinPeriodID::bigint, h.FinTransactionsNo::bigint, h.FinTransactionsDate::date, "
                + "d.TreasuryTempDocDate, d.TreasuryTempDocDesc, d.DocType FROM TreasuryTempDocs d JOIN FinTransactionsH h ON h.FinTransactionsHID = d.FinTempDocID "
                + "WHERE d.TreasuryTempDocID = @p0", docId);
            if (pair.Rows.Count == 0)
            {
                // A document whose voucher is gone loses its link, so later saves treat it as not
                // issued.
                Exec(connection, transaction, "UPDATE TreasuryTempDocs SET FinTempDocID = NULL WHERE TreasuryTempDocID = @p0", docId);
                return;
            }
            DataRow p = pair.Rows[0];
            long period = Convert.ToInt64(p[0]);
            DateTime date = Convert.ToDateTime(p[3]);
            // The title always follows the document, even to NULL. A NULL document type keeps the
            // voucher's current type.
            Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsHTitle = @p1, FinTransactionType = COALESCE(@p2, FinTransactionType) "
                + "WHERE FinTransactionsHID = @p0", docId, p[4], p[5]);
            // The voucher is renumbered only when the day changes. A new time on the same day
            // keeps its place.
            if (Convert.ToDateTime(p[2]) != date.Date)
            {
                long number = Convert.ToInt64(p[1]);
                // Parking the voucher at -1 takes it out of both shifts below and out of
                // PlaceFor's fallback, which counts only numbers above 0. Number 5 out of 10 moved
                // later: 6…10 become 5…9, PlaceFor gives for example 8, 8…9 become 9…10, and the
                // voucher takes 8.
                Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = -1 WHERE FinTransactionsHID = @p0", docId);
                Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = FinTransactionsNo - 1 WHERE FinPeriodID = @p0 AND FinTransactionsNo > @p1",
                    period, number);
                number = PlaceFor(connection, transaction, period, date, 0);
                Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = FinTransactionsNo + 1 WHERE FinPeriodID = @p0 AND FinTransactionsNo >= @p1",
                    period, number);
                Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsNo = @p1 WHERE FinTransactionsHID = @p0", docId, number);
            }
            // The date is always written, so a change of time alone reaches the voucher as well.
            Exec(connection, transaction, "UPDATE FinTransactionsH SET FinTransactionsDate = @p1 WHERE FinTransactionsHID = @p0", docId, date);
            WriteDocumentRows(connection, transaction, docId);
            SyncDocuments(connection, transaction, period);
        }

        // The voucher rows of an issued document are its items, in their order, under the same keys.
        private static void WriteDocumentRows(NpgsqlConnection connection, NpgsqlTransaction transaction, long docId)
        {
            // Items are renumbered 1…n by their current row number, with NULLs last and ties
            // broken by key. Rows 3, NULL, 1 become 2, 3, 1.
            Exec(connection, transaction, "UPDATE TreasuryTempDocItems i SET FinTransactionsDRow = o.n FROM (SELECT TreasuryTempDocItemID AS id, "
                + "ROW_NUMBER() OVER (ORDER BY FinTransactionsDRow NULLS LAST, TreasuryTempDocItemID) AS n FROM TreasuryTempDocItems WHERE TreasuryTempDocID = @p0) o "
                + "WHERE i.TreasuryTempDocItemID = o.id", docId);
            // Voucher rows whose key is no longer an item of the document are dropped.
            Exec(connection, transaction, "DELETE FROM FinTransactionRow WHERE FinTransactionsHID = @p0 AND FinTransactionsDID NOT IN "
                + "(SELECT TreasuryTempDocItemID FROM TreasuryTempDocItems WHERE TreasuryTempDocID = @p0)", docId);
            // Each item key is the row key, and the ON CONFLICT clause needs a unique index on
            // FinTransactionsDID. A description falls back to the document's, then to ''. The
            // WHERE on the update leaves a row that belongs to another voucher untouched. The
            // English description is never written here.
            Exec(connection, transaction, "INSERT INTO FinTransactionRow (FinTransactionsDID, FinTransactionsHID, FinAccID, FinTransactionsDRow, FinTransactionsDDesc, "
                + "FinTransactionsDDebitPrice, FinTransactionsDCreditPrice, FinTransactionsDDocNo, FinTransactionsDDate, FinAccCenterID, FinTransactionsDQty, "
                + "FinTransactionsDCurrencyPrice) "
                + "SELECT i.TreasuryTempDocItemID, i.TreasuryTempDocID, i.FinAccId, i.FinTransactionsDRow, COALESCE(i.TreasuryTempDocItemDesc, d.TreasuryTempDocDesc, ''), "
                + "i.TreasuryTempDocItemDebitPrice, i.TreasuryTempDocItemCreditPrice, i.TreasuryTempDocItemAtfNo, i.TreasuryTempDocItemAtfDate, i.FinAccCenterID, "
                + "i.FinTransactionsDQty, i.FinTransactionsDCurrencyPrice "
                + "FROM TreasuryTempDocItems i JOIN TreasuryTempDocs d ON d.TreasuryTempDocID = i.TreasuryTempDocID WHERE i.TreasuryTempDocID = @p0 "
                + "ON CONFLICT (FinTransactionsDID) DO UPDATE SET FinAccID = EXCLUDED.FinAccID, FinTransactionsDRow = EXCLUDED.FinTransactionsDRow, "
                + "FinTransactionsDDesc = EXCLUDED.FinTransactionsDDesc, FinTransactionsDDebitPrice = EXCLUDED.FinTransactionsDDebitPrice, "
                + "FinTransactionsDCreditPrice = EXCLUDED.FinTransactionsDCreditPrice, FinTransactionsDDocNo = EXCLUDED.FinTransactionsDDocNo, "
                + "FinTransactionsDDate = EXCLUDED.FinTransactionsDDate, FinAccCenterID = EXCLUDED.FinAccCenterID, FinTransactionsDQty = EXCLUDED.FinTransactionsDQty, "
                + "FinTransactionsDCurrencyPrice = EXCLUDED.FinTransactionsDCurrencyPrice WHERE FinTransactionRow.FinTransactionsHID = EXCLUDED.FinTransactionsHID", docId);
        }

        #endregion

        #region Values

        private static long Number(object value)
        {
            // A missing row or a NULL value both give -1, the "none" of the lookups above.
            return value == null || value == DBNull.Value ? -1 : Convert.ToInt64(value);
        }

        internal static long LongOr(object value, long otherwise)
        {
            // A blank or missing value gives the default. Others go through an invariant double,
            // so "12.0" gives 12.
            return value == null || value == DBNull.Value || Convert.ToString(value).Trim() == "" ? otherwise
                : Convert.ToInt64(Convert.ToDouble(value, CultureInfo.InvariantCulture));
        }

        private static string Text(DataRow row, string column)
        {
            // A missing column and DBNull both give "", so optional XML columns read as empty.
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToString(row[column]).Trim() : "";
        }

        private static object NullIfEmpty(string text)
        {
            // Empty text is stored as NULL rather than as an empty string.
            return text == "" ? (object)DBNull.Value : text;
        }

        private static double ToDouble(object value)
        {
            // Parsing uses the invariant culture with NumberStyles.Float, so "1.5e3" gives 1500.
            // Empty gives 0, and other text that is not a number throws.
            string text = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
            return text == "" ? 0 : double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        // A date as written in the XML (the clock time written, whatever offset follows it).
        private static DateTime? ToDate(object value)
        {
            // Typed values from a file with a schema pass through unchanged.
            if (value is DateTime)
                return (DateTime)value;
            string text = Convert.ToString(value).Trim();
            // DateTimeOffset.DateTime keeps the clock time written and drops the offset; a value
            // ending 10:00:00+03:30 gives 10:00. Empty text gives null.
            return text == "" ? (DateTime?)null : DateTimeOffset.Parse(text, CultureInfo.InvariantCulture).DateTime;
        }

        #endregion
    }
}
