// Stand-in for MGS.Data (MGS framework): the key of an entity row.
using System;
using System.Collections.Generic;
using System.Data;

namespace MGS.Data
{
    public class IdentityColumn
    {
        public IdentityColumn(string columnName, Type dataType, object value)
        {
            ColumnName = columnName;
            DataType = dataType;
            Value = value;
        }

        public string ColumnName { get; private set; }
        public Type DataType { get; private set; }
        public object Value { get; set; }
    }

    public class Identity
    {
        private readonly List<IdentityColumn> columns = new List<IdentityColumn>();

        public Identity(params DataColumn[] keyColumns)
        {
            foreach (DataColumn column in keyColumns)
                columns.Add(new IdentityColumn(column.ColumnName, column.DataType, DBNull.Value));
        }

        public Identity(DataField[] fields)
        {
            foreach (DataField field in fields)
                columns.Add(new IdentityColumn(field.Name, field.Value == null ? typeof(object) : field.Value.GetType(), field.Value));
        }

        public IList<IdentityColumn> Columns { get { return columns; } }

        /// <summary>The key of a row: its table's primary key with the row's values.</summary>
        public static Identity DiscoverPrimaryKey(DataRow row)
        {
            Identity identity = new Identity(row.Table.PrimaryKey);
            foreach (IdentityColumn column in identity.columns)
                column.Value = row[column.ColumnName, row.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Default];
            return identity;
        }

        /// <summary>The criteria that select the row of this key.</summary>
        public Criteria ToCriteria()
        {
            Criteria result = null;
            foreach (IdentityColumn column in columns)
            {
                Criteria part = Criteria.EqualCriteria(column.ColumnName, column.Value);
                result = result == null ? part : Criteria.AndCriteria(result, part);
            }
            return result;
        }
    }
}
