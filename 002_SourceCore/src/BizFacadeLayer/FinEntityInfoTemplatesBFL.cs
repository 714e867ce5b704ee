using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The voucher templates of those entities (FinEntityInfoTemplates).
    public class FinEntityInfoTemplatesBFL : BusinessFacadeLayerBase
    {
        public FinEntityInfoTemplatesBFL() : base(typeof(FinEntityInfoTemplatesTable))
        {
        }
    }
}
