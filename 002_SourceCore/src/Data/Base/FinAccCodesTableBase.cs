/*
 * Typed table and row wrappers for the 24-column FinAccCodes entity, following the same pattern as
 * the other table bases here. InitDataColumns builds one DataColumnBase per column into shared
 * static fields, and AddDataColumnTable adds them to the table in the same order. It then makes
 * FinAccID the single primary key and hands control to the CustomizeTable hook. The nested
 * FinAccCodesDataRowBase exposes each cell as a typed property, looked up by the static field's
 * ColumnName, so the field names, the strings passed to AddDataColumn and the property casts must
 * stay in step.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base {
    /// <summary>
    /// Summary description for FinAccCodesTableBase
    /// </summary>
    [EntityDescriptor(
    "FinAccCodes",
    "FinAccCodes",
    "Dalvonor.Treasury",
    ViewName="v_FinAccCodes",
    SequenceName = "AutoIncrement"
    )]
    public class FinAccCodesTableBase : DataTableBase {

        // Data columns definition		
        public static DataColumnBase FinAccID;
        /// <summary>
        /// Each static field is shared by every instance and by the nested row class; a column
        /// added to InitDataColumns also needs a field here, a Columns.Add line and a row property.
        /// </summary>
        public static DataColumnBase FinAccCode;
        public static DataColumnBase CurrencyID;
        public static DataColumnBase FinAccPersianName;
        public static DataColumnBase FinAccEnglishName;
        public static DataColumnBase FinAccEssence;
        public static DataColumnBase FinAccHaveDocument;
        public static DataColumnBase FinAccHaveQty;
        public static DataColumnBase FinAccHaveTime;
        public static DataColumnBase FinAccHaveCurrency;
        public static DataColumnBase FinAccMinValRow;
        public static DataColumnBase FinAccMaxValRow;
        public static DataColumnBase FinAccDebitLimit;
        public static DataColumnBase FinAccCreditLimit;
        public static DataColumnBase FinAccIsBlock;
        public static DataColumnBase FinAccCompleteCodeWithDash;
        public static DataColumnBase CurrencyPersianName;
        public static DataColumnBase FinAccLevel;
        public static DataColumnBase FinAccHaveCenter;
        public static DataColumnBase FinAccParentID;
        public static DataColumnBase FinAccMinorCode;
        public static DataColumnBase FinAccEssenceDesc;
        public static DataColumnBase FinAccCompleteCode;
        public static DataColumnBase FinAccCompleteDesc;

        /// <summary>
        /// Schema-building constructor: refreshes the static fields first, then adds them, so
        /// adding a column without updating both methods leaves the table and the fields out of
        /// step.
        /// </summary>
        public FinAccCodesTableBase() {
            InitDataColumns();
            AddDataColumnTable();
        }

        /// <summary>
        /// Guarantees the static fields are set the first time the class or its row type touches
        /// them, even if no table has been constructed yet.
        /// </summary>
        static FinAccCodesTableBase() {
            InitDataColumns();
        }

        /// <summary>
        /// Used by the explicit conversion from DataTable. It refreshes the static fields but
        /// leaves the wrapped table's own columns and key as they are, and CustomizeTable is not
        /// called.
        /// </summary>
        protected FinAccCodesTableBase(DataTable dt) : base(dt) {
            InitDataColumns();
        }

        /// <summary>
        /// Every conversion creates a new wrapper around the same DataTable; two conversions of one
        /// table give two distinct wrapper objects.
        /// </summary>
        public static explicit operator FinAccCodesTableBase(DataTable dt)
        {
            return new FinAccCodesTableBase(dt);
        }

        public static explicit operator DataTable(FinAccCodesTableBase dt){
            return dt.ADODataTable;
        }
        
        /// <summary>
        /// All 24 calls share one argument order: a flag, the column name, the CLR type, a value
        /// that is null for every column here, a size, and a second flag.
        /// </summary>
        private static void InitDataColumns() {
            // The only call with the last argument true, matching the primary key set in
            // AddDataColumnTable.
            FinAccID = AddDataColumn(false, "FinAccID", typeof(System.Single), null, 9, true);
            FinAccCode = AddDataColumn(false, "FinAccCode", typeof(System.String), null, 20, false);
            // CurrencyID has the first argument true, unlike FinAccID, FinAccCode,
            // FinAccPersianName, FinAccEssence and FinAccIsBlock, which are the only columns here
            // passed false.
            CurrencyID = AddDataColumn(true, "CurrencyID", typeof(System.Single), null, 9, false);
            FinAccPersianName = AddDataColumn(false, "FinAccPersianName", typeof(System.String), null, 100, false);
            FinAccEnglishName = AddDataColumn(true, "FinAccEnglishName", typeof(System.String), null, 100, false);
            FinAccEssence = AddDataColumn(false, "FinAccEssence", typeof(System.Single), null, 9, false);
            // The four FinAccHave flags are Boolean with size 1 and the first argument true, so
            // their row getters meet the same cast rules as the other optional columns.
            FinAccHaveDocument = AddDataColumn(true, "FinAccHaveDocument", typeof(System.Boolean), null, 1, false);
            FinAccHaveQty = AddDataColumn(true, "FinAccHaveQty", typeof(System.Boolean), null, 1, false);
            FinAccHaveTime = AddDataColumn(true, "FinAccHaveTime", typeof(System.Boolean), null, 1, false);
            FinAccHaveCurrency = AddDataColumn(true, "FinAccHaveCurrency", typeof(System.Boolean), null, 1, false);
            FinAccMinValRow = AddDataColumn(true, "FinAccMinValRow", typeof(System.Single), null, 8, false);
            FinAccMaxValRow = AddDataColumn(true, "FinAccMaxValRow", typeof(System.Single), null, 8, false);
            FinAccDebitLimit = AddDataColumn(true, "FinAccDebitLimit", typeof(System.Single), null, 8, false);
            FinAccCreditLimit = AddDataColumn(true, "FinAccCreditLimit", typeof(System.Single), null, 8, false);
            // FinAccIsBlock is the only Boolean column passed false as the first argument.
            FinAccIsBlock = AddDataColumn(false, "FinAccIsBlock", typeof(System.Boolean), null, 1, false);
            FinAccCompleteCodeWithDash = AddDataColumn(true, "FinAccCompleteCodeWithDash", typeof(System.String), null, 100, false);
            CurrencyPersianName = AddDataColumn(true, "CurrencyPersianName", typeof(System.String), null, 100, false);
            // FinAccLevel is the only Int32 column here, so its row property casts to Int32 rather
            // than Single.
            FinAccLevel = AddDataColumn(true, "FinAccLevel", typeof(System.Int32), null, 2, false);
            FinAccHaveCenter = AddDataColumn(true, "FinAccHaveCenter", typeof(System.Boolean), null, 1, false);
            FinAccParentID = AddDataColumn(true, "FinAccParentID", typeof(System.Single), null, 9, false);
            FinAccMinorCode = AddDataColumn(true, "FinAccMinorCode", typeof(System.Single), null, 9, false);
            FinAccEssenceDesc = AddDataColumn(true, "FinAccEssenceDesc", typeof(System.String), null, 50, false);
            FinAccCompleteCode = AddDataColumn(true, "FinAccCompleteCode", typeof(System.String), null, 100, false);
            FinAccCompleteDesc = AddDataColumn(true, "FinAccCompleteDesc", typeof(System.String), null, -1, false);
        }

        private void AddDataColumnTable() {
            // Add columns to table
            this.Columns.Add(FinAccID);
            this.Columns.Add(FinAccCode);
            this.Columns.Add(CurrencyID);
            this.Columns.Add(FinAccPersianName);
            this.Columns.Add(FinAccEnglishName);
            this.Columns.Add(FinAccEssence);
            this.Columns.Add(FinAccHaveDocument);
            this.Columns.Add(FinAccHaveQty);
            this.Columns.Add(FinAccHaveTime);
            this.Columns.Add(FinAccHaveCurrency);
            this.Columns.Add(FinAccMinValRow);
            this.Columns.Add(FinAccMaxValRow);
            this.Columns.Add(FinAccDebitLimit);
            this.Columns.Add(FinAccCreditLimit);
            this.Columns.Add(FinAccIsBlock);
            this.Columns.Add(FinAccCompleteCodeWithDash);
            this.Columns.Add(CurrencyPersianName);
            this.Columns.Add(FinAccLevel);
            this.Columns.Add(FinAccHaveCenter);
            this.Columns.Add(FinAccParentID);
            this.Columns.Add(FinAccMinorCode);
            this.Columns.Add(FinAccEssenceDesc);
            this.Columns.Add(FinAccCompleteCode);
            this.Columns.Add(FinAccCompleteDesc);
            // A one-column key on FinAccID; every other column, FinAccCode included, is left out
            // of it.
            this.PrimaryKey = new DataColumnBase[] { FinAccID };

            // Called last, so an override sees all 24 columns and the key already in place.
            CustomizeTable();
        }

        /// <summary>
        /// Empty by default; derived tables override it to adjust the schema built by the
        /// parameterless constructor.
        /// </summary>
        protected virtual void CustomizeTable(){
            //Override Me
        }

        /// <summary>
        /// The typed row wraps the row returned by the base NewRow after a cast to DataRow, which
        /// throws InvalidCastException if the base returns another type.
        /// </summary>
        public FinAccCodesDataRowBase NewRow() {
            return new FinAccCodesDataRowBase((DataRow)base.NewRow());
        }

        /// <summary>
        /// Reads the name from this type's EntityDescriptor attribute through DescriptorManager;
        /// being static, it gives the same answer whatever subclass is in use.
        /// </summary>
        public static string DataTableName {
            get {
                return DescriptorManager.GetEntityDescriptor(typeof(FinAccCodesTableBase)).TableName;
            }
        }

        public class FinAccCodesDataRowBase : DataRowBase {
            #region Constructor

            public FinAccCodesDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
            {
            }

            #endregion


            #region Properties

            /// <summary>
            /// Key value stored as Single, so IDs above 16,777,216 cannot all be told apart:
            /// 16,777,217 and 16,777,216 give the same Single.
            /// </summary>
            public System.Single FinAccID {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccID.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccID.ColumnName] = value;
                }
            }

            public System.String FinAccCode {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccCode.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccCode.ColumnName] = value;
                }
            }

            /// <summary>
            /// CurrencyID was added with the first argument true; if its cell holds DBNull.Value,
            /// this getter's unboxing cast throws InvalidCastException, so callers reading such
            /// rows must check the cell first.
            /// </summary>
            public System.Single CurrencyID {
                get {
                    return (System.Single)base[FinAccCodesTableBase.CurrencyID.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.CurrencyID.ColumnName] = value;
                }
            }

            public System.String FinAccPersianName {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccPersianName.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccPersianName.ColumnName] = value;
                }
            }

            public System.String FinAccEnglishName {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccEnglishName.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccEnglishName.ColumnName] = value;
                }
            }

            public System.Single FinAccEssence {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccEssence.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccEssence.ColumnName] = value;
                }
            }

            /// <summary>
            /// Unboxes straight to Boolean, so a DBNull.Value or a non-Boolean value in the cell
            /// throws InvalidCastException instead of returning false.
            /// </summary>
            public System.Boolean FinAccHaveDocument {
                get {
                    return (System.Boolean)base[FinAccCodesTableBase.FinAccHaveDocument.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccHaveDocument.ColumnName] = value;
                }
            }

            public System.Boolean FinAccHaveQty {
                get {
                    return (System.Boolean)base[FinAccCodesTableBase.FinAccHaveQty.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccHaveQty.ColumnName] = value;
                }
            }

            public System.Boolean FinAccHaveTime {
                get {
                    return (System.Boolean)base[FinAccCodesTableBase.FinAccHaveTime.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccHaveTime.ColumnName] = value;
                }
            }

            public System.Boolean FinAccHaveCurrency {
                get {
                    return (System.Boolean)base[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccHaveCurrency.ColumnName] = value;
                }
            }

            public System.Single FinAccMinValRow {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccMinValRow.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccMinValRow.ColumnName] = value;
                }
            }

            public System.Single FinAccMaxValRow {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccMaxValRow.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccMaxValRow.ColumnName] = value;
                }
            }

            public System.Single FinAccDebitLimit {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccDebitLimit.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccDebitLimit.ColumnName] = value;
                }
            }

            public System.Single FinAccCreditLimit {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccCreditLimit.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccCreditLimit.ColumnName] = value;
                }
            }

            /// <summary>
            /// Same Boolean unboxing as the other flags. The setter stores whatever bool is passed,
            /// with no check against other columns.
            /// </summary>
            public System.Boolean FinAccIsBlock {
                get {
                    return (System.Boolean)base[FinAccCodesTableBase.FinAccIsBlock.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccIsBlock.ColumnName] = value;
                }
            }

            public System.String FinAccCompleteCodeWithDash {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName] = value;
                }
            }

            public System.String CurrencyPersianName {
                get {
                    return (System.String)base[FinAccCodesTableBase.CurrencyPersianName.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.CurrencyPersianName.ColumnName] = value;
                }
            }

            /// <summary>
            /// Unboxing demands an exact Int32 in the cell; a value stored as Int16 or Int64 throws
            /// InvalidCastException even when it is small.
            /// </summary>
            public System.Int32 FinAccLevel {
                get {
                    return (System.Int32)base[FinAccCodesTableBase.FinAccLevel.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccLevel.ColumnName] = value;
                }
            }

            public System.Boolean FinAccHaveCenter {
                get {
                    return (System.Boolean)base[FinAccCodesTableBase.FinAccHaveCenter.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccHaveCenter.ColumnName] = value;
                }
            }

            /// <summary>
            /// A Single column like the key; the setter accepts any float, and nothing in this
            /// class checks that it matches an existing FinAccID.
            /// </summary>
            public System.Single FinAccParentID {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccParentID.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccParentID.ColumnName] = value;
                }
            }

            public System.Single FinAccMinorCode {
                get {
                    return (System.Single)base[FinAccCodesTableBase.FinAccMinorCode.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccMinorCode.ColumnName] = value;
                }
            }

            public System.String FinAccEssenceDesc {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccEssenceDesc.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccEssenceDesc.ColumnName] = value;
                }
            }

            public System.String FinAccCompleteCode {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccCompleteCode.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccCompleteCode.ColumnName] = value;
                }
            }

            /// <summary>
            /// Last of the 24 properties; its column name comes from the static FinAccCompleteDesc
            /// field, so renaming that column in InitDataColumns changes this lookup too.
            /// </summary>
            public System.String FinAccCompleteDesc {
                get {
                    return (System.String)base[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName];
                }
                set {
                    base[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName] = value;
                }
            }            
            #endregion
        }
    }
}
