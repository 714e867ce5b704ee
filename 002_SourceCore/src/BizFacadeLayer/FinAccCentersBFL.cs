/*
 * Only passes FinAccCentersTable's type to BusinessFacadeLayerBase and declares no members of its
 * own.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Cost centers (FinAccCenters).
    public class FinAccCentersBFL : BusinessFacadeLayerBase
    {
        public FinAccCentersBFL() : base(typeof(FinAccCentersTable))
        {
        }
    }
}
