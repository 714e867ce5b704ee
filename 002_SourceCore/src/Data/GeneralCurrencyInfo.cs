/*
 * Concrete GeneralCurrencyInfo table whose parameterless constructor gives the
 * CurrencyDefineBySystem column a default of 0.
 */
namespace Dalvonor.Treasury.Data
{
	public class GeneralCurrencyInfoTable: Dalvonor.Treasury.Data.Base.GeneralCurrencyInfoTableBase
	{
		public GeneralCurrencyInfoTable()
		{
			// The column is fetched by name from this table's own Columns collection, not through
			// the static field object.
			this.Columns[CurrencyDefineBySystem.ColumnName].DefaultValue = 0;
		}
		public GeneralCurrencyInfoTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GeneralCurrencyInfoTable(System.Data.DataTable dt)
		{
			return new GeneralCurrencyInfoTable(dt);
		}

		public static explicit operator System.Data.DataTable(GeneralCurrencyInfoTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
