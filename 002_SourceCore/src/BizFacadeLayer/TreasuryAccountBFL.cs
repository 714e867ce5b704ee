using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Bank accounts (TreasuryAccount, read through v_TreasuryAccount with their ledger account codes).
    public class TreasuryAccountBFL : BusinessFacadeLayerBase
    {
        public TreasuryAccountBFL() : base(typeof(TreasuryAccountTable))
        {
        }
    }
}
