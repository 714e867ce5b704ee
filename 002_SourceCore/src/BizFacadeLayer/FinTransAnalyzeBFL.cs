using System;
using System.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Analysis of voucher rows by document (FinTransactionRow's document number and date, per account). A document is
    // open until it is passed (settled): passing writes the solar date of the day into FinTransactionsDDocAnalyze of its rows.
    public class FinTransAnalyzeBFL : QueryBFL
    {
        // The rows of a document of an account in a period: @p0 account, @p1 document number, @p2 document date (NULL for none), @p3 period.
        private const string DocRows = "r.FinAccID = @p0 AND r.FinTransactionsDDocNo = @p1 AND r.FinTransactionsDDate IS NOT DISTINCT FROM @p2::timestamp "
            + "AND r.FinTransactionsHID IN (SELECT FinTransactionsHID FROM FinTransactionsH WHERE FinPeriodID = @p3)";

        /// <summary>The open documents of a period: account (FinAccID, FinAccCompleteCode, FinAccCompleteDesc), document number and date, debit, credit and remainder.</summary>
        public DataTable GetAllOpenDocs(long finPeriodId)
        {
            return ExecuteDataTable("SELECT r.FinAccID AS \"FinAccID\", a.FinAccCompleteCode AS \"FinAccCompleteCode\", a.FinAccCompleteDesc AS \"FinAccCompleteDesc\", "
                + "r.FinTransactionsDDocNo AS \"FinTransactionsDDocNo\", r.FinTransactionsDDate AS \"FinTransactionsDDate\", "
                + "SUM(r.FinTransactionsDDebitPrice::float8) AS \"SumDebitPrice\", SUM(r.FinTransactionsDCreditPrice::float8) AS \"SumCreditPrice\", "
                + "SUM(r.FinTransactionsDDebitPrice::float8 - r.FinTransactionsDCreditPrice::float8) AS \"Remainder\" "
                + "FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID JOIN FinAccCodes a ON a.FinAccID = r.FinAccID "
                + "WHERE h.FinPeriodID = @p0 AND COALESCE(trim(r.FinTransactionsDDocNo), '') <> '' AND COALESCE(r.FinTransactionsDDocAnalyze, '') = '' "
                + "GROUP BY r.FinAccID, a.FinAccCompleteCode, a.FinAccCompleteDesc, r.FinTransactionsDDocNo, r.FinTransactionsDDate "
                + "ORDER BY a.FinAccCompleteCode, r.FinTransactionsDDate, r.FinTransactionsDDocNo", finPeriodId);
        }

        /// <summary>The voucher rows of a document of an account, with their vouchers (FinTransactionsHID, FinTransactionsNo, FinTransactionsDate).</summary>
        public DataTable GetTransInfoDetail(long finAccId, string docNo, object docDate, long finPeriodId)
        {
            return ExecuteDataTable("SELECT " + Columns("r.FinTransactionsDRow", "r.FinTransactionsDID", "r.FinTransactionsHID", "h.FinTransactionsNo",
                "h.FinTransactionsDate", "r.FinTransactionsDDesc", "r.FinTransactionsDDebitPrice", "r.FinTransactionsDCreditPrice", "r.FinTransactionsDDocNo",
                "r.FinTransactionsDDate", "r.FinTransactionsDDocAnalyze") + " FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID WHERE " + DocRows
                + " ORDER BY h.FinTransactionsNo, r.FinTransactionsDRow", finAccId, docNo ?? "", DateOrNull(docDate), finPeriodId);
        }

        /// <summary>Marks a document of an account as passed (settled): it leaves the open documents.</summary>
        public void PassThisDoc(long finAccId, string docNo, object docDate, long finPeriodId)
        {
            ExecuteNonQuery("UPDATE FinTransactionRow r SET FinTransactionsDDocAnalyze = to_solar(now()::timestamp) WHERE " + DocRows,
                finAccId, docNo ?? "", DateOrNull(docDate), finPeriodId);
        }

        // Columns under their own names, in the case the callers read them.
        internal static string Columns(params string[] columns)
        {
            return string.Join(", ", Array.ConvertAll(columns, c => c + " AS \"" + c.Substring(c.IndexOf('.') + 1) + "\""));
        }

        private static object DateOrNull(object date)
        {
            return date == null || date == DBNull.Value ? (object)DBNull.Value : Convert.ToDateTime(date);
        }
    }
}
