/*
 * Builds a typed table for treasury account records. Static column descriptors are shared by the
 * table class and by a nested row class whose properties read and write cells by those
 * descriptors' column names. The static constructor creates the descriptors once, so they exist
 * before any instance is made. Each parameterless construction creates them again, adds them to
 * the new table, makes TreasuryAccountId the single-column primary key and then calls the
 * CustomizeTable hook. Wrapping an existing DataTable through the explicit conversion recreates
 * the descriptors but leaves that table's schema as it is.
 */
namespace Dalvonor.Treasury.Data.Base
{
    using System;
    using System.Data;
    using MGS.Data;
    
    
    /// <summary>
    /// This attribute declares a ViewName as well as the table name, and this class exposes a
    /// ViewName property to match. DataTableName and ViewName below both read their values through
    /// DescriptorManager.
    /// </summary>
    [EntityDescriptorAttribute("TreasuryAccount", "TreasuryAccount", "Dalvonor.Treasury", ViewName="v_TreasuryAccount", SequenceName="AutoIncrement")]
    public class TreasuryAccountTableBase : DataTableBase
    {
        
        /// <summary>
        /// Every descriptor field is static, so all instances and all row wrappers read the same
        /// objects. Each call to InitDataColumns replaces them, so after a second table is built
        /// the fields point at that table's columns.
        /// </summary>
        public static DataColumnBase FinAccCompleteCodeBank;
        
        public static DataColumnBase FinAccCompleteCodePayment;
        
        public static DataColumnBase FinAccCompleteCodeEntezami;
        
        public static DataColumnBase FinAccCompleteCodeSecondEntezami;
        
        /// <summary>
        /// This is the one column created with true as the last AddDataColumn argument, and the one
        /// AddDataColumnTable puts in PrimaryKey.
        /// </summary>
        public static DataColumnBase TreasuryAccountId;
        
        public static DataColumnBase TreasuryBranchCode;
        
        public static DataColumnBase TreasuryBankId;
        
        public static DataColumnBase AccountNumber;
        
        public static DataColumnBase AccountSheba;
        
        /// <summary>
        /// The FinAccId columns are declared as System.Single, and their row properties unbox to
        /// Single to match.
        /// </summary>
        public static DataColumnBase FinAccIdBank;
        
        public static DataColumnBase FinAccIdPayment;
        
        public static DataColumnBase FinAccIdEntezami;
        
        public static DataColumnBase FinAccIdSecondEntezami;
        
        /// <summary>
        /// CashPrice and CashPriceFirst are Int64 columns; the row properties unbox them as long.
        /// </summary>
        public static DataColumnBase CashPrice;
        
        public static DataColumnBase CashPriceFirst;
        
        public static DataColumnBase TreasuryBankCode;
        
        public static DataColumnBase TreasuryBankDesc;
        
        public static DataColumnBase FromSerial;
        
        public static DataColumnBase ToSerial;
        
        public static DataColumnBase LastSerial;
        
        public static DataColumnBase TreasuryBranchName;
        
        /// <summary>
        /// InitDataColumns has to run before AddDataColumnTable, so that the columns added are the
        /// ones just created for this instance and not those an earlier construction left in the
        /// static fields.
        /// </summary>
        public TreasuryAccountTableBase()
        {
            InitDataColumns();
            this.AddDataColumnTable();
        }
        
        /// <summary>
        /// Runs once, before the type is first used, so the static descriptors are set even for
        /// code that only wraps a DataTable or uses row properties.
        /// </summary>
        static TreasuryAccountTableBase()
        {
            InitDataColumns();
        }
        
        /// <summary>
        /// Recreates the static descriptors only. It adds no columns, sets no primary key and skips
        /// CustomizeTable, so the wrapped DataTable must already contain columns with the names the
        /// row properties look up.
        /// </summary>
        protected TreasuryAccountTableBase(System.Data.DataTable dt) : 
                base(dt)
        {
            InitDataColumns();
        }
        
