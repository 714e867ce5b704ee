/*
 * Builds a typed table for treasury bank records, with the same layout as the other tables here.
 * Shared static descriptors are created by the static constructor and again by each instance
 * constructor. The parameterless constructor adds them, keys the table on TreasuryBankId and calls
 * CustomizeTable. A nested row class reads and writes cells by each descriptor's column name. The
 * attribute declares no view, and the class exposes only DataTableName.
 */
namespace Dalvonor.Treasury.Data.Base
{
    using System;
    using System.Data;
    using MGS.Data;
    
    
    [EntityDescriptorAttribute("TreasuryBank", "TreasuryBank", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
    public class TreasuryBankTableBase : DataTableBase
    {
        
        /// <summary>
        /// This is the only column created with true as the last argument, and it is the primary
        /// key set in AddDataColumnTable.
        /// </summary>
        public static DataColumnBase TreasuryBankId;
        
        public static DataColumnBase TreasuryBankCode;
        
        public static DataColumnBase TreasuryBankDesc;
        
        public static DataColumnBase CashPrice;
        
        public static DataColumnBase FirstCashPrice;
        
        public static DataColumnBase ReportName;
        
        /// <summary>
        /// InitDataColumns has to run first, so that AddDataColumnTable adds this instance's new
        /// descriptors and not ones a previous construction left behind.
        /// </summary>
        public TreasuryBankTableBase()
        {
            InitDataColumns();
            this.AddDataColumnTable();
        }
        
        static TreasuryBankTableBase()
        {
            InitDataColumns();
        }
        
        /// <summary>
        /// Adds no columns, primary key or customisation, so the wrapped table needs matching
        /// column names for the row properties to work.
        /// </summary>
        protected TreasuryBankTableBase(System.Data.DataTable dt) : 
                base(dt)
        {
            InitDataColumns();
        }
        
        public static explicit operator TreasuryBankTableBase(System.Data.DataTable dt)
        {
            return new TreasuryBankTableBase(dt);
        }
        
        /// <summary>
        /// Returns the wrapped ADODataTable; a null operand throws NullReferenceException.
        /// </summary>
        public static explicit operator System.Data.DataTable(TreasuryBankTableBase dt)
        {
            return dt.ADODataTable;
        }
        
        /// <summary>
        /// Reassigns every static descriptor, so each construction changes what the fields point at
        /// for all instances.
        /// </summary>
        private static void InitDataColumns()
        {
            TreasuryBankId = AddDataColumn(false, "TreasuryBankId", typeof(System.Int32), null, 4, true);
            TreasuryBankCode = AddDataColumn(false, "TreasuryBankCode", typeof(System.String), null, 10, false);
            TreasuryBankDesc = AddDataColumn(false, "TreasuryBankDesc", typeof(System.String), null, 150, false);
            CashPrice = AddDataColumn(true, "CashPrice", typeof(System.Int64), null, 8, false);
            FirstCashPrice = AddDataColumn(true, "FirstCashPrice", typeof(System.Int64), null, 8, false);
            ReportName = AddDataColumn(true, "ReportName", typeof(System.String), null, 100, false);
        }
        
        private void AddDataColumnTable()
        {
            this.Columns.Add(TreasuryBankId);
            this.Columns.Add(TreasuryBankCode);
            this.Columns.Add(TreasuryBankDesc);
            this.Columns.Add(CashPrice);
            this.Columns.Add(FirstCashPrice);
            this.Columns.Add(ReportName);
            // Set after all six columns are in Columns, so the key column is already part of this
            // table.
            this.PrimaryKey = new DataColumnBase[] {
                    TreasuryBankId};
            this.CustomizeTable();
        }
        
        /// <summary>
        /// Empty hook that runs last on the parameterless path, after the key is set, and before
        /// any derived constructor body.
        /// </summary>
        protected virtual void CustomizeTable()
        {
        }
        
        /// <summary>
        /// Wraps the base row in the typed row class instead of returning it bare.
        /// </summary>
        public TreasuryBankDataRowBase NewRow()
        {
            return new TreasuryBankDataRowBase(((System.Data.DataRow)(base.NewRow())));
        }
        
        public static string DataTableName
        {
            get
            {
                return DescriptorManager.GetEntityDescriptor(typeof(TreasuryBankTableBase)).TableName;
            }
        }
        
        public class TreasuryBankDataRowBase : DataRowBase
        {
            
            public TreasuryBankDataRowBase(System.Data.DataRow ownerDataRow) : 
                    base(ownerDataRow)
            {
            }

            public System.Int32 TreasuryBankId
            {
                get
                {
                    // Unboxing requires the cell to hold exactly an int; DBNull.Value or a long
                    // throws InvalidCastException.
                    return ((System.Int32)(this[TreasuryBankTableBase.TreasuryBankId.ColumnName]));
                }
                set
                {
                    this[TreasuryBankTableBase.TreasuryBankId.ColumnName] = value;
                }
            }
            
            public System.String TreasuryBankCode
            {
                get
                {
                    return ((System.String)(this[TreasuryBankTableBase.TreasuryBankCode.ColumnName]));
                }
                set
                {
                    this[TreasuryBankTableBase.TreasuryBankCode.ColumnName] = value;
                }
            }
            
            public System.String TreasuryBankDesc
            {
                get
                {
                    return ((System.String)(this[TreasuryBankTableBase.TreasuryBankDesc.ColumnName]));
                }
                set
                {
                    this[TreasuryBankTableBase.TreasuryBankDesc.ColumnName] = value;
                }
            }
            
            public System.Int64 CashPrice
            {
                get
                {
                    // CashPrice and FirstCashPrice unbox as long, so the stored objects must be
                    // Int64.
                    return ((System.Int64)(this[TreasuryBankTableBase.CashPrice.ColumnName]));
                }
                set
                {
                    this[TreasuryBankTableBase.CashPrice.ColumnName] = value;
                }
            }
            
            public System.Int64 FirstCashPrice
            {
                get
                {
                    return ((System.Int64)(this[TreasuryBankTableBase.FirstCashPrice.ColumnName]));
                }
                set
                {
                    this[TreasuryBankTableBase.FirstCashPrice.ColumnName] = value;
                }
            }
            
            public System.String ReportName
            {
                get
                {
                    // A cell that holds no string makes this cast throw instead of returning null.
                    return ((System.String)(this[TreasuryBankTableBase.ReportName.ColumnName]));
                }
                set
                {
                    this[TreasuryBankTableBase.ReportName.ColumnName] = value;
                }
            }
        }
    }
}
