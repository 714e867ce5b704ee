/*
 * Wraps a key-value system-information table made of a float key, a value string and a
 * description. The description is the only column created with true as the first AddDataColumn
 * argument. The parameterless constructor builds the columns and key and then calls
 * CustomizeTable. The DataTable constructor and the explicit cast wrap an existing table without
 * adding to its schema. Typed rows come from NewRow.
 */
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
    [EntityDescriptor("GeneralSystemInfo", "GeneralSystemInfo", "Dalvonor.Treasury")]
    public class GeneralSystemInfoTableBase : DataTableBase
    {
        public static DataColumnBase SystemInfoKey;
        public static DataColumnBase SystemInfoValue;
        public static DataColumnBase SystemInfoDesc;
        public GeneralSystemInfoTableBase()
        {
            InitDataColumns();
            AddDataColumnTable();
        }

        static GeneralSystemInfoTableBase()
        {
            InitDataColumns();
        }

        protected GeneralSystemInfoTableBase(DataTable dt)
            : base(dt)
        {
            InitDataColumns();
        }
		public static explicit operator GeneralSystemInfoTableBase(DataTable dt)
		{
			return new GeneralSystemInfoTableBase(dt);
		}

		public static explicit operator DataTable(GeneralSystemInfoTableBase dt)
		{
			// Dereferences the argument, so casting a null wrapper throws NullReferenceException.
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
        {
			SystemInfoKey = AddDataColumn(false, "SystemInfoKey", typeof(float), null, 9, false);
			SystemInfoValue = AddDataColumn(false, "SystemInfoValue", typeof(string), null, 512, false);
			SystemInfoDesc = AddDataColumn(true, "SystemInfoDesc", typeof(string), null, 512, false);
		}
		private void AddDataColumnTable()
        {
			base.Columns.Add(SystemInfoKey);
			base.Columns.Add(SystemInfoValue);
			base.Columns.Add(SystemInfoDesc);
			base.PrimaryKey = new DataColumnBase[] {SystemInfoKey};
			// Runs after the columns and key are in place, so an override sees the finished
			// schema; the base version does nothing.
			CustomizeTable();
		}
        protected virtual void CustomizeTable()
        {
        }
        public GeneralSystemInfoDataRowBase NewRow()
        {
            // Casts the result of base.NewRow to DataRow before wrapping it; the cast would throw
            // if that result were of another type.
            return new GeneralSystemInfoDataRowBase((DataRow)base.NewRow());
        }
        public static string DataTableName
        {
            // The name comes from the EntityDescriptor attribute through DescriptorManager, not
            // from a literal, so editing the attribute changes it.
            get { return DescriptorManager.GetEntityDescriptor(typeof(GeneralSystemInfoTableBase)).TableName; }
        }
		public class GeneralSystemInfoDataRowBase : DataRowBase
        {
            public GeneralSystemInfoDataRowBase(DataRow ownerDataRow)
				: base(ownerDataRow)
            {                
            }
			public float SystemInfoKey
			{
				set { this[GeneralSystemInfoTableBase.SystemInfoKey.ColumnName] = value; }
				get { return (float) this[GeneralSystemInfoTableBase.SystemInfoKey.ColumnName]; }
			}
			public string SystemInfoValue
			{
				set { this[GeneralSystemInfoTableBase.SystemInfoValue.ColumnName] = value; }
				get { return (string) this[GeneralSystemInfoTableBase.SystemInfoValue.ColumnName]; }
			}
			public string SystemInfoDesc
			{
				set { this[GeneralSystemInfoTableBase.SystemInfoDesc.ColumnName] = value; }
				get { return (string) this[GeneralSystemInfoTableBase.SystemInfoDesc.ColumnName]; }
			}
        }
    }
}
