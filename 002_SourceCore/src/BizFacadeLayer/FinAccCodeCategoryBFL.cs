using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The categories an account belongs to (FinAccCodeCategory, read through v_FinAccCategory with the category names).
    public class FinAccCodeCategoryBFL : BusinessFacadeLayerBase
    {
        public FinAccCodeCategoryBFL() : base(typeof(FinAccCodeCategoryTable))
        {
        }
    }
}
