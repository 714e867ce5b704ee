/*
 * Concrete FinTransactionsH table with pass-through constructors; the explicit operators let
 * callers move between it and a plain DataTable in either direction.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTransactionsHTable: Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase
	{
		public FinTransactionsHTable()
		{
		}
		public FinTransactionsHTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTransactionsHTable(System.Data.DataTable dt)
		{
			return new FinTransactionsHTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTransactionsHTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