        /// <summary>
        /// Needs an explicit cast. Each conversion creates a new wrapper through the protected
        /// constructor, so the converted table keeps its own schema.
        /// </summary>
        public static explicit operator TreasuryAccountTableBase(System.Data.DataTable dt)
        {
            return new TreasuryAccountTableBase(dt);
        }
        
        /// <summary>
        /// Returns the wrapper's ADODataTable. Converting a null reference throws
        /// NullReferenceException when that property is read.
        /// </summary>
        public static explicit operator System.Data.DataTable(TreasuryAccountTableBase dt)
        {
            return dt.ADODataTable;
        }
        
        /// <summary>
        /// Called by the static constructor and by both instance constructors, so it runs again for
        /// every table created. The order of these calls is the order AddDataColumnTable repeats.
        /// </summary>
        private static void InitDataColumns()
        {
            FinAccCompleteCodeBank = AddDataColumn(true, "FinAccCompleteCodeBank", typeof(System.String), null, 100, false);
            FinAccCompleteCodePayment = AddDataColumn(true, "FinAccCompleteCodePayment", typeof(System.String), null, 100, false);
            FinAccCompleteCodeEntezami = AddDataColumn(true, "FinAccCompleteCodeEntezami", typeof(System.String), null, 100, false);
            FinAccCompleteCodeSecondEntezami = AddDataColumn(true, "FinAccCompleteCodeSecondEntezami", typeof(System.String), null, 100, false);
            // The last argument is true only on this line, which matches the single primary key
            // column.
            TreasuryAccountId = AddDataColumn(false, "TreasuryAccountId", typeof(System.Int64), null, 8, true);
            TreasuryBranchCode = AddDataColumn(true, "TreasuryBranchCode", typeof(System.String), null, 10, false);
            TreasuryBankId = AddDataColumn(false, "TreasuryBankId", typeof(System.Int32), null, 4, false);
            AccountNumber = AddDataColumn(false, "AccountNumber", typeof(System.String), null, 50, false);
            AccountSheba = AddDataColumn(true, "AccountSheba", typeof(System.String), null, 100, false);
            // A stored value must be exactly a float for the row getter's unboxing cast to
            // succeed; a double or an integer in this cell throws InvalidCastException on read.
            FinAccIdBank = AddDataColumn(false, "FinAccIdBank", typeof(System.Single), null, 9, false);
            FinAccIdPayment = AddDataColumn(false, "FinAccIdPayment", typeof(System.Single), null, 9, false);
            FinAccIdEntezami = AddDataColumn(true, "FinAccIdEntezami", typeof(System.Single), null, 9, false);
            FinAccIdSecondEntezami = AddDataColumn(true, "FinAccIdSecondEntezami", typeof(System.Single), null, 9, false);
            CashPrice = AddDataColumn(true, "CashPrice", typeof(System.Int64), null, 8, false);
            CashPriceFirst = AddDataColumn(true, "CashPriceFirst", typeof(System.Int64), null, 8, false);
            TreasuryBankCode = AddDataColumn(true, "TreasuryBankCode", typeof(System.String), null, 10, false);
            TreasuryBankDesc = AddDataColumn(true, "TreasuryBankDesc", typeof(System.String), null, 150, false);
            FromSerial = AddDataColumn(true, "FromSerial", typeof(System.String), null, 50, false);
            ToSerial = AddDataColumn(true, "ToSerial", typeof(System.String), null, 50, false);
            LastSerial = AddDataColumn(true, "LastSerial", typeof(System.String), null, 50, false);
            TreasuryBranchName = AddDataColumn(true, "TreasuryBranchName", typeof(System.String), null, 150, false);
        }
        
