// Stand-in for MGS.Infra.Tiers (MGS framework): the facade that reads and writes one entity's table in PostgreSQL.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;
using Npgsql;

namespace MGS.Infra.Tiers.Interfaces
{
    public interface IBusinessFacadeLayerBase
    {
        Criteria Criteria { get; set; }
        OrderBy OrderBy { get; set; }
        List<FacadeRelation> Relations { get; }
        DataTableBase Data { get; }
        DataTableBase CreateTable();
        DataTableBase GetByCriteria(Criteria criteria);
        DataTableBase GetByCriteria(Criteria criteria, OrderBy orderBy);
        DataRowBase GetByID(Identity id);
        int LoadData();
        void SaveChanges(DataTable table);
    }
}

namespace MGS.Infra.Tiers
{
    /// <summary>A master-detail link: the child facade's rows whose key column (the Identity) holds the master's key.</summary>
    public class FacadeRelation
    {
        public FacadeRelation(IBusinessFacadeLayerBase child, Identity foreignKey)
        {
            Child = child;
            ForeignKey = foreignKey;
        }

        public IBusinessFacadeLayerBase Child { get; private set; }
        public Identity ForeignKey { get; private set; }
        public string ForeignKeyColumn { get { return ForeignKey.Columns[0].ColumnName; } }
    }

    public class BusinessFacadeLayerBase : QueryBFL, IBusinessFacadeLayerBase
    {
        private readonly Type tableType;
        private readonly EntityDescriptor descriptor;
        private readonly List<FacadeRelation> relations = new List<FacadeRelation>();
        private DataTableBase data;

        /// <param name="tableType">The entity's typed table class (a DataTableBase with an EntityDescriptor).</param>
        public BusinessFacadeLayerBase(Type tableType)
        {
            this.tableType = tableType;
            descriptor = DescriptorManager.GetEntityDescriptor(tableType);
        }

        public Criteria Criteria { get; set; }
        public OrderBy OrderBy { get; set; }
        public List<FacadeRelation> Relations { get { return relations; } }
        public string TableName { get { return descriptor.TableName; } }
        public string ViewName { get { return descriptor.ViewName; } }

        /// <summary>The rows of the last LoadData, or an empty table of the entity.</summary>
        public DataTableBase Data
        {
            get { return data ?? (data = CreateTable()); }
        }

        public DataTableBase CreateTable()
        {
            return (DataTableBase)Activator.CreateInstance(tableType);
        }

        public virtual DataTableBase GetByCriteria(Criteria criteria)
        {
            return GetByCriteria(criteria, null);
        }

        public virtual DataTableBase GetByCriteria(Criteria criteria, OrderBy orderBy)
        {
            string sql = "SELECT * FROM " + ViewName
                + (criteria == null ? "" : " WHERE " + criteria.SQL)
                + (orderBy == null || orderBy.Count == 0 ? "" : " ORDER BY " + orderBy.SQL);
            DataTableBase table = CreateTable();
            using (NpgsqlConnection connection = OpenConnection())
                Fill(table.ADODataTable, Command(connection, null, sql));
            return table;
        }

        public virtual DataRowBase GetByID(Identity id)
        {
            DataTableBase table = GetByCriteria(id.ToCriteria());
            return table.Rows.Count == 0 ? null : new DataRowBase(table.Rows[0]);
        }

        public virtual int GetRecordCount(Criteria criteria)
        {
            return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM " + ViewName + (criteria == null ? "" : " WHERE " + criteria.SQL)));
        }

        public int GetRecordCount(Criteria criteria, object unused)
        {
            return GetRecordCount(criteria);
        }

        /// <summary>Loads Data by the facade's Criteria and OrderBy; returns the number of rows.</summary>
        public virtual int LoadData()
        {
            data = GetByCriteria(Criteria, OrderBy);
            return data.Rows.Count;
        }

        public virtual void Insert(FreeDataRow row, out Identity id)
        {
            DataRow dataRow = (DataRow)row;
            using (NpgsqlConnection connection = OpenConnection())
                InsertRow(connection, null, dataRow);
            id = Identity.DiscoverPrimaryKey(dataRow);
        }

        public virtual void Insert(FreeDataRow row)
        {
            Identity id;
            Insert(row, out id);
        }

        public virtual void Update(FreeDataRow row)
        {
            using (NpgsqlConnection connection = OpenConnection())
                UpdateRow(connection, null, (DataRow)row);
        }

        public virtual void Delete(Identity id)
        {
            ExecuteNonQuery("DELETE FROM " + TableName + " WHERE " + id.ToCriteria().SQL);
        }

        /// <summary>Writes a table's added, changed and deleted rows, and those of the related child tables, in one transaction.</summary>
        public virtual void SaveChanges(DataTable table)
        {
            using (NpgsqlConnection connection = OpenConnection())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                SaveChanges(connection, transaction, table);
                transaction.Commit();
            }
            table.AcceptChanges();
        }

        public virtual void SaveChanges(NpgsqlConnection connection, NpgsqlTransaction transaction, DataTable table)
        {
            foreach (DataRow row in table.Rows.Cast<DataRow>().ToArray())
            {
                switch (row.RowState)
                {
                    case DataRowState.Added: InsertRow(connection, transaction, row); break;
                    case DataRowState.Modified: UpdateRow(connection, transaction, row); break;
                    case DataRowState.Deleted: DeleteRow(connection, transaction, row); break;
                    // An unchanged master still carries the child rows edited under it.
                    default:
                        foreach (FacadeRelation relation in relations)
                            SaveChildRows(connection, transaction, row, relation);
                        break;
                }
            }
        }

