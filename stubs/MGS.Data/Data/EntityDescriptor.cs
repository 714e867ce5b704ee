// Stand-in for MGS.Data (MGS framework): entity descriptions read from the table classes' attributes.
using System;
using System.Collections.Generic;

namespace MGS.Data
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class EntityDescriptorAttribute : Attribute
    {
        public EntityDescriptorAttribute(string tableName, string entityName, string schemaName)
        {
            TableName = tableName;
            EntityName = entityName;
            SchemaName = schemaName;
        }

        public string TableName { get; private set; }
        public string EntityName { get; private set; }
        public string SchemaName { get; private set; }
        public string SequenceName { get; set; }
        public string ViewName { get; set; }
        public string InsertSpName { get; set; }
        public string UpdateSpName { get; set; }
    }

    public class EntityDescriptor
    {
        internal EntityDescriptor(EntityDescriptorAttribute attribute)
        {
            TableName = attribute.TableName;
            EntityName = attribute.EntityName;
            ViewName = string.IsNullOrEmpty(attribute.ViewName) ? attribute.TableName : attribute.ViewName;
            SequenceName = attribute.SequenceName;
        }

        public string TableName { get; private set; }
        public string EntityName { get; private set; }
        public string ViewName { get; private set; }
        public string SequenceName { get; private set; }
    }

    public static class DescriptorManager
    {
        private static readonly Dictionary<string, string> columnNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public static EntityDescriptor GetEntityDescriptor(Type type)
        {
            object[] attributes = type.GetCustomAttributes(typeof(EntityDescriptorAttribute), true);
            return attributes.Length == 0 ? null : new EntityDescriptor((EntityDescriptorAttribute)attributes[0]);
        }

        internal static void RegisterColumnName(string name)
        {
            lock (columnNames)
                columnNames[name] = name;
        }

        /// <summary>The column name as the entity classes spell it (PostgreSQL folds unquoted names to lower case).</summary>
        public static string ColumnNameAsDeclared(string name)
        {
            string declared;
            lock (columnNames)
                return columnNames.TryGetValue(name, out declared) ? declared : name;
        }
    }
}
