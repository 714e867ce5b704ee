/*
 * Only passes FinEntityInfoFieldsTable's type to BusinessFacadeLayerBase and declares no members
 * of its own.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The fields of those entities (FinEntityInfoFields).
    public class FinEntityInfoFieldsBFL : BusinessFacadeLayerBase
    {
        public FinEntityInfoFieldsBFL() : base(typeof(FinEntityInfoFieldsTable))
        {
        }
    }
}
