// The names that the temporary-document screens share with the ledger's database routines (db/schema.sql): tables,
// columns, the routines and their parameters, and the form in which a list of IDs is handed to them.
using System.Collections.Generic;
using System.Globalization;

namespace Dalvonor.QUARERIO.CLRCommon.FinEntityInfo
{
    /// <summary>
    /// Each enum member's name, taken with ToString(), is the text the code uses for that table,
    /// column, routine or parameter. Renaming a member therefore changes the name being asked for.
    /// </summary>
    public static class Common
    {
        public enum TableNames
        {
            FinTempDocs,
            FinTempDocItems,
            FinEntityInfo
        }

        public enum FinTempDocsColumns
        {
            FinTempDocID,
            FinTransactionsTempHID,
            FinEntityID,
            FinTempDocDate,
            FinTempDocGroup1,
            FinTempDocGroup2,
            FinTempDocGroup4,
            FinTempDocGroup5,
            FinTempDocGroup6,
            FinTempDocGroup7,
            FinTempDocGroup8,
            FinTempDocGroup9,
            FinTempDocGroup10
        }

        public enum FinEntityInfoColumns
        {
            FinEntityID,
            FinEntityName,
            FinEntityIDField,
            FinEntitySelectBaseTableHeader,
            FinEntityBaseTableName,
            FinEntityBaseTableRelatedColumn
        }

        /// <summary>
        /// The formula editor binds its field list to these two columns, showing the description
        /// and keeping the ID as the value.
        /// </summary>
        public enum FinEntityInfoFieldsColumns
        {
            FinEntityFieldID,
            FinEntityFieldDesc
        }

        public enum FinTempDocItemsColumns
        {
            FinTempDocID,
            FinTempDocItemID,
            FinTempDocItemAccCode,
            FinTempDocItemCenterCode,
            FinTempDocItemDesc,
            FinTempDocItemPrice,
            FinTempDocItemType
        }

        /// <summary>
        /// The names of the routines that delete temporary documents and insert them into the
        /// temporary transactions.
        /// </summary>
        public enum UserDefunedFunctionAndSps
        {
            CLR_DeleteFromTempDoc_Runner,
            CLR_InsertToFinTransactionsTemp_Runner
        }

        /// <summary>
        /// Parameter names of the insert routine; paramFinTempDocIDs takes the text built by
        /// GetParamIDSerialized.
        /// </summary>
        public enum InsertToAccTableParams
        {
            paramTempTransactionsDBName,
            paramSysName,
            paramSysDesc,
            paramFinEntityID,
            paramFinTempDocIDs,
            paramFinTempDocDateFrom,
            paramFinTempDocDateTo,
            paramFinPeriodID,
            paramAllItemsInOneDocument,
            paramUseDefaultGrouping
        }

        public enum DeleteFromTempDocParams
        {
            finEntityID,
            finTempDocIDs
        }

        // The IDs joined by commas (e.g. "12,15,40"), as the routines read them.
        public static string GetParamIDSerialized(List<decimal> ids)
        {
            // IDs are written in the invariant culture, so the decimal point is always '.'. In a
            // comma-decimal locale 12.5 would otherwise become "12,5" and read as two IDs.
            List<string> parts = new List<string>();
            foreach (decimal id in ids)
                parts.Add(id.ToString(CultureInfo.InvariantCulture));
            // An empty list gives an empty string, duplicates are kept in their order, and a null
            // list throws at the foreach.
            return string.Join(",", parts.ToArray());
        }
    }
}
