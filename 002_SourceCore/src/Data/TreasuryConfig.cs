/*
 * Concrete TreasuryConfig table with empty constructors and a pair of explicit operators
 * converting between it and a plain DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryConfigTable: Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase
	{
		public TreasuryConfigTable()
		{
		}
		public TreasuryConfigTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryConfigTable(System.Data.DataTable dt)
		{
			return new TreasuryConfigTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryConfigTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
