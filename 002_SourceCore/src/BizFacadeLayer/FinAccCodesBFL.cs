using System;
using System.Data;
using System.Linq;
using Dalvonor.Treasury.Data;
using MGS.Data;
using MGS.Infra.Tiers;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The chart of accounts (FinAccCodes, read through v_FinAccCodes). The database keeps each account's complete code
    // (1-01-001), complete description and FinAccLevel (digits of the complete code). An independent (detail) code is
    // linked to an account as a child account whose own code is the independent code (FinInDepCode).
    public class FinAccCodesBFL : BusinessFacadeLayerBase
    {
        // The accounts at or below the account whose complete code is @p0.
        private const string UnderCode = "(FinAccCompleteCode = @p0 OR FinAccCompleteCode LIKE @p0 || '-%')";
        private const string IsLeaf = "NOT EXISTS (SELECT 1 FROM FinAccCodes c WHERE c.FinAccParentID = v_FinAccCodes.FinAccID)";
        // The link accounts of the independent codes whose ids are @p0.
        private const string LinksOf = "SELECT FinAccID FROM FinAccCodes WHERE FinAccParentID IS NOT NULL AND FinAccCode IN "
            + "(SELECT FinInDepCode FROM FinAccIndependentCodes WHERE FinAccIndependentID = ANY(@p0))";

        public FinAccCodesBFL() : base(typeof(FinAccCodesTable))
        {
        }

        private DataTable Select(string where, string orderBy, params object[] args)
        {
            DataTableBase table = CreateTable();
            using (NpgsqlConnection connection = OpenConnection())
                Fill(table.ADODataTable, Command(connection, null, "SELECT * FROM v_FinAccCodes WHERE " + where + " ORDER BY " + orderBy, args));
            return table.ADODataTable;
        }

        private static object Id(object id)
        {
            return id == null || id == DBNull.Value ? (object)DBNull.Value : Convert.ToInt64(Convert.ToDouble(id));
        }

        /// <summary>The account of a complete code, written with dashes (1-01-001, -1-01-001-, as a mask shows it) or without (101001).</summary>
        public DataRow GetFinAccInfoByCompleteCode(string completeCode)
        {
            string[] parts = (completeCode ?? "").Replace(" ", "").Replace("_", "").Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return null;
            DataTable found = Select("FinAccCompleteCode = @p0", "FinAccCompleteCode", string.Join("-", parts));
            if (found.Rows.Count == 0 && parts.Length == 1)
                found = Select("replace(FinAccCompleteCode, '-', '') = @p0", "FinAccCompleteCode", parts[0]);
            return found.Rows.Count == 0 ? null : found.Rows[0];
        }

        /// <summary>One row: the debit and credit turnover of an account and the accounts below it in a period, the number of voucher rows and of sub-accounts.</summary>
        public DataTable GetFinAccCodeInfo(long finAccID, string completeCode, long finPeriodID)
        {
            return ExecuteDataTable("SELECT SUM(r.FinTransactionsDDebitPrice::float8) AS \"SumDebitPrice\", "
                + "SUM(r.FinTransactionsDCreditPrice::float8) AS \"SumCreditPrice\", COUNT(r.FinTransactionsDID) AS \"FinTransCount\", "
                + "(SELECT COUNT(*) FROM FinAccCodes WHERE FinAccParentID = @p0) AS \"SubFinAccCodesCount\" "
                + "FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID "
                + "JOIN FinAccCodes a ON a.FinAccID = r.FinAccID "
                + "WHERE h.FinPeriodID = @p2 AND (a.FinAccID = @p0 OR a.FinAccCompleteCode LIKE @p1 || '-%')",
                finAccID, completeCode ?? "", finPeriodID);
        }

        public bool HaveChild(object finAccID)
        {
            return (bool)ExecuteScalar("SELECT EXISTS (SELECT 1 FROM FinAccCodes WHERE FinAccParentID = @p0)", Id(finAccID));
        }

        /// <summary>Whether an account is at the end of its branch: vouchers are written on such accounts.</summary>
        public bool IsLastLevel(long finAccID)
        {
            return !HaveChild(finAccID);
        }

        public DataTable GetFinAccCodesRoot()
        {
            return Select("FinAccParentID IS NULL", "FinAccCode");
        }

        /// <summary>The accounts right below an account; the first level for none.</summary>
        public DataTable GetFinAccCodesChild(object parentID)
        {
            object id = Id(parentID);
            return id == DBNull.Value ? GetFinAccCodesRoot() : Select("FinAccParentID = @p0", "FinAccCode", id);
        }

        /// <summary>
        /// The accounts at or below a complete code (all for none) that end at the length levelLen of
        /// FinAccCompleteCodeWithDash: those of that length and the shorter ones without sub-accounts.
        /// </summary>
        public DataTable GetFinAccCodesThisLevel(object completeCode, int levelLen)
        {
            string depth = "(length(FinAccCompleteCodeWithDash) = @p1 OR (length(FinAccCompleteCodeWithDash) < @p1 AND " + IsLeaf + "))";
            return completeCode == null || completeCode == DBNull.Value
                ? Select(depth.Replace("@p1", "@p0"), "FinAccCompleteCode", levelLen)
                : Select(UnderCode + " AND " + depth, "FinAccCompleteCode", completeCode.ToString(), levelLen);
        }

        /// <summary>The accounts without sub-accounts at or below a complete code.</summary>
        public DataTable GetFinAccCodesTerminalChilds(object completeCode)
        {
            return Select(UnderCode + " AND " + IsLeaf, "FinAccCompleteCode", Convert.ToString(completeCode));
        }

        /// <summary>The accounts that voucher rows of a cost center name.</summary>
        public DataTable GetFinAccCodeHaveCenter(long finAccCenterID)
        {
            return Select("FinAccID IN (SELECT FinAccID FROM FinTransactionRow WHERE FinAccCenterID = @p0)", "FinAccCompleteCode", finAccCenterID);
        }

        private static long[] IndependentIDs(DataRowCollection rows)
        {
            return rows.Cast<DataRow>().Where(r => r["FinAccID"] != DBNull.Value).Select(r => Convert.ToInt64(Convert.ToDouble(r["FinAccID"]))).ToArray();
        }

        /// <summary>The link accounts of independent codes (the rows' FinAccID column holds FinAccIndependentID).</summary>
        public DataTable GetFinAccDependIDForTheseIndepend(DataRowCollection independentRows)
        {
            return Select("FinAccID IN (" + LinksOf + ")", "FinAccCompleteCode", IndependentIDs(independentRows));
        }

        /// <summary>The accounts that independent codes are linked to (the parents of the link accounts).</summary>
        public DataTable GetBeforeLevelFinAccDependIDForTheseIndepend(DataRowCollection independentRows)
        {
            return Select("FinAccID IN (SELECT FinAccParentID FROM FinAccCodes WHERE FinAccID IN (" + LinksOf + "))", "FinAccCompleteCode",
                IndependentIDs(independentRows));
        }

        /// <summary>Whether a voucher or a treasury document names a link account of an independent code.</summary>
        public bool IsFinAccDependUsedInTranaction(long finAccIndependentID)
        {
            return (bool)ExecuteScalar("SELECT EXISTS (SELECT 1 FROM FinTransactionRow WHERE FinAccID IN (" + LinksOf + ")) "
                + "OR EXISTS (SELECT 1 FROM TreasuryTempDocItems WHERE FinAccId IN (" + LinksOf + "))", new[] { finAccIndependentID });
        }

        /// <summary>Removes every link of an independent code.</summary>
        public void DeleteAllFinAccDepend(object finAccIndependentID)
        {
            ExecuteNonQuery("DELETE FROM FinAccCodes WHERE FinAccID IN (" + LinksOf + ") "
                + "AND NOT EXISTS (SELECT 1 FROM FinAccCodes c WHERE c.FinAccParentID = FinAccCodes.FinAccID)", new[] { (long)Id(finAccIndependentID) });
        }

        public override void Delete(Identity id)
        {
            using (NpgsqlConnection connection = OpenConnection())
            {
                CheckDeletable(connection, null, id.Columns[0].Value);
                Command(connection, null, "DELETE FROM FinAccCodes WHERE FinAccID = @p0", Id(id.Columns[0].Value)).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Saves the rows (refusing to delete accounts in use, accounts below the last level and codes that repeat a sibling's)
        /// and reads back the complete codes the database gave them.
        /// </summary>
        public override void SaveChanges(NpgsqlConnection connection, NpgsqlTransaction transaction, DataTable table)
        {
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Deleted))
                CheckDeletable(connection, transaction, row["FinAccID", DataRowVersion.Original]);
            DataRow[] saved = table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified).ToArray();
            foreach (DataRow row in saved)
                CheckCode(connection, transaction, row);
            base.SaveChanges(connection, transaction, table);
            foreach (DataRow row in saved)
            {
                using (NpgsqlDataReader reader = Command(connection, transaction, "SELECT FinAccCompleteCode, FinAccCompleteCodeWithDash, "
                    + "FinAccCompleteDesc, FinAccLevel FROM v_FinAccCodes WHERE FinAccID = @p0", Id(row["FinAccID"])).ExecuteReader())
                {
                    if (reader.Read())
                        for (int i = 0; i < reader.FieldCount; i++)
                            if (table.Columns.Contains(reader.GetName(i)))
                                row[reader.GetName(i)] = reader.GetValue(i);
                }
            }
        }

        // An account has a code, at a level the ledger keeps (the one below its parent's, GeneralSystemInfo keys 101…;
        // the screens' masks give the code that level's digits), and the code differs from its siblings' codes.
        private static void CheckCode(NpgsqlConnection connection, NpgsqlTransaction transaction, DataRow row)
        {
            string code = Convert.ToString(row["FinAccCode"]).Trim();
            object level = Command(connection, transaction, "SELECT SystemInfoValue FROM GeneralSystemInfo WHERE SystemInfoKey = 101 + "
                + "COALESCE((SELECT array_length(string_to_array(FinAccCompleteCode, '-'), 1) FROM FinAccCodes WHERE FinAccID = @p0), 0)",
                Id(row["FinAccParentID"])).ExecuteScalar();
            if (level == null || code.Length == 0)
                throw new InvalidOperationException("طول کد سرفصل با کدینگ سیستم مطابقت ندارد.");
            object same = Command(connection, transaction, "SELECT 1 FROM FinAccCodes WHERE FinAccParentID IS NOT DISTINCT FROM @p0 "
                + "AND FinAccCode = @p1 AND FinAccID IS DISTINCT FROM @p2", Id(row["FinAccParentID"]), code, Id(row["FinAccID"])).ExecuteScalar();
            if (same != null)
                throw new InvalidOperationException("کد سرفصل تکراری است.");
        }

        // An account with sub-accounts, voucher rows or treasury document rows stays.
        private static void CheckDeletable(NpgsqlConnection connection, NpgsqlTransaction transaction, object finAccID)
        {
            object used = Command(connection, transaction, "SELECT CASE "
                + "WHEN EXISTS (SELECT 1 FROM FinAccCodes WHERE FinAccParentID = @p0) THEN 'سرفصل زیرمجموعه دارد و قابل حذف نیست.' "
                + "WHEN EXISTS (SELECT 1 FROM FinTransactionRow WHERE FinAccID = @p0) "
                + "OR EXISTS (SELECT 1 FROM TreasuryTempDocItems WHERE FinAccId = @p0) THEN 'با این سرفصل سند صادر شده و قابل حذف نیست.' END",
                Id(finAccID)).ExecuteScalar();
            if (used != null && used != DBNull.Value)
                throw new InvalidOperationException(used.ToString());
        }
    }
}
