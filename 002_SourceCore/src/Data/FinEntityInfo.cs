/*
 * Concrete FinEntityInfo table with no extra behaviour, offering a public constructor over an
 * existing DataTable and casts in both directions.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinEntityInfoTable: Dalvonor.Treasury.Data.Base.FinEntityInfoTableBase
	{
		public FinEntityInfoTable()
		{
		}
		public FinEntityInfoTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinEntityInfoTable(System.Data.DataTable dt)
		{
			return new FinEntityInfoTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinEntityInfoTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
