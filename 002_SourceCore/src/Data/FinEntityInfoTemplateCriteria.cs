/*
 * Concrete FinEntityInfoTemplateCriteria table that adds no columns or defaults to its base.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinEntityInfoTemplateCriteriaTable: Dalvonor.Treasury.Data.Base.FinEntityInfoTemplateCriteriaTableBase
	{
		public FinEntityInfoTemplateCriteriaTable()
		{
		}
		public FinEntityInfoTemplateCriteriaTable(System.Data.DataTable dt) : base(dt)
		{
		}

		/// <summary>
		/// Each cast constructs a new wrapper, so two casts of the same DataTable give two distinct
		/// wrapper objects.
		/// </summary>
		public static explicit operator FinEntityInfoTemplateCriteriaTable(System.Data.DataTable dt)
		{
			return new FinEntityInfoTemplateCriteriaTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinEntityInfoTemplateCriteriaTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
