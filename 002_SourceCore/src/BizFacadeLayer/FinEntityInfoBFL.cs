using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The entities of other systems that temporary documents come from (FinEntityInfo).
    public class FinEntityInfoBFL : BusinessFacadeLayerBase
    {
        public FinEntityInfoBFL() : base(typeof(FinEntityInfoTable))
        {
        }
    }
}
