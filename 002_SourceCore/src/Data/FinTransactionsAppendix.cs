/*
 * FinTransactionsAppendix table exposed as a concrete class; it adds no columns and offers only a
 * public wrapping constructor plus explicit casts to and from DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTransactionsAppendixTable: Dalvonor.Treasury.Data.Base.FinTransactionsAppendixTableBase
	{
		public FinTransactionsAppendixTable()
		{
		}
		public FinTransactionsAppendixTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTransactionsAppendixTable(System.Data.DataTable dt)
		{
			return new FinTransactionsAppendixTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTransactionsAppendixTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