        /// <summary>
        /// Adds columns in the same order InitDataColumns creates them, so their ordinal positions
        /// follow that order. For example, TreasuryAccountId comes after the four
        /// FinAccCompleteCode columns, so its ordinal is 4, not 0.
        /// </summary>
        private void AddDataColumnTable()
        {
            this.Columns.Add(FinAccCompleteCodeBank);
            this.Columns.Add(FinAccCompleteCodePayment);
            this.Columns.Add(FinAccCompleteCodeEntezami);
            this.Columns.Add(FinAccCompleteCodeSecondEntezami);
            this.Columns.Add(TreasuryAccountId);
            this.Columns.Add(TreasuryBranchCode);
            this.Columns.Add(TreasuryBankId);
            this.Columns.Add(AccountNumber);
            this.Columns.Add(AccountSheba);
            this.Columns.Add(FinAccIdBank);
            this.Columns.Add(FinAccIdPayment);
            this.Columns.Add(FinAccIdEntezami);
            this.Columns.Add(FinAccIdSecondEntezami);
            this.Columns.Add(CashPrice);
            this.Columns.Add(CashPriceFirst);
            this.Columns.Add(TreasuryBankCode);
            this.Columns.Add(TreasuryBankDesc);
            this.Columns.Add(FromSerial);
            this.Columns.Add(ToSerial);
            this.Columns.Add(LastSerial);
            this.Columns.Add(TreasuryBranchName);
            // Set only after every column has been added, so the key refers to a column already in
            // Columns.
            this.PrimaryKey = new DataColumnBase[] {
                    TreasuryAccountId};
            // Called last, so an override sees the full column set and the primary key. It runs
            // inside this base constructor, before any derived constructor body, so an override
            // cannot rely on state that body sets.
            this.CustomizeTable();
        }
        
        /// <summary>
        /// Empty hook for derived tables. Only the parameterless constructor reaches it.
        /// </summary>
        protected virtual void CustomizeTable()
        {
        }
        
        /// <summary>
        /// Hides the base NewRow and wraps the System.Data.DataRow it returns in the typed row
        /// class; reads and writes through the wrapper act on that same row.
        /// </summary>
        public TreasuryAccountDataRowBase NewRow()
        {
            return new TreasuryAccountDataRowBase(((System.Data.DataRow)(base.NewRow())));
        }
        
        /// <summary>
        /// Looked up through DescriptorManager on every read; this class caches nothing.
        /// </summary>
        public static string DataTableName
        {
            get
            {
                return DescriptorManager.GetEntityDescriptor(typeof(TreasuryAccountTableBase)).TableName;
            }
        }
        
        /// <summary>
        /// Resolved the same way as DataTableName, through the descriptor for this type.
        /// </summary>
        public static string ViewName
        {
            get
            {
                return DescriptorManager.GetEntityDescriptor(typeof(TreasuryAccountTableBase)).ViewName;
            }
        }
        
        /// <summary>
        /// Each property gets or sets one cell through the base indexer, keyed by the ColumnName of
        /// the matching static descriptor. The descriptor is qualified with the outer class name
        /// because, inside this class, the property of the same name would be found first.
        /// </summary>
        public class TreasuryAccountDataRowBase : DataRowBase
        {
            
            /// <summary>
            /// Hands the row to the base class; this class declares no fields, so every property
            /// acts directly on that row.
            /// </summary>
            public TreasuryAccountDataRowBase(System.Data.DataRow ownerDataRow) : 
                    base(ownerDataRow)
            {
            }

            public System.String FinAccCompleteCodeBank
            {
                get
                {
                    // The direct cast throws InvalidCastException if the indexer returns
                    // DBNull.Value or any object that is not a string. Reading a cell that may be
                    // empty therefore fails here instead of returning null.
                    return ((System.String)(this[TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccCompleteCodeBank.ColumnName] = value;
                }
            }
            
            public System.String FinAccCompleteCodePayment
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.FinAccCompleteCodePayment.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccCompleteCodePayment.ColumnName] = value;
                }
            }
            
