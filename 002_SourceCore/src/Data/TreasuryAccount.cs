/*
 * TreasuryAccount table published as a concrete class; it adds a public wrapping constructor and
 * explicit casts to its base and nothing else.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryAccountTable: Dalvonor.Treasury.Data.Base.TreasuryAccountTableBase
	{
		public TreasuryAccountTable()
		{
		}
		public TreasuryAccountTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryAccountTable(System.Data.DataTable dt)
		{
			return new TreasuryAccountTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryAccountTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
