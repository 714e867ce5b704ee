using System;
using System.Data;
using System.Linq;
using System.Xml;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.Tiers.Interfaces;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Fiscal periods (FinPeriodInfo) and the closing voucher of a period.
    public class FinPeriodInfoBFL : BusinessFacadeLayerBase
    {
        public FinPeriodInfoBFL() : base(typeof(FinPeriodInfoTable))
        {
        }

        public new DataTable GetByCriteria(Criteria criteria)
        {
            return base.GetByCriteria(criteria).ADODataTable;
        }

        public DataRow GetPeriodInfo(long finPeriodID)
        {
            DataTable found = GetByCriteria(Criteria.EqualCriteria(FinPeriodInfoTableBase.FinPeriodID.ColumnName, finPeriodID));
            return found.Rows.Count == 0 ? null : found.Rows[0];
        }

        /// <summary>
        /// The rows of the voucher that closes the permanent accounts of a period: one row per account at or below the
        /// chosen ones (codesXml: &lt;Data&gt;&lt;Item FinAccID="…"/&gt;…&lt;/Data&gt;) and cost center (and, for an account that
        /// keeps documents, document number and date) that has a balance in the period (on the chosen cost centers, a
        /// comma list, or on all), on the side that brings it to zero.
        /// </summary>
        public DataTable GetDataForClosePeriod(string codesXml, string centers, long finPeriodID, string rowsDesc)
        {
            return ClosingRows(codesXml, centers, finPeriodID, -1, null, rowsDesc, null);
        }

        /// <summary>The rows that close the temporary accounts into a closing account, which takes their net balance.</summary>
        public DataTable GetDataForClosePeriod(string codesXml, string centers, long finPeriodID, long closeFinAccID, string closeCompleteCode,
            string rowsDesc, string closeDesc)
        {
            return ClosingRows(codesXml, centers, finPeriodID, closeFinAccID, closeCompleteCode, rowsDesc, closeDesc);
        }

        private static DataTable ClosingRows(string codesXml, string centers, long finPeriodID, long closeFinAccID, string closeCompleteCode,
            string rowsDesc, string closeDesc)
        {
            DataTable balances = ExecuteDataTable("SELECT a.FinAccID, a.FinAccCompleteCode, r.FinAccCenterID, "
                + "CASE WHEN a.FinAccHaveDocument THEN r.FinTransactionsDDocNo END AS \"DocNo\", CASE WHEN a.FinAccHaveDocument THEN r.FinTransactionsDDate END AS \"DocDate\", "
                + "round(SUM(r.FinTransactionsDDebitPrice::numeric - r.FinTransactionsDCreditPrice::numeric), 2)::float8 AS \"Balance\" "
                + "FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID "
                + "JOIN FinAccCodes a ON a.FinAccID = r.FinAccID "
                + "WHERE h.FinPeriodID = @p0 AND a.FinAccID <> @p3 AND EXISTS (SELECT 1 FROM FinAccCodes s WHERE s.FinAccID = ANY(@p1) "
                + "AND (a.FinAccCompleteCode = s.FinAccCompleteCode OR a.FinAccCompleteCode LIKE s.FinAccCompleteCode || '-%')) "
                + "AND (cardinality(@p2) = 0 OR r.FinAccCenterID = ANY(@p2)) "
                + "GROUP BY a.FinAccID, a.FinAccCompleteCode, r.FinAccCenterID, \"DocNo\", \"DocDate\" "
                + "HAVING round(SUM(r.FinTransactionsDDebitPrice::numeric - r.FinTransactionsDCreditPrice::numeric), 2) <> 0 "
                + "ORDER BY a.FinAccCompleteCode, r.FinAccCenterID, \"DocNo\", \"DocDate\"",
                finPeriodID, AccountIDs(codesXml), CenterIDs(centers), closeFinAccID);

            // The rows of a new voucher (FinTransaction's treasury document rows), which FinTransaction saves as they are.
            DataTable rows = ((IBusinessFacadeLayerBase)new TreasuryTempDocItemsBFL()).CreateTable().ADODataTable;
            rows.Columns[TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName].AllowDBNull = true;
            double total = 0;
            foreach (DataRow balance in balances.Rows)
            {
                double amount = Convert.ToDouble(balance["Balance"]);
                total += amount;
                DataRow row = AddRow(rows, balance["FinAccID"], balance["FinAccCompleteCode"], rowsDesc, -amount);
                row["FinAccCenterID"] = balance["FinAccCenterID"];
                row[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName] = balance["DocNo"];
                row[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName] = balance["DocDate"];
            }
            if (closeCompleteCode != null && Math.Round(total, 2) != 0)
                AddRow(rows, closeFinAccID, closeCompleteCode, closeDesc, total);
            return rows;
        }

        // A row of amount on the debit side when positive, else on the credit side.
        private static DataRow AddRow(DataTable rows, object finAccID, object completeCode, string desc, double amount)
        {
            DataRow row = rows.NewRow();
            row[FinTransactionRowTableBase.FinTransactionsDRow.ColumnName] = rows.Rows.Count + 1;
            row[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = Convert.ToSingle(finAccID);
            row[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = completeCode;
            row[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName] = desc;
            row[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName] = (float)Math.Max(amount, 0);
            row[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName] = (float)Math.Max(-amount, 0);
            rows.Rows.Add(row);
            return row;
        }

        private static long[] AccountIDs(string codesXml)
        {
            if (string.IsNullOrEmpty(codesXml))
                return new long[0];
            XmlDocument document = new XmlDocument();
            document.LoadXml(codesXml);
            return document.SelectNodes("//Item/@FinAccID").Cast<XmlNode>().Select(a => Convert.ToInt64(Convert.ToDouble(a.Value))).ToArray();
        }

        private static long[] CenterIDs(string centers)
        {
            return (centers ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => Convert.ToInt64(Convert.ToDouble(c.Trim()))).ToArray();
        }
    }
}
