using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Treasury documents (TreasuryTempDocs; rows in TreasuryTempDocItems, a FacadeRelation child), the vouchers that
    // FinTransaction and frmReceive edit. A document is a draft until it is issued into the ledger
    // (FinTransactionsHBFL.InsertToTempDoc); its FinTempDocID then holds its voucher's key, which is the document's own key.
    // Read rows carry that key as FinTransactionsHID and the document number as a number. Saving fills the period from
    // the date and gives a document without a number (or 0) the next number of its period; a saved change of an issued
    // document rewrites its voucher, a deleted one takes its voucher with it.
    // A ledger voucher that came in without a document (an import, the external database, other systems) is read as an
    // issued document of its own, with its rows as the document's; the first save of it writes that document.
    public class TreasuryTempDocsBFL : BusinessFacadeLayerBase
    {
        // The documents, and the ledger vouchers without a document as documents issued under their own key.
        internal const string AllDocuments = "(SELECT d.TreasuryTempDocID, d.TreasuryTempDocNo, d.TreasuryTempDocDesc, d.TreasuryTempDocDate, d.FinPeriodId, "
            + "d.DocType, d.FinTempDocID FROM TreasuryTempDocs d UNION ALL SELECT h.FinTransactionsHID::bigint, h.FinTransactionsNo::bigint::text, "
            + "left(h.FinTransactionsHTitle, 200), h.FinTransactionsDate, h.FinPeriodID, h.FinTransactionType, h.FinTransactionsHID FROM FinTransactionsH h "
            + "WHERE NOT EXISTS (SELECT 1 FROM TreasuryTempDocs x WHERE x.TreasuryTempDocID = h.FinTransactionsHID))";

        // The rows of AllDocuments: those of the documents and those of the vouchers without a document.
        internal const string AllItems = "(SELECT i.TreasuryTempDocItemID, i.TreasuryTempDocID, i.FinAccId, i.TreasuryTempDocItemDesc, i.TreasuryTempDocItemType, "
            + "i.TreasuryPaymentId, i.TreasuryTempDocItemCreditPrice, i.TreasuryTempDocItemDebitPrice, i.TreasuryTempDocItemAtfNo, i.TreasuryTempDocItemAtfDate, "
            + "i.FinTransactionsDRow, i.FinAccCenterID, i.FinTransactionsDQty, i.FinTransactionsDCurrencyPrice FROM TreasuryTempDocItems i UNION ALL "
            + "SELECT r.FinTransactionsDID::bigint, r.FinTransactionsHID::bigint, r.FinAccID, left(r.FinTransactionsDDesc, 200), 0, NULL, r.FinTransactionsDCreditPrice, "
            + "r.FinTransactionsDDebitPrice, r.FinTransactionsDDocNo, r.FinTransactionsDDate, r.FinTransactionsDRow, r.FinAccCenterID, r.FinTransactionsDQty, "
            + "r.FinTransactionsDCurrencyPrice FROM FinTransactionRow r WHERE NOT EXISTS (SELECT 1 FROM TreasuryTempDocs x WHERE x.TreasuryTempDocID = r.FinTransactionsHID))";

        // The documents with their number as a number; criteria may name it TreasuryTempDocs.
        private const string DocumentsQuery = "(SELECT d.TreasuryTempDocID, CASE WHEN d.TreasuryTempDocNo ~ '^ *[0-9]+ *$' THEN trim(d.TreasuryTempDocNo)::bigint END "
            + "AS TreasuryTempDocNo, d.TreasuryTempDocDesc, d.TreasuryTempDocDate, d.FinPeriodId, d.DocType, d.FinTempDocID, "
            + "d.TreasuryTempDocID::real AS \"FinTransactionsHID\" FROM " + AllDocuments + " d)";
        private const string Documents = DocumentsQuery + " TreasuryTempDocs";

        public TreasuryTempDocsBFL() : base(typeof(TreasuryTempDocsTable))
        {
        }

        public override DataTableBase GetByCriteria(Criteria criteria, OrderBy orderBy)
        {
            DataTableBase table = CreateTable();
            using (NpgsqlConnection connection = OpenConnection())
                Fill(table.ADODataTable, Command(connection, null, "SELECT * FROM " + Documents + (criteria == null ? "" : " WHERE " + criteria.SQL)
                    + " ORDER BY " + (orderBy == null || orderBy.Count == 0 ? "TreasuryTempDocDate, TreasuryTempDocNo, TreasuryTempDocID" : orderBy.SQL)));
            // A document added on the screen gets its date there and its period when it is saved.
            table.Columns[TreasuryTempDocsTableBase.FinPeriodId.ColumnName].AllowDBNull = true;
            table.Columns[TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName].AllowDBNull = true;
            return table;
        }

        public override int GetRecordCount(Criteria criteria)
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM " + Documents + (criteria == null ? "" : " WHERE " + criteria.SQL)));
        }

        public override void SaveChanges(NpgsqlConnection connection, NpgsqlTransaction transaction, DataTable table)
        {
            FinTransactionsHBFL.LockLedger(connection, transaction);
            string key = TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName, issuedKey = TreasuryTempDocsTableBase.FinTempDocID.ColumnName;
            List<long> removed = new List<long>();
            List<long> issued = new List<long>();
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    // A voucher has the key of its document (none has a draft's key).
                    removed.Add(Convert.ToInt64(row[key, DataRowVersion.Original]));
                    continue;
                }
                bool itemsChanged = PrepareItems(row);
                if (itemsChanged && row.RowState == DataRowState.Unchanged)
                    row.SetModified();
                if (row.RowState == DataRowState.Added)
                {
                    PrepareNew(connection, transaction, row);
                    continue;
                }
                if (row.RowState == DataRowState.Modified)
                    WriteVoucherDocument(connection, transaction, Convert.ToInt64(row[key]));
                object voucher = IssuedAs(connection, transaction, row[key]);
                if (!Equals(row[issuedKey], voucher))
                    row[issuedKey] = voucher;
                if (voucher != DBNull.Value && (row.RowState == DataRowState.Modified || itemsChanged))
                    issued.Add(Convert.ToInt64(row[key]));
            }
            foreach (long id in removed)
                FinTransactionsHBFL.RemoveVoucher(connection, transaction, id);
            base.SaveChanges(connection, transaction, table);
            foreach (long id in issued)
                FinTransactionsHBFL.RefreshDocumentVoucher(connection, transaction, id);
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                if (table.Columns.Contains("FinTransactionsHID"))
                    row["FinTransactionsHID"] = row[key];
                if (issued.Contains(Convert.ToInt64(row[key])))
                    row[TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName] = FinTransactionsHBFL.Scalar(connection, transaction,
                        "SELECT TreasuryTempDocNo FROM TreasuryTempDocs WHERE TreasuryTempDocID = @p0", row[key]);
            }
        }

        // Writes the document of a ledger voucher that has none, with the voucher's rows under their own keys.
        private static void WriteVoucherDocument(NpgsqlConnection connection, NpgsqlTransaction transaction, long id)
        {
            if (FinTransactionsHBFL.Exec(connection, transaction, "INSERT INTO TreasuryTempDocs (TreasuryTempDocID, TreasuryTempDocNo, TreasuryTempDocDesc, "
                + "TreasuryTempDocDate, FinPeriodId, DocType, FinTempDocID) SELECT * FROM " + AllDocuments + " d WHERE d.TreasuryTempDocID = @p0 "
                + "AND NOT EXISTS (SELECT 1 FROM TreasuryTempDocs x WHERE x.TreasuryTempDocID = @p0)", id) > 0)
                FinTransactionsHBFL.Exec(connection, transaction, "INSERT INTO TreasuryTempDocItems (TreasuryTempDocItemID, TreasuryTempDocID, FinAccId, "
                    + "TreasuryTempDocItemDesc, TreasuryTempDocItemType, TreasuryPaymentId, TreasuryTempDocItemCreditPrice, TreasuryTempDocItemDebitPrice, "
                    + "TreasuryTempDocItemAtfNo, TreasuryTempDocItemAtfDate, FinTransactionsDRow, FinAccCenterID, FinTransactionsDQty, FinTransactionsDCurrencyPrice) "
                    + "SELECT r.FinTransactionsDID, r.FinTransactionsHID, r.FinAccID, left(r.FinTransactionsDDesc, 200), 0, NULL, r.FinTransactionsDCreditPrice, "
                    + "r.FinTransactionsDDebitPrice, r.FinTransactionsDDocNo, r.FinTransactionsDDate, r.FinTransactionsDRow, r.FinAccCenterID, r.FinTransactionsDQty, "
                    + "r.FinTransactionsDCurrencyPrice FROM FinTransactionRow r WHERE r.FinTransactionsHID = @p0", id);
        }

        // The voucher key of a document in the database (DBNull while it is a draft).
        private static object IssuedAs(NpgsqlConnection connection, NpgsqlTransaction transaction, object docId)
        {
            return FinTransactionsHBFL.Scalar(connection, transaction, "SELECT FinTempDocID FROM TreasuryTempDocs WHERE TreasuryTempDocID = @p0", docId) ?? DBNull.Value;
        }

        // A new document takes the period of its date and, without a number, the next number of its period.
        private static void PrepareNew(NpgsqlConnection connection, NpgsqlTransaction transaction, DataRow row)
        {
            string periodColumn = TreasuryTempDocsTableBase.FinPeriodId.ColumnName, numberColumn = TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName;
            if (row[periodColumn] == DBNull.Value)
                row[periodColumn] = FinTransactionsHBFL.PeriodOfDate(connection, transaction, Convert.ToDateTime(row[TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName]));
            long number;
            if (!long.TryParse(Convert.ToString(row[numberColumn]).Trim(), out number) || number <= 0)
                row[numberColumn] = Convert.ToString(Math.Max(Convert.ToInt64(FinTransactionsHBFL.Scalar(connection, transaction, "SELECT COALESCE(MAX(CASE WHEN TreasuryTempDocNo ~ '^ *[0-9]+ *$' "
                    + "THEN trim(TreasuryTempDocNo)::bigint END), 0) + 1 FROM TreasuryTempDocs WHERE FinPeriodId = @p0", Convert.ToDouble(row[periodColumn]))),
                    NextInTable(row, periodColumn, numberColumn)));
            row[TreasuryTempDocsTableBase.FinTempDocID.ColumnName] = DBNull.Value;
        }

        // The number after those of the other new documents of the same period in the table (1 without any).
        private static long NextInTable(DataRow row, string periodColumn, string numberColumn)
        {
            long next = 1, number;
            foreach (DataRow other in row.Table.Rows)
                if (other != row && other.RowState == DataRowState.Added && Convert.ToString(other[periodColumn]) == Convert.ToString(row[periodColumn])
                    && long.TryParse(Convert.ToString(other[numberColumn]).Trim(), out number) && number >= next)
                    next = number + 1;
            return next;
        }

        // Gives the changed rows of a document their defaults (kind 0 for a row entered by hand, no amount as 0); whether any changed.
        private bool PrepareItems(DataRow document)
        {
            bool changed = false;
            foreach (FacadeRelation relation in Relations)
            {
                DataTable items = RelatedTable(document, relation);
                if (items == null)
                    continue;
                object key = document[document.Table.PrimaryKey.Length > 0 ? document.Table.PrimaryKey[0] : document.Table.Columns[TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName]];
                foreach (DataRow item in items.Rows)
                {
                    if (item.RowState == DataRowState.Unchanged || !Equals(Convert.ToString(item[relation.ForeignKeyColumn,
                        item.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current]), Convert.ToString(key)))
                        continue;
                    changed = true;
                    if (item.RowState == DataRowState.Deleted)
                        continue;
                    Default(item, TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName, 0);
                    Default(item, TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName, 0f);
                    Default(item, TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName, 0f);
                    if (items.Columns.Contains("FinTransactionsDRow") && item["FinTransactionsDRow"] == DBNull.Value)
                        item["FinTransactionsDRow"] = items.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted && r["FinTransactionsDRow"] != DBNull.Value
                            && Convert.ToString(r[relation.ForeignKeyColumn]) == Convert.ToString(key)).Select(r => Convert.ToSingle(r["FinTransactionsDRow"]))
                            .DefaultIfEmpty(0f).Max() + 1;
                }
            }
            return changed;
        }

        private static void Default(DataRow row, string column, object value)
        {
            if (row.Table.Columns.Contains(column) && row[column] == DBNull.Value)
                row[column] = value;
        }

        /// <summary>Deletes a document with its rows, and its voucher when it is issued.</summary>
        public override void Delete(Identity id)
        {
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                FinTransactionsHBFL.LockLedger(connection, transaction);
                long docId = Convert.ToInt64(id.Columns[0].Value);
                FinTransactionsHBFL.RemoveVoucher(connection, transaction, docId);
                FinTransactionsHBFL.Exec(connection, transaction, "DELETE FROM TreasuryTempDocItems WHERE TreasuryTempDocID = @p0", docId);
                FinTransactionsHBFL.Exec(connection, transaction, "DELETE FROM TreasuryTempDocs WHERE TreasuryTempDocID = @p0", docId);
                transaction.Commit();
            }
        }

        #region Search (FrmSearchTransaction)

        // The documents with their rows, accounts (v_FinAccCodes), totals (SumDebitPrice, SumCreditPrice), type name, period
        // and issued voucher (FinTransactionsH: its English title and status), under the names FrmSearchTransaction's condition uses.
        private const string SearchSource = " FROM (SELECT d.*, (SELECT SUM(x.TreasuryTempDocItemDebitPrice::float8) FROM " + AllItems + " x "
            + "WHERE x.TreasuryTempDocID = d.TreasuryTempDocID) AS SumDebitPrice, (SELECT SUM(x.TreasuryTempDocItemCreditPrice::float8) FROM " + AllItems + " x "
            + "WHERE x.TreasuryTempDocID = d.TreasuryTempDocID) AS SumCreditPrice FROM " + DocumentsQuery + " d) TreasuryTempDocs "
            + "LEFT JOIN " + AllItems + " TreasuryTempDocItems ON TreasuryTempDocItems.TreasuryTempDocID = TreasuryTempDocs.TreasuryTempDocID "
            + "LEFT JOIN v_FinAccCodes ON v_FinAccCodes.FinAccID = TreasuryTempDocItems.FinAccId "
            + "LEFT JOIN GeneralTable ON GeneralTable.GeneralType = 702 AND GeneralTable.GeneralCode = TreasuryTempDocs.DocType "
            + "LEFT JOIN FinPeriodInfo ON FinPeriodInfo.FinPeriodID = TreasuryTempDocs.FinPeriodId "
            + "LEFT JOIN FinTransactionsH ON FinTransactionsH.FinTransactionsHID = TreasuryTempDocs.FinTempDocID ";

        private const string HeaderColumns = "TreasuryTempDocs.FinPeriodId AS \"FinPeriodID\", TreasuryTempDocs.TreasuryTempDocID AS \"TreasuryTempDocID\", "
            + "TreasuryTempDocs.TreasuryTempDocNo AS \"TreasuryTempDocNo\", TreasuryTempDocs.TreasuryTempDocDate AS \"TreasuryTempDocDate\", "
            + "GeneralTable.GeneralName AS \"GeneralName\", TreasuryTempDocs.TreasuryTempDocDesc AS \"TreasuryTempDocDesc\", "
            + "FinPeriodInfo.FinPeriodDesc AS \"FinPeriodDesc\", TreasuryTempDocs.SumDebitPrice AS \"SumDebitPrice\", TreasuryTempDocs.SumCreditPrice AS \"SumCreditPrice\"";

        /// <summary>One row per document that meets a condition (SQL text over the document, row, account and total columns), as
        /// FrmSearchTransaction lists them without their rows; on a fault one row (-1, message).</summary>
        public DataTable GetHeaderDetailForSearch(string whereClause)
        {
            return Search("SELECT DISTINCT " + HeaderColumns + SearchSource + Where(whereClause) + " ORDER BY \"TreasuryTempDocNo\", \"TreasuryTempDocID\"");
        }

        /// <summary>One row per document row that meets a condition, as FrmSearchTransaction lists them with their rows; on a fault one row (-1, message).</summary>
        public DataTable GetHeaderForSearch(string whereClause)
        {
            return Search("SELECT TreasuryTempDocs.TreasuryTempDocID AS \"TreasuryTempDocID\", TreasuryTempDocs.FinPeriodId AS \"FinPeriodID\", "
                + "TreasuryTempDocItems.TreasuryTempDocItemID AS \"TreasuryTempDocItemID\", TreasuryTempDocs.TreasuryTempDocNo AS \"TreasuryTempDocNo\", "
                + "TreasuryTempDocs.TreasuryTempDocDate AS \"TreasuryTempDocDate\", v_FinAccCodes.FinAccCompleteCode AS \"FinAccCompleteCode\", "
                + "TreasuryTempDocItems.TreasuryTempDocItemDebitPrice::float8 AS \"TreasuryTempDocItemDebitPrice\", "
                + "TreasuryTempDocItems.TreasuryTempDocItemCreditPrice::float8 AS \"TreasuryTempDocItemCreditPrice\", "
                + "TreasuryTempDocItems.TreasuryTempDocItemDesc AS \"TreasuryTempDocItemDesc\", GeneralTable.GeneralName AS \"GeneralName\", "
                + "TreasuryTempDocs.TreasuryTempDocDesc AS \"TreasuryTempDocDesc\", FinPeriodInfo.FinPeriodDesc AS \"FinPeriodDesc\""
                + SearchSource + Where(whereClause) + " AND TreasuryTempDocItems.TreasuryTempDocItemID IS NOT NULL "
                + "ORDER BY \"TreasuryTempDocNo\", \"TreasuryTempDocID\", TreasuryTempDocItems.FinTransactionsDRow, \"TreasuryTempDocItemID\"");
        }

        private static string Where(string whereClause)
        {
            return string.IsNullOrWhiteSpace(whereClause) ? "WHERE TRUE" : "WHERE (" + whereClause + ")";
        }

        private static DataTable Search(string sql)
        {
            try
            {
                return ExecuteDataTable(sql);
            }
            catch (NpgsqlException e)
            {
                DataTable fault = new DataTable();
                fault.Columns.Add("ErrorCode", typeof(int));
                fault.Columns.Add("ErrorDesc", typeof(string));
                fault.Rows.Add(-1, "شرط جستجو نادرست است: " + e.Message);
                return fault;
            }
        }

        #endregion
    }
}
