/*
 * Concrete FinTransactionsTempRow table; unlike the FinTransactionRow table, it leaves its base
 * column types as they are and adds only DataTable conversions.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTransactionsTempRowTable: Dalvonor.Treasury.Data.Base.FinTransactionsTempRowTableBase
	{
		public FinTransactionsTempRowTable()
		{
		}
		public FinTransactionsTempRowTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTransactionsTempRowTable(System.Data.DataTable dt)
		{
			return new FinTransactionsTempRowTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTransactionsTempRowTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
