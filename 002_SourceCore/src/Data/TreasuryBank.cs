/*
 * Public TreasuryBank table that leaves all setup to its base and offers explicit casts to and
 * from System.Data.DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryBankTable: Dalvonor.Treasury.Data.Base.TreasuryBankTableBase
	{
		public TreasuryBankTable()
		{
		}
		public TreasuryBankTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryBankTable(System.Data.DataTable dt)
		{
			return new TreasuryBankTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryBankTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
