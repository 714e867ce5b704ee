/*
 * FinPeriodInfo table published as a concrete type; it adds to its base only a public wrapping
 * constructor and DataTable casts for this class.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinPeriodInfoTable: Dalvonor.Treasury.Data.Base.FinPeriodInfoTableBase
	{
		public FinPeriodInfoTable()
		{
		}
		public FinPeriodInfoTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinPeriodInfoTable(System.Data.DataTable dt)
		{
			return new FinPeriodInfoTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinPeriodInfoTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
