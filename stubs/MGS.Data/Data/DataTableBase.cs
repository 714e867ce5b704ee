// Stand-in for MGS.Data (MGS framework): typed tables and rows over System.Data.
using System;
using System.Data;

namespace MGS.Data
{
    /// <summary>A typed entity table: a wrapper around a System.Data.DataTable.</summary>
    public class DataTableBase
    {
        private readonly DataTable table;

        public DataTableBase()
        {
            table = new DataTable();
            EntityDescriptor descriptor = DescriptorManager.GetEntityDescriptor(GetType());
            if (descriptor != null)
                table.TableName = descriptor.TableName;
            table.TableNewRow += GiveTemporaryKeys;
        }

        // The last temporary key given: rows made before the others are added get keys of their own.
        private double lastTemporaryKey;

        // New rows get temporary negative keys until the database gives the real ones.
        private void GiveTemporaryKeys(object sender, DataTableNewRowEventArgs e)
        {
            foreach (DataColumn column in table.Columns)
            {
                if (!DataColumnBase.IsIdentity(column)) continue;
                double lowest = lastTemporaryKey;
                foreach (DataRow row in table.Rows)
                    if (row.RowState != DataRowState.Deleted && row[column] != DBNull.Value)
                        lowest = Math.Min(lowest, Convert.ToDouble(row[column]));
                lastTemporaryKey = lowest - 1;
                e.Row[column] = Convert.ChangeType(lastTemporaryKey, column.DataType);
            }
        }

        public DataTableBase(DataTable dt)
        {
            table = dt;
        }

        public DataTable ADODataTable { get { return table; } }
        public DataColumnCollection Columns { get { return table.Columns; } }
        public DataRowCollection Rows { get { return table.Rows; } }

        public DataColumn[] PrimaryKey
        {
            get { return table.PrimaryKey; }
            set { table.PrimaryKey = value; }
        }

        public DataRow NewRow() { return table.NewRow(); }
        public DataTable ToDataTable() { return table; }
        public DataTable Copy() { return table.Copy(); }

        public static DataColumnBase AddDataColumn(bool allowNull, string name, Type type, object defaultValue, int length, bool isIdentity)
        {
            DataColumnBase column = new DataColumnBase(name, type);
            column.AllowDBNull = allowNull || isIdentity;
            if (isIdentity)
                column.ExtendedProperties[DataColumnBase.IdentityProperty] = true;
            if (type == typeof(string) && length > 0)
                column.MaxLength = length;
            if (defaultValue != null)
                column.DefaultValue = defaultValue;
            DescriptorManager.RegisterColumnName(name);
            return column;
        }

        public static explicit operator DataTable(DataTableBase dt)
        {
            return dt.table;
        }
    }

    /// <summary>A column of a typed table; its extended properties say whether the database generates its value.</summary>
    public class DataColumnBase : DataColumn
    {
        public const string IdentityProperty = "IsIdentity";

        public DataColumnBase() { }
        public DataColumnBase(string name, Type type) : base(name, type) { }

        public static bool IsIdentity(DataColumn column)
        {
            return column.ExtendedProperties.ContainsKey(IdentityProperty);
        }
    }

    /// <summary>A typed row: a wrapper around a System.Data.DataRow.</summary>
    public class DataRowBase
    {
        private readonly DataRow row;

        public DataRowBase(DataRow ownerDataRow)
        {
            row = ownerDataRow;
        }

        public DataRow ADODataRow { get { return row; } }

        public object this[string columnName]
        {
            get { return row[columnName]; }
            set { row[columnName] = value; }
        }

        public FreeDataRow GetFreeDataRow()
        {
            return new FreeDataRow(row);
        }

        public static explicit operator DataRow(DataRowBase dr)
        {
            return dr == null ? null : dr.row;
        }
    }

    /// <summary>An untyped row, as handed to a facade's Insert.</summary>
    public class FreeDataRow : DataRowBase
    {
        public FreeDataRow(DataRow row) : base(row) { }
    }

    /// <summary>A named value, as a key part of an Identity.</summary>
    public class DataField
    {
        public DataField(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }

        /// <summary>A key part named after a column, its value not yet known.</summary>
        public static implicit operator DataField(DataColumn column)
        {
            return new DataField(column.ColumnName, DBNull.Value);
        }
    }
}
