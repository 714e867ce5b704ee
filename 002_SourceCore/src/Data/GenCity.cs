/*
 * Public GenCity table class with empty constructors that defer to the base and casts to and from
 * DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class GenCityTable: Dalvonor.Treasury.Data.Base.GenCityTableBase
	{
		public GenCityTable()
		{
		}
		public GenCityTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GenCityTable(System.Data.DataTable dt)
		{
			return new GenCityTable(dt);
		}

		public static explicit operator System.Data.DataTable(GenCityTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
