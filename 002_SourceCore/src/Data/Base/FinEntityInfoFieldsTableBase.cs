/*
 * Typed table and row wrappers for the six-column FinEntityInfoFields entity, declared partial so
 * another part of the class can add members. InitDataColumns fills shared static column fields,
 * the parameterless constructor adds them and sets FinEntityFieldID as the key, and CustomizeTable
 * runs last. Its EntityDescriptor names no SequenceName or ViewName, and every column is passed
 * false as the last AddDataColumn argument, unlike the other tables here. The nested row class
 * reads and writes each cell through the static fields' ColumnName.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base {
    /// <summary>
    /// Summary description for FinEntityInfoFieldsTableBase
    /// </summary>
    [EntityDescriptor(
    "FinEntityInfoFields",
    "FinEntityInfoFields",
    "Dalvonor.Treasury"
    )]
    public partial class FinEntityInfoFieldsTableBase : DataTableBase {

        // Data columns definition		
        public static DataColumnBase FinEntityFieldID;
        public static DataColumnBase FinEntityID;
        public static DataColumnBase FinEntityItemID;
        public static DataColumnBase FinEntityFieldName;
        public static DataColumnBase FinEntityFieldDesc;
        public static DataColumnBase FinEntityFieldType;

        /// <summary>
        /// Columns must be initialised before they are added; since the fields are static,
        /// constructing this table also repoints them for all existing instances.
        /// </summary>
        public FinEntityInfoFieldsTableBase() {
            InitDataColumns();
            AddDataColumnTable();
        }

        static FinEntityInfoFieldsTableBase() {
            InitDataColumns();
        }

        /// <summary>
        /// Reached from the explicit DataTable conversion. Only the static fields are refreshed;
        /// the given table's schema is used unchanged and no key is set here.
        /// </summary>
        protected FinEntityInfoFieldsTableBase(DataTable dt) : base(dt) {
            InitDataColumns();
        }

        public static explicit operator FinEntityInfoFieldsTableBase(DataTable dt)
        {
            return new FinEntityInfoFieldsTableBase(dt);
        }

        public static explicit operator DataTable(FinEntityInfoFieldsTableBase dt){
            return dt.ADODataTable;
        }
        
        private static void InitDataColumns() {
            // The key column is Int64 with size 8, the only Int64 column in these files, and like
            // all columns in this table its last argument is false.
            FinEntityFieldID = AddDataColumn(false, "FinEntityFieldID", typeof(System.Int64), null, 8, false);
            // FinEntityID and FinEntityItemID are the only columns here passed true as the first
            // argument; both are Single.
            FinEntityID = AddDataColumn(true, "FinEntityID", typeof(System.Single), null, 9, false);
            FinEntityItemID = AddDataColumn(true, "FinEntityItemID", typeof(System.Single), null, 9, false);
            FinEntityFieldName = AddDataColumn(false, "FinEntityFieldName", typeof(System.String), null, 200, false);
            FinEntityFieldDesc = AddDataColumn(false, "FinEntityFieldDesc", typeof(System.String), null, 50, false);
            FinEntityFieldType = AddDataColumn(false, "FinEntityFieldType", typeof(System.Int32), null, 2, false);
        }

        private void AddDataColumnTable() {
            // Add columns to table
            this.Columns.Add(FinEntityFieldID);
            this.Columns.Add(FinEntityID);
            this.Columns.Add(FinEntityItemID);
            this.Columns.Add(FinEntityFieldName);
            this.Columns.Add(FinEntityFieldDesc);
            this.Columns.Add(FinEntityFieldType);
            // Key and hook come last, so a CustomizeTable override in the other part of this
            // partial class sees all six columns and the key.
            this.PrimaryKey = new DataColumnBase[] { FinEntityFieldID };

            CustomizeTable();
        }

        protected virtual void CustomizeTable(){
            //Override Me
        }

        /// <summary>
        /// Returns a typed wrapper around the base NewRow result; the DataRow cast throws
        /// InvalidCastException if that result is of another type.
        /// </summary>
        public FinEntityInfoFieldsDataRowBase NewRow() {
            return new FinEntityInfoFieldsDataRowBase((DataRow)base.NewRow());
        }

        public static string DataTableName {
            get {
                return DescriptorManager.GetEntityDescriptor(typeof(FinEntityInfoFieldsTableBase)).TableName;
            }
        }

        public class FinEntityInfoFieldsDataRowBase : DataRowBase {
            #region Constructor

            public FinEntityInfoFieldsDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
            {
            }

            #endregion


            #region Properties

            /// <summary>
            /// Unboxing requires a boxed Int64 in the cell; an Int32 or Decimal value throws
            /// InvalidCastException even if it would fit.
            /// </summary>
            public System.Int64 FinEntityFieldID {
                get {
                    return (System.Int64)base[FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName];
                }
                set {
                    base[FinEntityInfoFieldsTableBase.FinEntityFieldID.ColumnName] = value;
                }
            }

            /// <summary>
            /// Single storage, so IDs above 16,777,216 lose exactness: 16,777,217 reads back as
            /// 16,777,216. A DBNull.Value in this optional column makes the getter throw
            /// InvalidCastException.
            /// </summary>
            public System.Single FinEntityID {
                get {
                    return (System.Single)base[FinEntityInfoFieldsTableBase.FinEntityID.ColumnName];
                }
                set {
                    base[FinEntityInfoFieldsTableBase.FinEntityID.ColumnName] = value;
                }
            }

            public System.Single FinEntityItemID {
                get {
                    return (System.Single)base[FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName];
                }
                set {
                    base[FinEntityInfoFieldsTableBase.FinEntityItemID.ColumnName] = value;
                }
            }

            public System.String FinEntityFieldName {
                get {
                    return (System.String)base[FinEntityInfoFieldsTableBase.FinEntityFieldName.ColumnName];
                }
                set {
                    base[FinEntityInfoFieldsTableBase.FinEntityFieldName.ColumnName] = value;
                }
            }

            public System.String FinEntityFieldDesc {
                get {
                    return (System.String)base[FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName];
                }
                set {
                    base[FinEntityInfoFieldsTableBase.FinEntityFieldDesc.ColumnName] = value;
                }
            }

            /// <summary>
            /// Cast straight to Int32, so the cell must hold a boxed Int32; the setter stores any
            /// int without range checks.
            /// </summary>
            public System.Int32 FinEntityFieldType {
                get {
                    return (System.Int32)base[FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName];
                }
                set {
                    base[FinEntityInfoFieldsTableBase.FinEntityFieldType.ColumnName] = value;
                }
            }            
            #endregion
        }
    }
}
