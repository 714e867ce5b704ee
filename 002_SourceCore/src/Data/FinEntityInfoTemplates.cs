/*
 * Concrete FinEntityInfoTemplates table with pass-through constructors and explicit conversions
 * between itself and System.Data.DataTable; none of its members do more than call the base.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinEntityInfoTemplatesTable: Dalvonor.Treasury.Data.Base.FinEntityInfoTemplatesTableBase
	{
		public FinEntityInfoTemplatesTable()
		{
		}
		public FinEntityInfoTemplatesTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinEntityInfoTemplatesTable(System.Data.DataTable dt)
		{
			return new FinEntityInfoTemplatesTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinEntityInfoTemplatesTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
