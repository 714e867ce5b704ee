/*
 * Wraps a general lookup table holding a float ID, type and code, plus a name and an optional
 * description, keyed on the ID alone. Static column fields are set by the static constructor and
 * again for each instance. The parameterless constructor adds the columns and key before calling
 * CustomizeTable, and the DataTable constructor keeps the passed table's schema. Properties on the
 * nested row read and write cells through the column names held in those statics.
 */
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
    [EntityDescriptor("GeneralTable", "GeneralTable", "Dalvonor.Treasury")]
    public class GeneralTableTableBase : DataTableBase
    {
        /// <summary>
        /// Three of these are float columns, and only GeneralID is in the key, so rows may repeat
        /// the same type and code pair.
        /// </summary>
        public static DataColumnBase GeneralID;
        public static DataColumnBase GeneralType;
        public static DataColumnBase GeneralCode;
        public static DataColumnBase GeneralName;
        public static DataColumnBase GeneralDesc;
        public GeneralTableTableBase()
        {
            InitDataColumns();
            AddDataColumnTable();
        }

        static GeneralTableTableBase()
        {
            InitDataColumns();
        }

        protected GeneralTableTableBase(DataTable dt)
            : base(dt)
        {
            InitDataColumns();
        }
		public static explicit operator GeneralTableTableBase(DataTable dt)
		{
			// Goes through the protected constructor, so the result gets none of the columns or
			// key that AddDataColumnTable adds.
			return new GeneralTableTableBase(dt);
		}

		public static explicit operator DataTable(GeneralTableTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
        {
			GeneralID = AddDataColumn(false, "GeneralID", typeof(float), null, 9, false);
			GeneralType = AddDataColumn(false, "GeneralType", typeof(float), null, 9, false);
			GeneralCode = AddDataColumn(false, "GeneralCode", typeof(float), null, 9, false);
			GeneralName = AddDataColumn(false, "GeneralName", typeof(string), null, 50, false);
			// GeneralDesc is the only column here created with true as its first argument, and it
			// has the larger size of 255.
			GeneralDesc = AddDataColumn(true, "GeneralDesc", typeof(string), null, 255, false);
		}
		private void AddDataColumnTable()
        {
			base.Columns.Add(GeneralID);
			base.Columns.Add(GeneralType);
			base.Columns.Add(GeneralCode);
			base.Columns.Add(GeneralName);
			base.Columns.Add(GeneralDesc);
			base.PrimaryKey = new DataColumnBase[] {GeneralID};
			CustomizeTable();
		}
        protected virtual void CustomizeTable()
        {
        }
        public GeneralTableDataRowBase NewRow()
        {
            return new GeneralTableDataRowBase((DataRow)base.NewRow());
        }
        public static string DataTableName
        {
            get { return DescriptorManager.GetEntityDescriptor(typeof(GeneralTableTableBase)).TableName; }
        }
		public class GeneralTableDataRowBase : DataRowBase
        {
            public GeneralTableDataRowBase(DataRow ownerDataRow)
				: base(ownerDataRow)
            {                
            }
			public float GeneralID
			{
				set { this[GeneralTableTableBase.GeneralID.ColumnName] = value; }
				// This is an unboxing cast: a cell holding an int, such as 5 rather than 5f,
				// throws InvalidCastException.
				get { return (float) this[GeneralTableTableBase.GeneralID.ColumnName]; }
			}
			public float GeneralType
			{
				set { this[GeneralTableTableBase.GeneralType.ColumnName] = value; }
				get { return (float) this[GeneralTableTableBase.GeneralType.ColumnName]; }
			}
			public float GeneralCode
			{
				set { this[GeneralTableTableBase.GeneralCode.ColumnName] = value; }
				get { return (float) this[GeneralTableTableBase.GeneralCode.ColumnName]; }
			}
			public string GeneralName
			{
				set { this[GeneralTableTableBase.GeneralName.ColumnName] = value; }
				get { return (string) this[GeneralTableTableBase.GeneralName.ColumnName]; }
			}
			public string GeneralDesc
			{
				set { this[GeneralTableTableBase.GeneralDesc.ColumnName] = value; }
				get { return (string) this[GeneralTableTableBase.GeneralDesc.ColumnName]; }
			}
        }
    }
}
