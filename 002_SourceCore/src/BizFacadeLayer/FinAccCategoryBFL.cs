/*
 * Only passes FinAccCategoryTable's type to BusinessFacadeLayerBase and declares no members of its
 * own.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Account categories (FinAccCategory).
    public class FinAccCategoryBFL : BusinessFacadeLayerBase
    {
        public FinAccCategoryBFL() : base(typeof(FinAccCategoryTable))
        {
        }
    }
}
