using System;
using System.Data;
using System.Linq;
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The ledger accounts of each treasury operation (TreasuryConfig, read through V_TreasuryConfig). The settings screen
    // types the accounts' complete codes into its rows; saving gives the rows the ids of those accounts.
    public class TreasuryConfigBFL : BusinessFacadeLayerBase
    {
        public TreasuryConfigBFL() : base(typeof(TreasuryConfigTable))
        {
        }

        public override void SaveChanges(NpgsqlConnection connection, NpgsqlTransaction transaction, DataTable table)
        {
            FinAccCodesBFL accounts = new FinAccCodesBFL();
            foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState == DataRowState.Added || r.RowState == DataRowState.Modified))
            {
                AccountOfCode(accounts, row, "FinAccCompleteCodeDebit", "TreasuryDebitFinAccId");
                AccountOfCode(accounts, row, "FinAccCompleteCodeCredit", "TreasuryCreditFinAccId");
            }
            base.SaveChanges(connection, transaction, table);
        }

        // A complete code typed (or changed) in a row names the account whose id the row keeps.
        private static void AccountOfCode(FinAccCodesBFL accounts, DataRow row, string codeColumn, string idColumn)
        {
            if (!row.Table.Columns.Contains(codeColumn))
                return;
            string code = Convert.ToString(row[codeColumn]).Trim();
            bool typed = row.RowState == DataRowState.Added ? code.Length > 0
                : code != Convert.ToString(row[codeColumn, DataRowVersion.Original]).Trim();
            if (!typed)
                return;
            DataRow account = code.Length == 0 ? null : accounts.GetFinAccInfoByCompleteCode(code);
            if (code.Length > 0 && account == null)
                throw new InvalidOperationException("سرفصل " + code + " در سیستم تعریف نشده است.");
            row[idColumn] = account == null ? (object)DBNull.Value : account["FinAccID"];
        }
    }
}
