/*
 * Public TreasuryPayment table that adds no columns or defaults; it offers a wrapping constructor
 * and explicit conversions to and from DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryPaymentTable: Dalvonor.Treasury.Data.Base.TreasuryPaymentTableBase
	{
		public TreasuryPaymentTable()
		{
		}
		public TreasuryPaymentTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryPaymentTable(System.Data.DataTable dt)
		{
			return new TreasuryPaymentTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryPaymentTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
