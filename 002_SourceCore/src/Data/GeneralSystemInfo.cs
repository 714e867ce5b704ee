/*
 * Concrete GeneralSystemInfo table, naming its base through the using directive, with pass-through
 * constructors and explicit DataTable casts.
 */
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.Data
{
	public class GeneralSystemInfoTable: GeneralSystemInfoTableBase
	{
		public GeneralSystemInfoTable()
		{
		}
		public GeneralSystemInfoTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GeneralSystemInfoTable(System.Data.DataTable dt)
		{
			return new GeneralSystemInfoTable(dt);
		}

		public static explicit operator System.Data.DataTable(GeneralSystemInfoTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
