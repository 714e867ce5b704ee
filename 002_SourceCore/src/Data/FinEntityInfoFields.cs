/*
 * Public FinEntityInfoFields table class; it relies on its base for columns and adds only a
 * wrapping constructor and DataTable casts for its own type.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinEntityInfoFieldsTable: Dalvonor.Treasury.Data.Base.FinEntityInfoFieldsTableBase
	{
		public FinEntityInfoFieldsTable()
		{
		}
		public FinEntityInfoFieldsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinEntityInfoFieldsTable(System.Data.DataTable dt)
		{
			return new FinEntityInfoFieldsTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinEntityInfoFieldsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
