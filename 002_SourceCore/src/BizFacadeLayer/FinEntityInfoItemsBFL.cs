using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The item tables of those entities (FinEntityInfoItems).
    public class FinEntityInfoItemsBFL : BusinessFacadeLayerBase
    {
        public FinEntityInfoItemsBFL() : base(typeof(FinEntityInfoItemsTable))
        {
        }
    }
}
