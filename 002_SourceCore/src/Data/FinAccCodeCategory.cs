/*
 * Publishes the FinAccCodeCategory table under a concrete type. Its parameterless constructor adds
 * nothing to the base setup, and its casts wrap or unwrap an ADO DataTable.
 */
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.Data
{
	public class FinAccCodeCategoryTable: FinAccCodeCategoryTableBase
	{
		public FinAccCodeCategoryTable()
		{
		}
		public FinAccCodeCategoryTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinAccCodeCategoryTable(System.Data.DataTable dt)
		{
			return new FinAccCodeCategoryTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCodeCategoryTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