            public System.String FinAccCompleteCodeEntezami
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.FinAccCompleteCodeEntezami.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccCompleteCodeEntezami.ColumnName] = value;
                }
            }
            
            public System.String FinAccCompleteCodeSecondEntezami
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.FinAccCompleteCodeSecondEntezami.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccCompleteCodeSecondEntezami.ColumnName] = value;
                }
            }
            
            public System.Int64 TreasuryAccountId
            {
                get
                {
                    // Unboxing to Int64 needs the stored object to be exactly a long. For example,
                    // an Int32 value of 5 in this cell throws InvalidCastException instead of
                    // widening to 5L.
                    return ((System.Int64)(this[TreasuryAccountTableBase.TreasuryAccountId.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.TreasuryAccountId.ColumnName] = value;
                }
            }
            
            public System.String TreasuryBranchCode
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.TreasuryBranchCode.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.TreasuryBranchCode.ColumnName] = value;
                }
            }
            
            public System.Int32 TreasuryBankId
            {
                get
                {
                    // Unboxes to Int32, so the stored object must be exactly an int; a long in
                    // this cell fails even when its value is small.
                    return ((System.Int32)(this[TreasuryAccountTableBase.TreasuryBankId.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.TreasuryBankId.ColumnName] = value;
                }
            }
            
            public System.String AccountNumber
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.AccountNumber.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.AccountNumber.ColumnName] = value;
                }
            }
            
            public System.String AccountSheba
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.AccountSheba.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.AccountSheba.ColumnName] = value;
                }
            }
            
            public System.Single FinAccIdBank
            {
                get
                {
                    // Same exact-type rule as the other unboxing getters: the cell must hold a
                    // float, not a double or an integer.
                    return ((System.Single)(this[TreasuryAccountTableBase.FinAccIdBank.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccIdBank.ColumnName] = value;
                }
            }
            
            public System.Single FinAccIdPayment
            {
                get
                {
                    return ((System.Single)(this[TreasuryAccountTableBase.FinAccIdPayment.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccIdPayment.ColumnName] = value;
                }
            }
            
            public System.Single FinAccIdEntezami
            {
                get
                {
                    return ((System.Single)(this[TreasuryAccountTableBase.FinAccIdEntezami.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccIdEntezami.ColumnName] = value;
                }
            }
            
            public System.Single FinAccIdSecondEntezami
            {
                get
                {
                    return ((System.Single)(this[TreasuryAccountTableBase.FinAccIdSecondEntezami.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FinAccIdSecondEntezami.ColumnName] = value;
                }
            }
            
            public System.Int64 CashPrice
            {
                get
                {
                    // Unboxes as long; the CashPriceFirst getter below follows the same rule.
                    return ((System.Int64)(this[TreasuryAccountTableBase.CashPrice.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.CashPrice.ColumnName] = value;
                }
            }
            
            public System.Int64 CashPriceFirst
            {
                get
                {
                    return ((System.Int64)(this[TreasuryAccountTableBase.CashPriceFirst.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.CashPriceFirst.ColumnName] = value;
                }
            }
            
            public System.String TreasuryBankCode
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.TreasuryBankCode.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.TreasuryBankCode.ColumnName] = value;
                }
            }
            
            public System.String TreasuryBankDesc
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.TreasuryBankDesc.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.TreasuryBankDesc.ColumnName] = value;
                }
            }
            
            public System.String FromSerial
            {
                get
                {
                    // FromSerial, ToSerial and LastSerial are plain strings; nothing in this class
                    // compares, orders or advances them.
                    return ((System.String)(this[TreasuryAccountTableBase.FromSerial.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.FromSerial.ColumnName] = value;
                }
            }
            
            public System.String ToSerial
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.ToSerial.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.ToSerial.ColumnName] = value;
                }
            }
            
            public System.String LastSerial
            {
                get
                {
                    return ((System.String)(this[TreasuryAccountTableBase.LastSerial.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.LastSerial.ColumnName] = value;
                }
            }
            
            public System.String TreasuryBranchName
            {
                get
                {
                    // Same string cast as the other text columns, with the same failure when the
                    // cell holds no string.
                    return ((System.String)(this[TreasuryAccountTableBase.TreasuryBranchName.ColumnName]));
                }
                set
                {
                    this[TreasuryAccountTableBase.TreasuryBranchName.ColumnName] = value;
                }
            }
        }
    }
}
