/*
 * Only passes FinAccCenterTypeTable's type to BusinessFacadeLayerBase and declares no members of
 * its own.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Cost center types (FinAccCenterType).
    public class FinAccCenterTypeBFL : BusinessFacadeLayerBase
    {
        public FinAccCenterTypeBFL() : base(typeof(FinAccCenterTypeTable))
        {
        }
    }
}
