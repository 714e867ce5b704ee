using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The rows of the voucher templates (FinEntityInfoTemplateItems).
    public class FinEntityInfoTemplateItemsBFL : BusinessFacadeLayerBase
    {
        public FinEntityInfoTemplateItemsBFL() : base(typeof(FinEntityInfoTemplateItemsTable))
        {
        }
    }
}
