/*
 * Defines a typed wrapper around a print-setting table with four columns keyed on name plus order,
 * and a nested row type that reads and writes those columns by name. Column objects live in static
 * fields filled by InitDataColumns. The public constructor then adds them to the table, sets the
 * two-column key and calls CustomizeTable. The DataTable constructor only refreshes the statics
 * and adds no columns or key of its own. Explicit casts convert to and from a plain DataTable, and
 * NewRow hands back the typed row.
 */
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
    [EntityDescriptor("GeneralPrintSetting", "GeneralPrintSetting", "Dalvonor.Treasury")]
    public class GeneralPrintSettingTableBase : DataTableBase
    {
        /// <summary>
        /// Shared by every instance and by the row class, which only reads ColumnName from these
        /// fields.
        /// </summary>
        public static DataColumnBase PrintSettingName;
        public static DataColumnBase PrintSettingOrder;
        public static DataColumnBase PrintSettingDesc;
        public static DataColumnBase PrintSettingRdlc;
        public GeneralPrintSettingTableBase()
        {
            // Each construction reassigns the static column fields before adding them, so the
            // fields point at the newest instance's columns; the column names stay the same.
            InitDataColumns();
            AddDataColumnTable();
        }

        static GeneralPrintSettingTableBase()
        {
            // Runs before any static field is first read, so the row properties can use the column
            // names even when no table has been constructed.
            InitDataColumns();
        }

        protected GeneralPrintSettingTableBase(DataTable dt)
            : base(dt)
        {
            // Does not call AddDataColumnTable, so no columns, key or CustomizeTable are applied
            // to the passed table.
            InitDataColumns();
        }
		public static explicit operator GeneralPrintSettingTableBase(DataTable dt)
		{
			return new GeneralPrintSettingTableBase(dt);
		}

		public static explicit operator DataTable(GeneralPrintSettingTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
        {
			PrintSettingName = AddDataColumn(false, "PrintSettingName", typeof(string), null, 50, false);
			PrintSettingOrder = AddDataColumn(false, "PrintSettingOrder", typeof(int), null, 2, false);
			PrintSettingDesc = AddDataColumn(false, "PrintSettingDesc", typeof(string), null, 50, false);
			PrintSettingRdlc = AddDataColumn(false, "PrintSettingRdlc", typeof(string), null, 50, false);
		}
		private void AddDataColumnTable()
        {
			base.Columns.Add(PrintSettingName);
			base.Columns.Add(PrintSettingOrder);
			base.Columns.Add(PrintSettingDesc);
			base.Columns.Add(PrintSettingRdlc);
			// The key is name and order together: ("Header", 1) and ("Header", 2) are distinct
			// keys, and only a repeated pair collides.
			base.PrimaryKey = new DataColumnBase[] {PrintSettingName, PrintSettingOrder};
			CustomizeTable();
		}
        protected virtual void CustomizeTable()
        {
        }
        public GeneralPrintSettingDataRowBase NewRow()
        {
            return new GeneralPrintSettingDataRowBase((DataRow)base.NewRow());
        }
        public static string DataTableName
        {
            get { return DescriptorManager.GetEntityDescriptor(typeof(GeneralPrintSettingTableBase)).TableName; }
        }
		public class GeneralPrintSettingDataRowBase : DataRowBase
        {
            public GeneralPrintSettingDataRowBase(DataRow ownerDataRow)
				: base(ownerDataRow)
            {                
            }
			public string PrintSettingName
			{
				set { this[GeneralPrintSettingTableBase.PrintSettingName.ColumnName] = value; }
				get { return (string) this[GeneralPrintSettingTableBase.PrintSettingName.ColumnName]; }
			}
			public int PrintSettingOrder
			{
				set { this[GeneralPrintSettingTableBase.PrintSettingOrder.ColumnName] = value; }
				get { return (int) this[GeneralPrintSettingTableBase.PrintSettingOrder.ColumnName]; }
			}
			public string PrintSettingDesc
			{
				set { this[GeneralPrintSettingTableBase.PrintSettingDesc.ColumnName] = value; }
				get { return (string) this[GeneralPrintSettingTableBase.PrintSettingDesc.ColumnName]; }
			}
			public string PrintSettingRdlc
			{
				set { this[GeneralPrintSettingTableBase.PrintSettingRdlc.ColumnName] = value; }
				get { return (string) this[GeneralPrintSettingTableBase.PrintSettingRdlc.ColumnName]; }
			}
        }
    }
}
