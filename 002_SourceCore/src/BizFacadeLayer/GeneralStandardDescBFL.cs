using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Standard descriptions for voucher titles and rows (GeneralStandardDesc; GeneralStandardType tells which).
    public class GeneralStandardDescBFL : BusinessFacadeLayerBase
    {
        public GeneralStandardDescBFL() : base(typeof(GeneralStandardDescTable))
        {
        }
    }
}
