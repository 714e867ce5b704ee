/*
 * Moves vouchers handed over by other systems into the ledger, and lets them be edited or deleted
 * until then. TransferFinTransactionsTemp checks every header and row first, resolving account and
 * center codes through caches that the later inserts read again, and writes only when no fault was
 * found; inside one transaction it then adds a draft ledger voucher per header, copies its rows
 * and stores the ledger key back in FinTransactionsHID. DeleteBatch and SaveChanges each run in
 * their own transaction and refuse a voucher whose FinTransactionsHID is set, so a registered
 * voucher stays as it was transferred.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.Tiers;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Vouchers that other systems hand over (FinTransactionsTempH + FinTransactionsTempRow, accounts and centers by
    // code). Registering them writes ledger vouchers; the temporary voucher then keeps the ledger key in FinTransactionsHID
    // and can no longer be changed or deleted here.
    public class FinTransactionsTempHBFL : BusinessFacadeLayerBase
    {
        public FinTransactionsTempHBFL() : base(typeof(FinTransactionsTempHTable))
        {
        }

        /// <summary>
        /// Writes temporary vouchers into the ledger of a period (their own period for 0) as draft vouchers numbered by date.
        /// All or none: when a voucher is registered already, outside the period, or names an account (a last-level one) or a
        /// center that this ledger lacks, nothing is written and the returned table lists the faults
        /// (FinTransactionsTempHID, FinTransactionsTempDRow, FinAccCode, FinAccCenterCode, ErrorDesc); empty when done.
        /// </summary>
        public DataTable TransferFinTransactionsTemp(ArrayList tempHIDs, long finPeriodId, ref string errorMessage)
        {
            DataTable errors = new DataTable("Errors");
            foreach (string column in new[] { "FinTransactionsTempHID", "FinTransactionsTempDRow", "FinAccCode", "FinAccCenterCode", "ErrorDesc" })
                errors.Columns.Add(column, typeof(string));
            // A null list counts as empty, and each value goes through double before long, so "12"
            // and 12.0 both give 12; ids that match no header are simply skipped by the queries
            // below.
            long[] ids = (tempHIDs ?? new ArrayList()).Cast<object>().Select(v => Convert.ToInt64(Convert.ToDouble(v))).ToArray();
            // Headers are read in date order, then by id, and the write loop below adds the ledger
            // vouchers in that same order.
            DataTable headers = ExecuteDataTable("SELECT * FROM FinTransactionsTempH WHERE FinTransactionsTempHID = ANY(@p0) "
                + "ORDER BY FinTransactionsTempHDate, FinTransactionsTempHID", ids);
            DataTable rows = ExecuteDataTable("SELECT * FROM FinTransactionsTempRow WHERE FinTransactionsTempHID = ANY(@p0) "
                + "ORDER BY FinTransactionsTempHID, FinTransactionsTempDRow", ids);
            // Every period is read once so that each header can be matched in memory, without a
            // query per header.
            DataTable periods = ExecuteDataTable("SELECT FinPeriodID::bigint, FinPeriodStartDate::date, FinPeriodEndDate::date FROM FinPeriodInfo");
            FinAccCodesBFL accounts = new FinAccCodesBFL();
            Dictionary<string, object> accountIds = new Dictionary<string, object>();
            Dictionary<string, object> centerIds = new Dictionary<string, object>();
            // The period chosen for each header that passed the date check; the write loop reads
            // it without a check, which holds because any header missing from it has a fault row
            // and stops the transfer.
            Dictionary<DataRow, long> periodOf = new Dictionary<DataRow, long>();

            foreach (DataRow header in headers.Rows)
            {
                string id = Convert.ToString(header[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName]);
                // This check reads without a lock; the same check is repeated under a row lock
                // inside the transaction.
                if (header[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName] != DBNull.Value)
                    errors.Rows.Add(id, "", "", "", "از روی این سند ، سند حسابداری صادر شده است");
                DateTime date = Convert.ToDateTime(header[FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName]).Date;
                // A positive finPeriodId overrides the header's own FinPeriodID for every header
                // in the call.
                long period = finPeriodId > 0 ? finPeriodId : FinTransactionsHBFL.LongOr(header[FinTransactionsTempHTableBase.FinPeriodID.ColumnName], 0);
                // With a known period the row is found by id; with period 0 it is the first period
                // whose start and end dates contain the voucher date.
                DataRow range = periods.Rows.Cast<DataRow>().FirstOrDefault(p => period > 0 ? Convert.ToInt64(p[0]) == period
                    : Convert.ToDateTime(p[1]) <= date && Convert.ToDateTime(p[2]) >= date);
                // A period found by id can still miss the date, for example a header dated after
                // the end of the chosen period, so the range is checked again here; the header
                // then gets no entry in periodOf.
                if (range == null || Convert.ToDateTime(range[1]) > date || Convert.ToDateTime(range[2]) < date)
                    errors.Rows.Add(id, "", "", "", "تاریخ سند در دوره مالی نیست");
                else
                    periodOf[header] = Convert.ToInt64(range[0]);
            }
            foreach (DataRow row in rows.Rows)
            {
                string code = Convert.ToString(row[FinTransactionsTempRowTableBase.FinAccCode.ColumnName]).Trim();
                string center = Convert.ToString(row[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName]).Trim();
                object accountId;
                // Each distinct trimmed code is resolved once; the cache holds either the account
                // id or the fault text, and a string value is how a fault is told apart below.
                if (!accountIds.TryGetValue(code, out accountId))
                {
                    // An empty code is never looked up and is reported as not found.
                    DataRow account = code == "" ? null : accounts.GetFinAccInfoByCompleteCode(code);
                    accountIds[code] = accountId = account == null ? "کد سرفصل در سیستم یافت نشد"
                        : !accounts.IsLastLevel(Convert.ToInt64(Convert.ToDouble(account[FinAccCodesTableBase.FinAccID.ColumnName]))) ? "کد سرفصل در آخرین سطح نیست"
                        : account[FinAccCodesTableBase.FinAccID.ColumnName];
                }
                object centerId = DBNull.Value;
                // An empty center means the row has no center; a center that is not found is
                // cached as DBNull, so it is queried only once as well.
                if (center != "" && !centerIds.TryGetValue(center, out centerId))
                    centerIds[center] = centerId = ExecuteScalar("SELECT FinAccCenterID FROM FinAccCenters WHERE FinAccCenterCode = @p0", center) ?? DBNull.Value;
                // Only one fault is written per row, and an account fault wins over a center
                // fault.
                string fault = accountId is string ? (string)accountId : center != "" && centerId == DBNull.Value ? "کد مرکز هزینه در سیستم یافت نشد" : null;
                if (fault != null)
                    errors.Rows.Add(Convert.ToString(row[FinTransactionsTempRowTableBase.FinTransactionsTempHID.ColumnName]),
                        Convert.ToString(row[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName]), code, center, fault);
            }
            // Any fault returns before a connection is opened, so nothing at all is written.
            if (errors.Rows.Count > 0)
            {
                errorMessage = "کدسرفصلها یا مراکز هزینه در سیستم یافت نشد";
                return errors;
            }

            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                FinTransactionsHBFL.LockLedger(connection, transaction);
                // FOR UPDATE locks the temporary headers, so a second transfer of the same
                // vouchers waits here and then sees the FinTransactionsHID written by the first;
                // COALESCE turns "none registered" into an empty array rather than NULL.
                long[] registered = (long[])Command(connection, transaction, "SELECT COALESCE(array_agg(t.FinTransactionsTempHID::bigint), '{}') FROM "
                    + "(SELECT FinTransactionsTempHID, FinTransactionsHID FROM FinTransactionsTempH WHERE FinTransactionsTempHID = ANY(@p0) FOR UPDATE) t "
                    + "WHERE t.FinTransactionsHID IS NOT NULL", ids).ExecuteScalar();
                // Returning before Commit disposes the open transaction, which rolls it back.
                if (registered.Length > 0)
                {
                    foreach (long registeredId in registered)
                        errors.Rows.Add(Convert.ToString(registeredId), "", "", "", "از روی این سند ، سند حسابداری صادر شده است");
                    errorMessage = "کدسرفصلها یا مراکز هزینه در سیستم یافت نشد";
                    return errors;
                }
                foreach (DataRow header in headers.Rows)
                {
                    object tempId = header[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName];
                    // Each ledger voucher is added as a draft in the period chosen above, using
                    // the header's date, titles and type.
                    long id = FinTransactionsHBFL.AddVoucher(connection, transaction, 0, periodOf[header], 0,
                        Convert.ToDateTime(header[FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName]),
                        header[FinTransactionsTempHTableBase.FinTransactionsTempHTitle.ColumnName], header[FinTransactionsTempHTableBase.FinTransactionsTempHEnglishTitle.ColumnName],
                        DBNull.Value, FinTransactionsHBFL.StatusDraft, (int)FinTransactionsHBFL.LongOr(header[FinTransactionsTempHTableBase.FinTransactionsTempHType.ColumnName], 0));
                    // The id is formatted with the invariant culture because it becomes a literal
                    // in the DataTable filter expression.
                    foreach (DataRow row in rows.Select(FinTransactionsTempRowTableBase.FinTransactionsTempHID.ColumnName + " = " + Convert.ToString(tempId, System.Globalization.CultureInfo.InvariantCulture)))
                    {
                        string center = Convert.ToString(row[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName]).Trim();
                        // The account and center ids come from the caches filled in the check
                        // loop, keyed by the same trimmed codes, and the row number is copied from
                        // the temporary row.
                        FinTransactionsHBFL.Exec(connection, transaction, "INSERT INTO FinTransactionRow (FinTransactionsHID, FinAccID, FinAccCenterID, FinTransactionsDRow, "
                            + "FinTransactionsDDesc, FinTransactionsDEnglishDesc, FinTransactionsDDebitPrice, FinTransactionsDCreditPrice, FinTransactionsDQty, "
                            + "FinTransactionsDDocNo, FinTransactionsDDate) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)",
                            id, accountIds[Convert.ToString(row[FinTransactionsTempRowTableBase.FinAccCode.ColumnName]).Trim()],
                            center == "" ? DBNull.Value : centerIds[center], row[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName],
                            row[FinTransactionsTempRowTableBase.FinTransactionsTempDDesc.ColumnName], row[FinTransactionsTempRowTableBase.FinTransactionsTempDEnglishDesc.ColumnName],
                            row[FinTransactionsTempRowTableBase.FinTransactionsTempDDebitPrice.ColumnName], row[FinTransactionsTempRowTableBase.FinTransactionsTempDCreditPrice.ColumnName],
                            row[FinTransactionsTempRowTableBase.FinTransactionsTempDQty.ColumnName], row[FinTransactionsTempRowTableBase.FinTransactionsTempDDocNo.ColumnName],
                            row[FinTransactionsTempRowTableBase.FinTransactionsTempDDate.ColumnName]);
                    }
                    // Writing the ledger key marks the temporary voucher as registered;
                    // DeleteBatch and SaveChanges refuse it from then on.
                    FinTransactionsHBFL.Exec(connection, transaction, "UPDATE FinTransactionsTempH SET FinTransactionsHID = @p1 WHERE FinTransactionsTempHID = @p0", tempId, id);
                }
                transaction.Commit();
            }
            // On success the fault table is returned empty, with its columns, and the message is
            // cleared.
            errorMessage = string.Empty;
            return errors;
        }

        /// <summary>
        /// Deletes temporary vouchers with their rows (the temporary documents grouped into them are free to be grouped
        /// again); false (and nothing deleted) when one is registered already or the database refuses.
        /// </summary>
        public bool DeleteBatch(ArrayList tempHIDs)
        {
            long[] ids = tempHIDs.Cast<object>().Select(v => Convert.ToInt64(Convert.ToDouble(v))).ToArray();
            try
            {
                using (NpgsqlConnection connection = OpenConnection())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    // Returning here disposes the uncommitted transaction, so when any id in the
                    // batch is registered, none of the batch is deleted.
                    if ((bool)Command(connection, transaction, "SELECT EXISTS (SELECT 1 FROM FinTransactionsTempH WHERE FinTransactionsTempHID = ANY(@p0) "
                        + "AND FinTransactionsHID IS NOT NULL)", ids).ExecuteScalar())
                        return false;
                    // The temporary documents are unlinked first and the rows are deleted before
                    // their headers, so no remaining row points at a deleted header.
                    Command(connection, transaction, "UPDATE FinTempDocs SET FinTransactionsTempHID = NULL WHERE FinTransactionsTempHID = ANY(@p0)", ids).ExecuteNonQuery();
                    Command(connection, transaction, "DELETE FROM FinTransactionsTempRow WHERE FinTransactionsTempHID = ANY(@p0)", ids).ExecuteNonQuery();
                    Command(connection, transaction, "DELETE FROM FinTransactionsTempH WHERE FinTransactionsTempHID = ANY(@p0)", ids).ExecuteNonQuery();
                    transaction.Commit();
                }
                return true;
            }
            catch (NpgsqlException)
            {
                return false;
            }
        }

        /// <summary>
        /// Saves a temporary voucher as edited: its header row and the rows of the table (a copy of its rows, so the row
        /// states don't count: rows with a known FinTransactionsTempDID are updated, the others added, the missing ones
        /// deleted). False when the voucher is registered already or the database refuses.
        /// </summary>
        public bool SaveChanges(DataRow header, DataTable rows)
        {
            object tempId = header[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName];
            string[] columns = { "FinAccCode", "FinAccCenterCode", "FinTransactionsTempDRow", "FinTransactionsTempDDesc", "FinTransactionsTempDEnglishDesc",
                "FinTransactionsTempDDebitPrice", "FinTransactionsTempDCreditPrice", "FinTransactionsTempDQty", "FinTransactionsTempDDocNo", "FinTransactionsTempDDate" };
            try
            {
                using (NpgsqlConnection connection = OpenConnection())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    // The header row stays locked until the end of the transaction; null means
                    // there is no such voucher and a non-null key means it is registered, and both
                    // give false.
                    object registered = Command(connection, transaction, "SELECT FinTransactionsHID FROM FinTransactionsTempH WHERE FinTransactionsTempHID = @p0 FOR UPDATE",
                        tempId).ExecuteScalar();
                    if (registered == null || registered != DBNull.Value)
                        return false;
                    Command(connection, transaction, "UPDATE FinTransactionsTempH SET FinTransactionsTempHDate = @p1, FinTransactionsTempHTitle = @p2, "
                        + "FinTransactionsTempHEnglishTitle = @p3, FinTransactionsTempHReferNo = @p4 WHERE FinTransactionsTempHID = @p0", tempId,
                        header[FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName], header[FinTransactionsTempHTableBase.FinTransactionsTempHTitle.ColumnName],
                        header[FinTransactionsTempHTableBase.FinTransactionsTempHEnglishTitle.ColumnName], header[FinTransactionsTempHTableBase.FinTransactionsTempHReferNo.ColumnName])
                        .ExecuteNonQuery();
                    List<long> kept = new List<long>();
                    foreach (DataRow row in rows.Rows)
                    {
                        // Deleted and detached rows are skipped, so their ids are missing from
                        // kept and the final delete removes them.
                        if (row.RowState == DataRowState.Deleted || row.RowState == DataRowState.Detached)
                            continue;
                        // values[0] is the header id and values[1..10] follow columns, with DBNull
                        // for a column the table lacks; that is why debit and credit sit at 6 and
                        // 7.
                        object[] values = new object[] { tempId }.Concat(columns.Select(c => rows.Columns.Contains(c) ? row[c] : DBNull.Value)).ToArray();
                        values[6] = values[6] == DBNull.Value ? 0 : values[6];
                        values[7] = values[7] == DBNull.Value ? 0 : values[7];
                        long rowId = FinTransactionsHBFL.LongOr(rows.Columns.Contains("FinTransactionsTempDID") ? row["FinTransactionsTempDID"] : null, 0);
                        // The update is limited to this header, so an id that belongs to another
                        // voucher updates nothing and the row is inserted as new, receiving a
                        // fresh id.
                        int updated = rowId <= 0 ? 0 : Command(connection, transaction, "UPDATE FinTransactionsTempRow SET "
                            + string.Join(", ", columns.Select((c, i) => c + " = @p" + (i + 1))) + " WHERE FinTransactionsTempHID = @p0 AND FinTransactionsTempDID = @p11",
                            values.Concat(new object[] { rowId }).ToArray()).ExecuteNonQuery();
                        // A row with no id, or with an id not found under this header, is inserted
                        // and its new id is read back through RETURNING.
                        if (updated == 0)
                            rowId = Convert.ToInt64(Command(connection, transaction, "INSERT INTO FinTransactionsTempRow (FinTransactionsTempHID, " + string.Join(", ", columns)
                                + ") VALUES (" + string.Join(", ", Enumerable.Range(0, columns.Length + 1).Select(i => "@p" + i)) + ") RETURNING FinTransactionsTempDID::bigint",
                                values).ExecuteScalar());
                        kept.Add(rowId);
                    }
                    // Every row of the voucher that was not kept is deleted; if the table had no
                    // rows, kept is empty and all of the voucher's rows go.
                    Command(connection, transaction, "DELETE FROM FinTransactionsTempRow WHERE FinTransactionsTempHID = @p0 AND NOT (FinTransactionsTempDID = ANY(@p1))",
                        tempId, kept.ToArray()).ExecuteNonQuery();
                    transaction.Commit();
                }
                return true;
            }
            catch (NpgsqlException)
            {
                return false;
            }
        }
    }
}
