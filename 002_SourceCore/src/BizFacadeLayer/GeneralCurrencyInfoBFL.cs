/*
 * Gives the base facade's data access to currencies, bound to GeneralCurrencyInfoTable; the
 * currencies form uses it as its service.
 */
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Currencies (GeneralCurrencyInfo).
    public class GeneralCurrencyInfoBFL : BusinessFacadeLayerBase
    {
        public GeneralCurrencyInfoBFL() : base(typeof(GeneralCurrencyInfoTable))
        {
        }
    }
}
