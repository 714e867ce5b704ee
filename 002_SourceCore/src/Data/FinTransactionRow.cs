/*
 * Concrete FinTransactionRow table that, when built empty, changes the types of three base
 * columns: the header ID becomes int and the debit and credit amounts become double.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTransactionRowTable: Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase
	{
		public FinTransactionRowTable()
		{
			FinTransactionsHID.DataType = typeof(int);
			FinTransactionsDDebitPrice.DataType = typeof(double);
			FinTransactionsDCreditPrice.DataType = typeof(double);
		}
		/// <summary>
		/// A wrapped DataTable keeps its own column types.
		/// </summary>
		public FinTransactionRowTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTransactionRowTable(System.Data.DataTable dt)
		{
			return new FinTransactionRowTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTransactionRowTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
