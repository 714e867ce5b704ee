using System;
using System.Data;
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Ledger voucher rows (FinTransactionRow, read through v_FinTransactionRow).
    public class FinTransactionRowBFL : BusinessFacadeLayerBase
    {
        public FinTransactionRowBFL() : base(typeof(FinTransactionRowTable))
        {
        }

        /// <summary>
        /// One row: the debit and credit (SumDebitPriceBeforeThisRow, SumCreditPriceBeforeThisRow) written on an account in a
        /// period before the row rowNo of voucher transNo (all of the period for a voucher not numbered yet, 0).
        /// </summary>
        public DataTable GetTransRowMoreInfo(long transNo, int rowNo, string finAccCompleteCode, long finPeriodId)
        {
            return ExecuteDataTable("SELECT SUM(r.FinTransactionsDDebitPrice::float8) AS \"SumDebitPriceBeforeThisRow\", "
                + "SUM(r.FinTransactionsDCreditPrice::float8) AS \"SumCreditPriceBeforeThisRow\" "
                + "FROM FinTransactionRow r JOIN FinTransactionsH h ON h.FinTransactionsHID = r.FinTransactionsHID "
                + "JOIN FinAccCodes a ON a.FinAccID = r.FinAccID "
                + "WHERE h.FinPeriodID = @p0 AND a.FinAccCompleteCode = @p1 "
                + "AND (@p2 <= 0 OR h.FinTransactionsNo < @p2 OR (h.FinTransactionsNo = @p2 AND r.FinTransactionsDRow < @p3))",
                finPeriodId, finAccCompleteCode ?? "", transNo, rowNo);
        }

        /// <summary>Moves every voucher row (and treasury document row) of an account to another account; 1 when done, 0 when it failed.</summary>
        public int ChangeTransDetailAccID(long oldFinAccId, long newFinAccId)
        {
            try
            {
                using (NpgsqlConnection connection = OpenConnection())
                using (NpgsqlTransaction transaction = connection.BeginTransaction())
                {
                    Command(connection, transaction, "UPDATE FinTransactionRow SET FinAccID = @p1 WHERE FinAccID = @p0", oldFinAccId, newFinAccId).ExecuteNonQuery();
                    Command(connection, transaction, "UPDATE TreasuryTempDocItems SET FinAccId = @p1 WHERE FinAccId = @p0", oldFinAccId, newFinAccId).ExecuteNonQuery();
                    transaction.Commit();
                }
                return 1;
            }
            catch (NpgsqlException)
            {
                return 0;
            }
        }
    }
}
