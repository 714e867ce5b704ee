/*
 * TreasuryTempDocs table published as a concrete class, adding only a public wrapping constructor
 * and casts between itself and DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class TreasuryTempDocsTable: Dalvonor.Treasury.Data.Base.TreasuryTempDocsTableBase
	{
		public TreasuryTempDocsTable()
		{
		}
		public TreasuryTempDocsTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TreasuryTempDocsTable(System.Data.DataTable dt)
		{
			return new TreasuryTempDocsTable(dt);
		}

		public static explicit operator System.Data.DataTable(TreasuryTempDocsTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
