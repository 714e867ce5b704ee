using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Rows of the vouchers that other systems hand over (FinTransactionsTempRow).
    public class FinTransactionsTempRowBFL : BusinessFacadeLayerBase
    {
        public FinTransactionsTempRowBFL() : base(typeof(FinTransactionsTempRowTable))
        {
        }
    }
}
