// Stand-in for MGS.Infra.Tiers (MGS framework): runs SQL against the PostgreSQL database named by App.config.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using MGS.Data;
using Npgsql;

namespace MGS.Infra.Tiers
{
    public class QueryBFL
    {
        private static string connectionString;

        /// <summary>The connection string: App.config's ConnectionString setting unless set here.</summary>
        public static string ConnectionString
        {
            get { return connectionString ?? ConfigurationManager.AppSettings["ConnectionString"]; }
            set { connectionString = value; }
        }

        public static NpgsqlConnection OpenConnection()
        {
            NpgsqlConnection connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public DataTable ExecuteDataTable(Query query)
        {
            return ExecuteDataTable(query.SQL);
        }

        /// <summary>Runs a query; @p0, @p1 … in the text stand for the arguments.</summary>
        public static DataTable ExecuteDataTable(string sql, params object[] args)
        {
            DataTable table = new DataTable();
            using (NpgsqlConnection connection = OpenConnection())
                Fill(table, Command(connection, null, sql, args));
            return table;
        }

        public static object ExecuteScalar(string sql, params object[] args)
        {
            using (NpgsqlConnection connection = OpenConnection())
                return Command(connection, null, sql, args).ExecuteScalar();
        }

        public static int ExecuteNonQuery(string sql, params object[] args)
        {
            using (NpgsqlConnection connection = OpenConnection())
                return Command(connection, null, sql, args).ExecuteNonQuery();
        }

        public static NpgsqlCommand Command(NpgsqlConnection connection, NpgsqlTransaction transaction, string sql, params object[] args)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, connection, transaction);
            for (int i = 0; i < args.Length; i++)
                command.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
            return command;
        }

        /// <summary>Fills a table from a command: columns matched by name whatever their case, new ones named as the entities spell them.</summary>
        public static void Fill(DataTable table, NpgsqlCommand command)
        {
            using (NpgsqlDataReader reader = command.ExecuteReader())
            {
                DataColumn[] targets = new DataColumn[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    string name = reader.GetName(i);
                    int index = IndexOf(table.Columns, name);
                    targets[i] = index >= 0 ? table.Columns[index]
                        : table.Columns.Add(DescriptorManager.ColumnNameAsDeclared(name), reader.GetFieldType(i));
                }
                table.BeginLoadData();
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < targets.Length; i++)
                    {
                        object value = reader.GetValue(i);
                        if (value != DBNull.Value && value.GetType() != targets[i].DataType && !(value is Array))
                            value = Convert.ChangeType(value, targets[i].DataType);
                        row[targets[i]] = value;
                    }
                    table.Rows.Add(row);
                }
                table.EndLoadData();
                table.AcceptChanges();
            }
        }

        private static int IndexOf(DataColumnCollection columns, string name)
        {
            for (int i = 0; i < columns.Count; i++)
                if (string.Equals(columns[i].ColumnName, name, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        private static readonly Dictionary<string, HashSet<string>> tableColumns = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The columns that a table of the database has (lower case).</summary>
        public static HashSet<string> ColumnsOf(NpgsqlConnection connection, string tableName)
        {
            lock (tableColumns)
            {
                HashSet<string> columns;
                if (!tableColumns.TryGetValue(tableName, out columns))
                {
                    columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    NpgsqlCommand command = Command(connection, null,
                        "SELECT column_name FROM information_schema.columns WHERE table_schema = current_schema() AND table_name = lower(@p0)", tableName);
                    using (NpgsqlDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            columns.Add(reader.GetString(0));
                    tableColumns[tableName] = columns;
                }
                return columns;
            }
        }
    }
}
