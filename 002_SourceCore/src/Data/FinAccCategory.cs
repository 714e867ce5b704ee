/*
 * Concrete FinAccCategory table that adds no columns, makes the base's protected wrapping
 * constructor public and gives both DataTable casts this class as their type.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinAccCategoryTable: Dalvonor.Treasury.Data.Base.FinAccCategoryTableBase
	{
		public FinAccCategoryTable()
		{
		}
		public FinAccCategoryTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinAccCategoryTable(System.Data.DataTable dt)
		{
			return new FinAccCategoryTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCategoryTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
