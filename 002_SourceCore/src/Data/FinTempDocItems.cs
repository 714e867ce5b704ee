/*
 * Concrete FinTempDocItems table whose empty constructors defer to the base and whose explicit
 * operators convert to and from DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTempDocItemsTable: Dalvonor.Treasury.Data.Base.FinTempDocItemsTableBase
	{
		public FinTempDocItemsTable()
		{
		}
		public FinTempDocItemsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTempDocItemsTable(System.Data.DataTable dt)
		{
			return new FinTempDocItemsTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTempDocItemsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
