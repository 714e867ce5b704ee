/*
 * Concrete GeneralPrintSetting table that adds nothing to its base apart from a public wrapping
 * constructor and DataTable conversions for this class.
 */
namespace Dalvonor.Treasury.Data
{
	public class GeneralPrintSettingTable: Dalvonor.Treasury.Data.Base.GeneralPrintSettingTableBase
	{
		public GeneralPrintSettingTable()
		{
		}
		public GeneralPrintSettingTable(System.Data.DataTable dt) : base(dt)
		{
		}

		public static explicit operator GeneralPrintSettingTable(System.Data.DataTable dt)
		{
			return new GeneralPrintSettingTable(dt);
		}

		public static explicit operator System.Data.DataTable(GeneralPrintSettingTable dt)
		{
			return dt.ADODataTable;
		}
	}
}
