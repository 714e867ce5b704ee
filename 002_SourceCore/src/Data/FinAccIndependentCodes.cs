/*
 * Thin public FinAccIndependentCodes table: empty constructors pass through to the base, and two
 * explicit operators convert between it and a plain DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinAccIndependentCodesTable: Dalvonor.Treasury.Data.Base.FinAccIndependentCodesTableBase
	{
		public FinAccIndependentCodesTable()
		{
		}
		public FinAccIndependentCodesTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinAccIndependentCodesTable(System.Data.DataTable dt)
		{
			return new FinAccIndependentCodesTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccIndependentCodesTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
