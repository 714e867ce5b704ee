/*
 * FinEntityInfoItems table exposed as a concrete class whose only additions are a public wrapping
 * constructor and explicit casts to and from DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinEntityInfoItemsTable: Dalvonor.Treasury.Data.Base.FinEntityInfoItemsTableBase
	{
		public FinEntityInfoItemsTable()
		{
		}
		public FinEntityInfoItemsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinEntityInfoItemsTable(System.Data.DataTable dt)
		{
			return new FinEntityInfoItemsTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinEntityInfoItemsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
