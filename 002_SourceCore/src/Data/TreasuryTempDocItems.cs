/*
 * Concrete TreasuryTempDocItems table whose constructors defer to the base and whose explicit
 * operators wrap or unwrap a System.Data.DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryTempDocItemsTable: Dalvonor.Treasury.Data.Base.TreasuryTempDocItemsTableBase
	{
		public TreasuryTempDocItemsTable()
		{
		}
		public TreasuryTempDocItemsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryTempDocItemsTable(System.Data.DataTable dt)
		{
			return new TreasuryTempDocItemsTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryTempDocItemsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
