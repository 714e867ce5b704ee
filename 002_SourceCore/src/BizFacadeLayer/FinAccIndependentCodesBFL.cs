/*
 * Adds a lookup of one independent code by its code text to the base facade bound to
 * FinAccIndependentCodesTable.
 */
using System.Data;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Independent (detail) codes (FinAccIndependentCodes); FinAccCodesBFL keeps their links to accounts.
    public class FinAccIndependentCodesBFL : BusinessFacadeLayerBase
    {
        public FinAccIndependentCodesBFL() : base(typeof(FinAccIndependentCodesTable))
        {
        }

        public DataRow GetByIndepCode(string indepCode)
        {
            // Null becomes empty and spaces are trimmed, so " 12 " is matched as "12". The first
            // found row is returned, or null when none is found.
            DataTableBase found = GetByCriteria(Criteria.EqualCriteria(FinAccIndependentCodesTableBase.FinInDepCode.ColumnName, (indepCode ?? "").Trim()));
            return found.Rows.Count == 0 ? null : found.Rows[0];
        }
    }
}
