// Stand-in for MGS.Data (MGS framework): query filters, ordering and sub-queries rendered as PostgreSQL text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MGS.Data
{
    public class Criteria
    {
        private readonly string sql;

        private Criteria(string sql)
        {
            this.sql = sql;
        }

        /// <summary>The WHERE condition, without the WHERE keyword.</summary>
        public string SQL { get { return sql; } }

        public override string ToString() { return sql; }

        public static Criteria CreateCriteriaBySQLText(string sqlText) { return new Criteria(sqlText); }

        public static Criteria EqualCriteria(string column, object value)
        {
            value = Plain(value);
            if (value == null || value == DBNull.Value)
                return IsNullCriteria(column);
            return Compare(column, "=", value);
        }

        public static Criteria GreaterThanCriteria(string column, object value) { return Compare(column, ">", value); }
        public static Criteria GreaterThanOrEqualCriteria(string column, object value) { return Compare(column, ">=", value); }
        public static Criteria LessThanCriteria(string column, object value) { return Compare(column, "<", value); }
        public static Criteria LessThanOrEqualCriteria(string column, object value) { return Compare(column, "<=", value); }

        public static Criteria LikeCriteria(string column, object value)
        {
            return new Criteria(column + " LIKE " + Literal(Convert.ToString(Plain(value), CultureInfo.InvariantCulture)));
        }

        public static Criteria BetweenCriteria(string column, object from, object to)
        {
            return new Criteria(column + " BETWEEN " + Literal(from) + " AND " + Literal(to));
        }

        public static Criteria IsNullCriteria(string column) { return new Criteria(column + " IS NULL"); }

        public static Criteria InCriteria(string column, Query query)
        {
            return new Criteria(column + " IN (" + query.SQL + ")");
        }

        public static Criteria InCriteria(string column, IEnumerable values)
        {
            List<string> items = new List<string>();
            foreach (object value in values)
                items.Add(Literal(value));
            return items.Count == 0 ? new Criteria("1 = 0") : new Criteria(column + " IN (" + string.Join(", ", items.ToArray()) + ")");
        }

        public static Criteria AndCriteria(Criteria left, Criteria right) { return Join(left, "AND", right); }
        public static Criteria OrCriteria(Criteria left, Criteria right) { return Join(left, "OR", right); }

        public static Criteria NotCriteria(Criteria criteria) { return new Criteria("NOT (" + criteria.sql + ")"); }

        private static Criteria Join(Criteria left, string op, Criteria right)
        {
            if (left == null) return right;
            if (right == null) return left;
            return new Criteria("(" + left.sql + ") " + op + " (" + right.sql + ")");
        }

        private static Criteria Compare(string column, string op, object value)
        {
            return new Criteria(column + " " + op + " " + Literal(value));
        }

        private static object Plain(object value)
        {
            Identity identity = value as Identity;
            return identity != null ? identity.Columns[0].Value : value;
        }

        /// <summary>A value written as a PostgreSQL literal.</summary>
        public static string Literal(object value)
        {
            value = Plain(value);
            if (value == null || value == DBNull.Value) return "NULL";
            if (value is string || value is char) return "'" + value.ToString().Replace("'", "''") + "'";
            if (value is bool) return (bool)value ? "TRUE" : "FALSE";
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'::timestamp";
            if (value is Enum) return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is float) return ((float)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return "'" + value.ToString().Replace("'", "''") + "'";
        }
    }

    public enum OrderingType
    {
        Ascending,
        Descending
    }

    public class OrderByItem
    {
        public OrderByItem(string column, OrderingType ordering)
        {
            Column = column;
            Ordering = ordering;
        }

        public string Column { get; private set; }
        public OrderingType Ordering { get; private set; }
    }

    public class OrderBy
    {
        private readonly List<OrderByItem> items = new List<OrderByItem>();

        public OrderBy() { }

        public OrderBy(OrderByItem item) { items.Add(item); }

        public void Add(OrderByItem item) { items.Add(item); }

        public int Count { get { return items.Count; } }

        /// <summary>The ORDER BY list, without the keywords.</summary>
        public string SQL
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (OrderByItem item in items)
                {
                    if (text.Length > 0) text.Append(", ");
                    text.Append(item.Column).Append(item.Ordering == OrderingType.Descending ? " DESC" : " ASC");
                }
                return text.ToString();
            }
        }
    }

    public class QueryParameter
    {
        public QueryParameter(string columnName) { ColumnName = columnName; }
        public string ColumnName { get; private set; }
    }

    public class QueryParameterCollection : List<QueryParameter> { }

    /// <summary>A SELECT over one table, used as a sub-query.</summary>
    public class Query
    {
        private Query(string sql) { SQL = sql; }

        public string SQL { get; private set; }

        public static Query SelectQuery(string tableName, QueryParameterCollection parameters)
        {
            return SelectQuery(tableName, parameters, null);
        }

        public static Query SelectQuery(string tableName, QueryParameterCollection parameters, Criteria criteria)
        {
            List<string> names = new List<string>();
            foreach (QueryParameter parameter in parameters)
                names.Add(parameter.ColumnName);
            string columns = names.Count == 0 ? "*" : string.Join(", ", names.ToArray());
            return new Query("SELECT " + columns + " FROM " + tableName + (criteria == null ? "" : " WHERE " + criteria.SQL));
        }
    }
}
