/*
 * Public FinAccCenters table with no additions; the explicit casts let code write
 * (FinAccCentersTable)someDataTable and get the derived type rather than the base.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinAccCentersTable: Dalvonor.Treasury.Data.Base.FinAccCentersTableBase
	{
		public FinAccCentersTable()
		{
		}
		public FinAccCentersTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinAccCentersTable(System.Data.DataTable dt)
		{
			return new FinAccCentersTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCentersTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
