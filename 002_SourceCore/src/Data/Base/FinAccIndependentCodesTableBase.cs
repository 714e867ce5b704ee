/*
 * Typed table and row wrappers for the five-column FinAccIndependentCodes entity. Shared static
 * DataColumnBase fields are built by InitDataColumns, added to the table in declaration order, and
 * FinAccIndependentID is made the primary key. The nested row class exposes each cell as a typed
 * property keyed by those fields' ColumnName values. Unlike the other bases with a sequence, the
 * EntityDescriptor here gives no ViewName.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base {
    /// <summary>
    /// Summary description for FinAccIndependentCodesTableBase
    /// </summary>
    [EntityDescriptor(
    "FinAccIndependentCodes",
    "FinAccIndependentCodes",
    "Dalvonor.Treasury",
    SequenceName = "AutoIncrement"
    )]
    public class FinAccIndependentCodesTableBase : DataTableBase {

        // Data columns definition		
        public static DataColumnBase FinAccIndependentID;
        public static DataColumnBase FinInDepCode;
        public static DataColumnBase FinInDepFarsiName;
        public static DataColumnBase FinInDepEnglishName;
        public static DataColumnBase FinInDepIsBlock;

        /// <summary>
        /// Builds the five columns, then adds them and sets the key; the static fields are
        /// rewritten on every construction.
        /// </summary>
        public FinAccIndependentCodesTableBase() {
            InitDataColumns();
            AddDataColumnTable();
        }

        static FinAccIndependentCodesTableBase() {
            InitDataColumns();
        }

        /// <summary>
        /// Wrapping an existing table skips AddDataColumnTable, so the caller's table keeps its own
        /// columns and key, and CustomizeTable never runs.
        /// </summary>
        protected FinAccIndependentCodesTableBase(DataTable dt) : base(dt) {
            InitDataColumns();
        }

        public static explicit operator FinAccIndependentCodesTableBase(DataTable dt)
        {
            return new FinAccIndependentCodesTableBase(dt);
        }

        public static explicit operator DataTable(FinAccIndependentCodesTableBase dt){
            return dt.ADODataTable;
        }
        
        private static void InitDataColumns() {
            // The only column here with the last argument true, matching the primary key chosen
            // below.
            FinAccIndependentID = AddDataColumn(false, "FinAccIndependentID", typeof(System.Single), null, 9, true);
            FinInDepCode = AddDataColumn(false, "FinInDepCode", typeof(System.String), null, 15, false);
            FinInDepFarsiName = AddDataColumn(false, "FinInDepFarsiName", typeof(System.String), null, 100, false);
            FinInDepEnglishName = AddDataColumn(true, "FinInDepEnglishName", typeof(System.String), null, 100, false);
            // FinInDepIsBlock is the only column in these files given a non-null fourth argument,
            // 0. FinInDepFarsiName, unlike the English name, is passed false as the first
            // argument.
            FinInDepIsBlock = AddDataColumn(false, "FinInDepIsBlock", typeof(System.Boolean), 0, 1, false);
        }

        private void AddDataColumnTable() {
            // Add columns to table
            this.Columns.Add(FinAccIndependentID);
            this.Columns.Add(FinInDepCode);
            this.Columns.Add(FinInDepFarsiName);
            this.Columns.Add(FinInDepEnglishName);
            this.Columns.Add(FinInDepIsBlock);
            // Single-column key on FinAccIndependentID; FinInDepCode is not part of it.
            this.PrimaryKey = new DataColumnBase[] { FinAccIndependentID };

            CustomizeTable();
        }

        protected virtual void CustomizeTable(){
            //Override Me
        }

        /// <summary>
        /// The cast to DataRow throws InvalidCastException if the base NewRow returns anything
        /// else.
        /// </summary>
        public FinAccIndependentCodesDataRowBase NewRow() {
            return new FinAccIndependentCodesDataRowBase((DataRow)base.NewRow());
        }

        public static string DataTableName {
            get {
                return DescriptorManager.GetEntityDescriptor(typeof(FinAccIndependentCodesTableBase)).TableName;
            }
        }

        public class FinAccIndependentCodesDataRowBase : DataRowBase {
            #region Constructor

            public FinAccIndependentCodesDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
            {
            }

            #endregion


            #region Properties

            /// <summary>
            /// Stored as Single, so key values above 16,777,216 are not all exact: 16,777,217 reads
            /// back as 16,777,216.
            /// </summary>
            public System.Single FinAccIndependentID {
                get {
                    return (System.Single)base[FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName];
                }
                set {
                    base[FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName] = value;
                }
            }

            public System.String FinInDepCode {
                get {
                    return (System.String)base[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName];
                }
                set {
                    base[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName] = value;
                }
            }

            public System.String FinInDepFarsiName {
                get {
                    return (System.String)base[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName];
                }
                set {
                    base[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName] = value;
                }
            }

            public System.String FinInDepEnglishName {
                get {
                    return (System.String)base[FinAccIndependentCodesTableBase.FinInDepEnglishName.ColumnName];
                }
                set {
                    base[FinAccIndependentCodesTableBase.FinInDepEnglishName.ColumnName] = value;
                }
            }

            /// <summary>
            /// Unboxes straight to Boolean; a DBNull.Value or an Int32 in the cell throws
            /// InvalidCastException rather than mapping to false.
            /// </summary>
            public System.Boolean FinInDepIsBlock {
                get {
                    return (System.Boolean)base[FinAccIndependentCodesTableBase.FinInDepIsBlock.ColumnName];
                }
                set {
                    base[FinAccIndependentCodesTableBase.FinInDepIsBlock.ColumnName] = value;
                }
            }            
            #endregion
        }
    }
}
