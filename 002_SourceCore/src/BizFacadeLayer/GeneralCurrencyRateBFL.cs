/*
 * Gives the base facade's access to currency rates, and adds a lookup of one currency's most
 * recent rate.
 */
using System;
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // Currency rates (GeneralCurrencyRate).
    public class GeneralCurrencyRateBFL : BusinessFacadeLayerBase
    {
        public GeneralCurrencyRateBFL() : base(typeof(GeneralCurrencyRateTable))
        {
        }

        /// <summary>The rate of a currency on its latest rate date; 0 when it has none.</summary>
        public float GetLastRate(object currencyID)
        {
            // A null, DBNull or blank id returns 0 without a query; any other id must convert to a
            // number.
            if (currencyID == null || currencyID == DBNull.Value || Convert.ToString(currencyID).Trim() == "")
                return 0;
            // Newest rate date first, ties broken by latest update, and LIMIT 1 keeps only that
            // row.
            object rate = ExecuteScalar("SELECT CurrencyRatePrice FROM GeneralCurrencyRate WHERE CurrencyID = @p0 "
                + "ORDER BY CueerncyRateDate DESC, CurrencyRateLastUpdate DESC LIMIT 1", Convert.ToDouble(currencyID));
            // A currency with no rate rows gives a null scalar, so the result is 0.
            return rate == null ? 0 : Convert.ToSingle(rate);
        }
    }
}
