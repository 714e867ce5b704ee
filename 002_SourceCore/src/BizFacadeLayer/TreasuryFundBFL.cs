/*
 * Gives the base facade's data access to cash funds, bound to TreasuryFundTable, with no logic of
 * its own.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Cash funds (TreasuryFund).
    public class TreasuryFundBFL : BusinessFacadeLayerBase
    {
        public TreasuryFundBFL() : base(typeof(TreasuryFundTable))
        {
        }
    }
}
