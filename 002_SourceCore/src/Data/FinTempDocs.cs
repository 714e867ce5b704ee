/*
 * Public FinTempDocs table that mirrors its base, exposing the DataTable-wrapping constructor and
 * explicit casts for this class.
 */
namespace Dalvonor.Treasury.Data
{
	public class FinTempDocsTable: Dalvonor.Treasury.Data.Base.FinTempDocsTableBase
	{
		public FinTempDocsTable()
		{
		}
		public FinTempDocsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator FinTempDocsTable(System.Data.DataTable dt)
		{
			return new FinTempDocsTable(dt);
		}

		public static explicit operator System.Data.DataTable(FinTempDocsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
