/*
 * Public GeneralTable table with no added columns; it exposes the wrapping constructor and casts
 * between itself and a plain DataTable.
 */
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.Data
{
	public class GeneralTableTable: GeneralTableTableBase
	{
		public GeneralTableTable()
		{
		}
		public GeneralTableTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GeneralTableTable(System.Data.DataTable dt)
		{
			return new GeneralTableTable(dt);
		}

		public static explicit operator System.Data.DataTable(GeneralTableTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
