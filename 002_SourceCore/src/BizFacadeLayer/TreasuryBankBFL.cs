/*
 * Gives the base facade's data access to banks, bound to TreasuryBankTable, with no logic of its
 * own.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Banks (TreasuryBank).
    public class TreasuryBankBFL : BusinessFacadeLayerBase
    {
        public TreasuryBankBFL() : base(typeof(TreasuryBankTable))
        {
        }
    }
}