        public void InsertRow(NpgsqlConnection connection, NpgsqlTransaction transaction, DataRow row)
        {
            HashSet<string> stored = ColumnsOf(connection, TableName);
            List<DataColumn> columns = row.Table.Columns.Cast<DataColumn>().Where(c => stored.Contains(c.ColumnName)).ToList();
            List<DataColumn> values = columns.Where(c => !DataColumnBase.IsIdentity(c)).ToList();
            List<DataColumn> generated = columns.Where(c => DataColumnBase.IsIdentity(c)).ToList();
            StringBuilder sql = new StringBuilder("INSERT INTO " + TableName);
            sql.Append(values.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", values.Select(c => c.ColumnName)) + ") VALUES ("
                + string.Join(", ", values.Select((c, i) => "@p" + i)) + ")");
            if (generated.Count > 0)
                sql.Append(" RETURNING " + string.Join(", ", generated.Select(c => c.ColumnName)));
            NpgsqlCommand command = Command(connection, transaction, sql.ToString(), values.Select(c => row[c]).ToArray());
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                if (generated.Count > 0 && reader.Read())
                {
                    // The child rows are found by the temporary key, then follow the master to its new one.
                    List<DataRow> children = new List<DataRow>();
                    foreach (FacadeRelation relation in relations)
                        children.AddRange(ChildRows(row, relation));
                    for (int i = 0; i < generated.Count; i++)
                    {
                        object newKey = Convert.ChangeType(reader.GetValue(i), generated[i].DataType);
                        row[generated[i]] = newKey;
                        if (i == 0)
                            foreach (FacadeRelation relation in relations)
                                foreach (DataRow child in children)
                                    if (child.Table.Columns.Contains(relation.ForeignKeyColumn))
                                        child[relation.ForeignKeyColumn] = newKey;
                    }
                }
            }
            foreach (FacadeRelation relation in relations)
                SaveChildRows(connection, transaction, row, relation);
        }

        public void UpdateRow(NpgsqlConnection connection, NpgsqlTransaction transaction, DataRow row)
        {
            HashSet<string> stored = ColumnsOf(connection, TableName);
            DataColumn[] key = row.Table.PrimaryKey;
            List<DataColumn> values = row.Table.Columns.Cast<DataColumn>()
                .Where(c => stored.Contains(c.ColumnName) && !DataColumnBase.IsIdentity(c) && !key.Contains(c)).ToList();
            List<object> args = values.Select(c => row[c]).ToList();
            string set = string.Join(", ", values.Select((c, i) => c.ColumnName + " = @p" + i));
            string where = string.Join(" AND ", key.Select((c, i) => c.ColumnName + " = @p" + (values.Count + i)));
            args.AddRange(key.Select(c => row[c, row.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current]));
            if (values.Count > 0)
                Command(connection, transaction, "UPDATE " + TableName + " SET " + set + " WHERE " + where, args.ToArray()).ExecuteNonQuery();
            foreach (FacadeRelation relation in relations)
                SaveChildRows(connection, transaction, row, relation);
        }

        public void DeleteRow(NpgsqlConnection connection, NpgsqlTransaction transaction, DataRow row)
        {
            DataColumn[] key = row.Table.PrimaryKey;
            object[] args = key.Select(c => row[c, DataRowVersion.Original]).ToArray();
            foreach (FacadeRelation relation in relations)
                Command(connection, transaction, "DELETE FROM " + ((BusinessFacadeLayerBase)relation.Child).TableName
                    + " WHERE " + relation.ForeignKeyColumn + " = @p0", args[0]).ExecuteNonQuery();
            Command(connection, transaction, "DELETE FROM " + TableName + " WHERE "
                + string.Join(" AND ", key.Select((c, i) => c.ColumnName + " = @p" + i)), args).ExecuteNonQuery();
        }

        /// <summary>The rows of a related child table that the master row holds, where the caller's data set carries them.</summary>
        public virtual IEnumerable<DataRow> ChildRows(DataRow master, FacadeRelation relation)
        {
            DataTable children = RelatedTable(master, relation);
            if (children == null) return new DataRow[0];
            object key = master[master.Table.PrimaryKey[0], master.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current];
            return children.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted
                && Equals(Convert.ToString(r[relation.ForeignKeyColumn]), Convert.ToString(key))).ToArray();
        }

        /// <summary>The table of child rows that belongs to a master table: registered by whoever loaded them.</summary>
        public static DataTable RelatedTable(DataRow master, FacadeRelation relation)
        {
            object table = master.Table.ExtendedProperties[relation];
            return table as DataTable;
        }

        private void SaveChildRows(NpgsqlConnection connection, NpgsqlTransaction transaction, DataRow master, FacadeRelation relation)
        {
            DataTable children = RelatedTable(master, relation);
            if (children == null) return;
            object key = master[master.Table.PrimaryKey[0]];
            DataRow[] rows = children.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged
                && Equals(Convert.ToString(r[relation.ForeignKeyColumn, r.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current]), Convert.ToString(key))).ToArray();
            BusinessFacadeLayerBase child = (BusinessFacadeLayerBase)relation.Child;
            foreach (DataRow row in rows)
            {
                switch (row.RowState)
                {
                    case DataRowState.Added: child.InsertRow(connection, transaction, row); break;
                    case DataRowState.Modified: child.UpdateRow(connection, transaction, row); break;
                    case DataRowState.Deleted: child.DeleteRow(connection, transaction, row); break;
                }
                row.AcceptChanges();
            }
        }
    }
}
