/*
 * Public GeneralStandardDesc table; its constructors pass straight to the base, and its explicit
 * operators convert between it and System.Data.DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class GeneralStandardDescTable: Dalvonor.Treasury.Data.Base.GeneralStandardDescTableBase
	{
		public GeneralStandardDescTable()
		{
		}
		public GeneralStandardDescTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GeneralStandardDescTable(System.Data.DataTable dt)
		{
			return new GeneralStandardDescTable(dt);
		}

		public static explicit operator System.Data.DataTable(GeneralStandardDescTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
