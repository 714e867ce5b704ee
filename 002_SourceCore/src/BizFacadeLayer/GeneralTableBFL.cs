using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The program's fixed lists (GeneralTable), one list per GeneralType.
    public class GeneralTableBFL : BusinessFacadeLayerBase
    {
        public GeneralTableBFL() : base(typeof(GeneralTableTable))
        {
        }
    }
}
