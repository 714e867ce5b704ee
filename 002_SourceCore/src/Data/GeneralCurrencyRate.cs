/*
 * GeneralCurrencyRate table published as a concrete type, with a public constructor over an
 * existing DataTable and explicit casts in both directions.
 */
namespace Dalvonor.Treasury.Data
{
	public class GeneralCurrencyRateTable: Dalvonor.Treasury.Data.Base.GeneralCurrencyRateTableBase
	{
		public GeneralCurrencyRateTable()
		{
		}
		public GeneralCurrencyRateTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GeneralCurrencyRateTable(System.Data.DataTable dt)
		{
			return new GeneralCurrencyRateTable(dt);
		}

		public static explicit operator System.Data.DataTable(GeneralCurrencyRateTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
