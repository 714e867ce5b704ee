/*
 * Public FinTransactionsTempH table that adds no behaviour to its base beyond a wrapping
 * constructor and explicit casts for this class.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTransactionsTempHTable: Dalvonor.Treasury.Data.Base.FinTransactionsTempHTableBase
	{
		public FinTransactionsTempHTable()
		{
		}
		public FinTransactionsTempHTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTransactionsTempHTable(System.Data.DataTable dt)
		{
			return new FinTransactionsTempHTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTransactionsTempHTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
