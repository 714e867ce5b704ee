using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The ledger accounts of each treasury operation (TreasuryConfig, read through V_TreasuryConfig).
    public class TreasuryConfigBFL : BusinessFacadeLayerBase
    {
        public TreasuryConfigBFL() : base(typeof(TreasuryConfigTable))
        {
        }
    }
}
