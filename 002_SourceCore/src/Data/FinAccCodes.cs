/*
 * Concrete FinAccCodes table that gives five Have flag columns a default of false when built
 * empty.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinAccCodesTable: Dalvonor.Treasury.Data.Base.FinAccCodesTableBase
	{
		public FinAccCodesTable()
		{
			FinAccHaveDocument.DefaultValue = false;
			FinAccHaveQty.DefaultValue = false;
			FinAccHaveTime.DefaultValue = false;
			FinAccHaveCurrency.DefaultValue = false;
			FinAccHaveCenter.DefaultValue = false;
		}
		/// <summary>
		/// Wrapping an existing DataTable skips these defaults, so that table keeps whatever
		/// defaults its columns already had.
		/// </summary>
		public FinAccCodesTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinAccCodesTable(System.Data.DataTable dt)
		{
			return new FinAccCodesTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCodesTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
