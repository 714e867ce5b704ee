/*
 * Only passes FinEntityInfoTemplateCriteriaTable's type to BusinessFacadeLayerBase; every
 * behaviour it has comes from that base.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The conditions of the voucher templates (FinEntityInfoTemplateCriteria).
    public class FinEntityInfoTemplateCriteriaBFL : BusinessFacadeLayerBase
    {
        public FinEntityInfoTemplateCriteriaBFL() : base(typeof(FinEntityInfoTemplateCriteriaTable))
        {
        }
    }
}
