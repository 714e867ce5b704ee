/*
 * Typed table and row wrappers for FinAccCodeCategory, built on the MGS.Data DataTableBase. The
 * static column fields are filled by InitDataColumns in the static constructor and again in every
 * instance constructor. Only the parameterless constructor adds those columns to the table, sets
 * the key and calls CustomizeTable. The nested row class reads and writes cells by the ColumnName
 * of those same static fields.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base {
    /// <summary>
    /// Summary description for FinAccCodeCategoryTableBase
    /// </summary>
    [EntityDescriptor(
    "FinAccCodeCategory",
    "FinAccCodeCategory",
    "Dalvonor.Treasury",
    ViewName="v_FinAccCategory",
    SequenceName = "AutoIncrement"
    )]
    public class FinAccCodeCategoryTableBase : DataTableBase {

        // Data columns definition		
        public static DataColumnBase FinAccCategoryID;
        public static DataColumnBase FinAccID;
        public static DataColumnBase CategoryPersianName;
        public static DataColumnBase CategoryEnglishName;
        public static DataColumnBase FinAccCodeCategoryID;

        /// <summary>
        /// InitDataColumns must run before AddDataColumnTable so the static fields hold this
        /// construction's columns before they are added. Because the fields are static, each
        /// construction rewrites them for every instance and for the row class.
        /// </summary>
        public FinAccCodeCategoryTableBase() {
            InitDataColumns();
            AddDataColumnTable();
        }

        static FinAccCodeCategoryTableBase() {
            InitDataColumns();
        }

        /// <summary>
        /// Wraps an existing DataTable without calling AddDataColumnTable, so no columns are added,
        /// no key is set and CustomizeTable does not run. The wrapped table must already have
        /// columns with these names, or the row properties fail.
        /// </summary>
        protected FinAccCodeCategoryTableBase(DataTable dt) : base(dt) {
            InitDataColumns();
        }

        public static explicit operator FinAccCodeCategoryTableBase(DataTable dt)
        {
            return new FinAccCodeCategoryTableBase(dt);
        }

        /// <summary>
        /// A null argument throws NullReferenceException instead of returning null.
        /// </summary>
        public static explicit operator DataTable(FinAccCodeCategoryTableBase dt){
            return dt.ADODataTable;
        }
        
        private static void InitDataColumns() {
            FinAccCategoryID = AddDataColumn(false, "FinAccCategoryID", typeof(System.Single), null, 9, false);
            FinAccID = AddDataColumn(false, "FinAccID", typeof(System.Single), null, 9, false);
            CategoryPersianName = AddDataColumn(true, "CategoryPersianName", typeof(System.String), null, 100, false);
            CategoryEnglishName = AddDataColumn(true, "CategoryEnglishName", typeof(System.String), null, 100, false);
            // The last argument is true only for this column, which is also the one made primary
            // key below. The first argument is true only for the two name columns.
            FinAccCodeCategoryID = AddDataColumn(false, "FinAccCodeCategoryID", typeof(System.Single), null, 9, true);
        }

        private void AddDataColumnTable() {
            // Add columns to table
            this.Columns.Add(FinAccCategoryID);
            this.Columns.Add(FinAccID);
            this.Columns.Add(CategoryPersianName);
            this.Columns.Add(CategoryEnglishName);
            this.Columns.Add(FinAccCodeCategoryID);
            this.PrimaryKey = new DataColumnBase[] { FinAccCodeCategoryID };

            CustomizeTable();
        }

        /// <summary>
        /// Runs from the parameterless constructor, so an override executes before any derived
        /// constructor body and must not depend on what that body sets.
        /// </summary>
        protected virtual void CustomizeTable(){
            //Override Me
        }

        public FinAccCodeCategoryDataRowBase NewRow() {
            return new FinAccCodeCategoryDataRowBase((DataRow)base.NewRow());
        }

        public static string DataTableName {
            get {
                return DescriptorManager.GetEntityDescriptor(typeof(FinAccCodeCategoryTableBase)).TableName;
            }
        }

        public class FinAccCodeCategoryDataRowBase : DataRowBase {
            #region Constructor

            public FinAccCodeCategoryDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
            {
            }

            #endregion


            #region Properties

            /// <summary>
            /// The getter unboxes the cell straight to Single, so DBNull.Value or a value boxed as
            /// another type throws InvalidCastException. A Single holds whole numbers exactly only
            /// up to 16,777,216; 16,777,217 reads back as 16,777,216.
            /// </summary>
            public System.Single FinAccCategoryID {
                get {
                    return (System.Single)base[FinAccCodeCategoryTableBase.FinAccCategoryID.ColumnName];
                }
                set {
                    base[FinAccCodeCategoryTableBase.FinAccCategoryID.ColumnName] = value;
                }
            }

            public System.Single FinAccID {
                get {
                    return (System.Single)base[FinAccCodeCategoryTableBase.FinAccID.ColumnName];
                }
                set {
                    base[FinAccCodeCategoryTableBase.FinAccID.ColumnName] = value;
                }
            }

            public System.String CategoryPersianName {
                get {
                    return (System.String)base[FinAccCodeCategoryTableBase.CategoryPersianName.ColumnName];
                }
                set {
                    base[FinAccCodeCategoryTableBase.CategoryPersianName.ColumnName] = value;
                }
            }

            public System.String CategoryEnglishName {
                get {
                    return (System.String)base[FinAccCodeCategoryTableBase.CategoryEnglishName.ColumnName];
                }
                set {
                    base[FinAccCodeCategoryTableBase.CategoryEnglishName.ColumnName] = value;
                }
            }

            public System.Single FinAccCodeCategoryID {
                get {
                    return (System.Single)base[FinAccCodeCategoryTableBase.FinAccCodeCategoryID.ColumnName];
                }
                set {
                    base[FinAccCodeCategoryTableBase.FinAccCodeCategoryID.ColumnName] = value;
                }
            }

            #endregion
        }
    }
}
