/*
 * TreasuryFund table exposed as a concrete type, with pass-through constructors and DataTable
 * casts for this class.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryFundTable: Dalvonor.Treasury.Data.Base.TreasuryFundTableBase
	{
		public TreasuryFundTable()
		{
		}
		public TreasuryFundTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryFundTable(System.Data.DataTable dt)
		{
			return new TreasuryFundTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryFundTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
