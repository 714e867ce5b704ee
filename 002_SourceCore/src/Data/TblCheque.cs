/*
 * Concrete TblCheque table whose only members are pass-through constructors and explicit
 * conversions to and from DataTable.
 */
namespace Dalvonor.Treasury.Data
{
	public class TblChequeTable: Dalvonor.Treasury.Data.Base.TblChequeTableBase
	{
		public TblChequeTable()
		{
		}
		public TblChequeTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator TblChequeTable(System.Data.DataTable dt)
		{
			return new TblChequeTable(dt);
		}

		public static explicit operator System.Data.DataTable(TblChequeTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
