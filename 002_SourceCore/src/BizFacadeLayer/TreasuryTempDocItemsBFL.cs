using System;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.Tiers.Interfaces;
using Npgsql;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Rows of treasury documents (TreasuryTempDocItems, and the rows of the ledger vouchers that have no document, see
    // TreasuryTempDocsBFL), read with the columns of V_TreasuryTempDocItems, the ledger details of the row (cost center,
    // quantity, currency amount, and the account's currency), their place in the document (FinTransactionsDRow, which the
    // document keeps) and the voucher key of their document (FinTransactionsHID).
    // An empty table for a new document (CreateTable, also through IBusinessFacadeLayerBase) has the same columns.
    public class TreasuryTempDocItemsBFL : BusinessFacadeLayerBase, IBusinessFacadeLayerBase
    {
        private const string Items = "(SELECT i.TreasuryTempDocItemID, i.TreasuryTempDocID, i.FinAccId, i.TreasuryTempDocItemDesc, i.TreasuryTempDocItemType, "
            + "i.TreasuryPaymentId, i.TreasuryTempDocItemCreditPrice, i.TreasuryTempDocItemDebitPrice, i.TreasuryTempDocItemAtfNo, i.TreasuryTempDocItemAtfDate, "
            + "i.FinAccCenterID, i.FinTransactionsDQty, i.FinTransactionsDCurrencyPrice, a.CurrencyID, "
            + "a.FinAccCompleteCode, d.TreasuryTempDocNo, d.TreasuryTempDocDesc, d.TreasuryTempDocDate, d.FinPeriodId, "
            + "COALESCE(i.FinTransactionsDRow, ROW_NUMBER() OVER (PARTITION BY i.TreasuryTempDocID ORDER BY i.FinTransactionsDRow NULLS LAST, i.TreasuryTempDocItemID)::real) "
            + "AS \"FinTransactionsDRow\", i.TreasuryTempDocID::real AS \"FinTransactionsHID\" "
            + "FROM " + TreasuryTempDocsBFL.AllItems + " i JOIN " + TreasuryTempDocsBFL.AllDocuments + " d ON d.TreasuryTempDocID = i.TreasuryTempDocID "
            + "LEFT JOIN FinAccCodes a ON a.FinAccID = i.FinAccId) TreasuryTempDocItems";

        public TreasuryTempDocItemsBFL() : base(typeof(TreasuryTempDocItemsTable))
        {
        }

        public override DataTableBase GetByCriteria(Criteria criteria, OrderBy orderBy)
        {
            DataTableBase table = NewTable();
            using (NpgsqlConnection connection = OpenConnection())
                Fill(table.ADODataTable, Command(connection, null, "SELECT * FROM " + Items + (criteria == null ? "" : " WHERE " + criteria.SQL)
                    + " ORDER BY " + (orderBy == null || orderBy.Count == 0 ? "TreasuryTempDocID, \"FinTransactionsDRow\", TreasuryTempDocItemID" : orderBy.SQL)));
            return table;
        }

        DataTableBase IBusinessFacadeLayerBase.CreateTable()
        {
            return NewTable();
        }

        // A row added on the screen starts as a row entered by hand (kind 0) without amounts; its account comes later.
        private DataTableBase NewTable()
        {
            DataTableBase table = CreateTable();
            table.Columns.Add("FinTransactionsDRow", typeof(float));
            table.Columns.Add("FinTransactionsHID", typeof(float));
            table.Columns.Add("FinAccCenterID", typeof(float));
            table.Columns.Add("FinTransactionsDQty", typeof(decimal));
            table.Columns.Add("FinTransactionsDCurrencyPrice", typeof(float));
            table.Columns.Add("CurrencyID", typeof(float));
            table.Columns[TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName].DefaultValue = 0;
            table.Columns[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName].DefaultValue = 0f;
            table.Columns[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName].DefaultValue = 0f;
            table.Columns[TreasuryTempDocItemsTableBase.FinAccId.ColumnName].AllowDBNull = true;
            return table;
        }
    }
}
