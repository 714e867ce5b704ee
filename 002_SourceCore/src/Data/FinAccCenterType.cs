/*
 * Exposes the FinAccCenterType base table as a public type, with a public DataTable-wrapping
 * constructor and casts that yield FinAccCenterTypeTable instead of the base type.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinAccCenterTypeTable: Dalvonor.Treasury.Data.Base.FinAccCenterTypeTableBase
	{
		public FinAccCenterTypeTable()
		{
		}
		public FinAccCenterTypeTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinAccCenterTypeTable(System.Data.DataTable dt)
		{
			return new FinAccCenterTypeTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCenterTypeTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
