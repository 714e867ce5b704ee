/*
 * Public FinEntityInfoTemplateItems table; its casts let a DataTable be viewed as this type and
 * let this type be handed back as its ADODataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinEntityInfoTemplateItemsTable: Dalvonor.Treasury.Data.Base.FinEntityInfoTemplateItemsTableBase
	{
		public FinEntityInfoTemplateItemsTable()
		{
		}
		public FinEntityInfoTemplateItemsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinEntityInfoTemplateItemsTable(System.Data.DataTable dt)
		{
			return new FinEntityInfoTemplateItemsTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinEntityInfoTemplateItemsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
