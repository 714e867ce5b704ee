/*
 * Wraps a standard-description table holding an ID, a text and a type code, with the ID as the
 * sole key. The ID is the only column whose last AddDataColumn argument is true, matching the
 * descriptor's SequenceName. Static column fields are filled by the static constructor and again
 * by each instance constructor. Only the parameterless constructor builds the schema, while the
 * DataTable constructor adopts an existing table. The nested row class maps typed properties onto
 * cells by column name.
 */
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
    [EntityDescriptor("GeneralStandardDesc", "GeneralStandardDesc", "Dalvonor.Treasury", SequenceName = "AutoIncrement")]
    public class GeneralStandardDescTableBase : DataTableBase
    {
        public static DataColumnBase GeneralStandardDescID;
        public static DataColumnBase GeneralStandardDescription;
        public static DataColumnBase GeneralStandardType;
        public GeneralStandardDescTableBase()
        {
            InitDataColumns();
            AddDataColumnTable();
        }

        static GeneralStandardDescTableBase()
        {
            InitDataColumns();
        }

        protected GeneralStandardDescTableBase(DataTable dt)
            : base(dt)
        {
            // Does not add columns, set the key or call CustomizeTable, so the passed table keeps
            // its own schema.
            InitDataColumns();
        }
		public static explicit operator GeneralStandardDescTableBase(DataTable dt)
		{
			return new GeneralStandardDescTableBase(dt);
		}

		public static explicit operator DataTable(GeneralStandardDescTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
        {
			GeneralStandardDescID = AddDataColumn(false, "GeneralStandardDescID", typeof(float), null, 9, true);
			GeneralStandardDescription = AddDataColumn(false, "GeneralStandardDescription", typeof(string), null, 255, false);
			GeneralStandardType = AddDataColumn(false, "GeneralStandardType", typeof(int), null, 2, false);
		}
		private void AddDataColumnTable()
        {
			base.Columns.Add(GeneralStandardDescID);
			base.Columns.Add(GeneralStandardDescription);
			base.Columns.Add(GeneralStandardType);
			// The key is a float column: integers are exact in float only up to 16,777,216, so
			// 16,777,217 is stored as 16,777,216.
			base.PrimaryKey = new DataColumnBase[] {GeneralStandardDescID};
			CustomizeTable();
		}
        protected virtual void CustomizeTable()
        {
        }
        public GeneralStandardDescDataRowBase NewRow()
        {
            return new GeneralStandardDescDataRowBase((DataRow)base.NewRow());
        }
        public static string DataTableName
        {
            get { return DescriptorManager.GetEntityDescriptor(typeof(GeneralStandardDescTableBase)).TableName; }
        }
		public class GeneralStandardDescDataRowBase : DataRowBase
        {
            public GeneralStandardDescDataRowBase(DataRow ownerDataRow)
				: base(ownerDataRow)
            {                
            }
			public float GeneralStandardDescID
			{
				set { this[GeneralStandardDescTableBase.GeneralStandardDescID.ColumnName] = value; }
				// The direct cast unboxes, so it succeeds only when the cell holds a float; a
				// boxed double or int in this cell makes the cast throw.
				get { return (float) this[GeneralStandardDescTableBase.GeneralStandardDescID.ColumnName]; }
			}
			public string GeneralStandardDescription
			{
				set { this[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName] = value; }
				get { return (string) this[GeneralStandardDescTableBase.GeneralStandardDescription.ColumnName]; }
			}
			public int GeneralStandardType
			{
				set { this[GeneralStandardDescTableBase.GeneralStandardType.ColumnName] = value; }
				get { return (int) this[GeneralStandardDescTableBase.GeneralStandardType.ColumnName]; }
			}
        }
    }
}
