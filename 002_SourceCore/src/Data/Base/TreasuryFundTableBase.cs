/*
 * Builds a typed table for treasury fund records. Static column descriptors are shared by the
 * table class and a nested row class. The static constructor creates them; each instance
 * constructor creates them again. The parameterless constructor then adds the six columns, keys
 * the table on FundId and calls the CustomizeTable hook. The row class reads and writes cells by
 * each descriptor's column name, and the class exposes DataTableName but no view.
 */
namespace Dalvonor.Treasury.Data.Base
{
    using System;
    using System.Data;
    using MGS.Data;
    
    
    [EntityDescriptorAttribute("TreasuryFund", "TreasuryFund", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
    public class TreasuryFundTableBase : DataTableBase
    {
        
        /// <summary>
        /// This is the one column created with true as the last argument, and the one used as the
        /// primary key.
        /// </summary>
        public static DataColumnBase FundId;
        
        public static DataColumnBase FundCode;
        
        public static DataColumnBase FundDesc;
        
        /// <summary>
        /// Declared as Boolean, so the row getter unboxes to bool.
        /// </summary>
        public static DataColumnBase FundStatus;
        
        public static DataColumnBase CashPrice;
        
        public static DataColumnBase FirstCashPrice;
        
        /// <summary>
        /// InitDataColumns runs before AddDataColumnTable, so this table receives the descriptors
        /// just created, not those of an earlier instance.
        /// </summary>
        public TreasuryFundTableBase()
        {
            InitDataColumns();
            this.AddDataColumnTable();
        }
        
        static TreasuryFundTableBase()
        {
            InitDataColumns();
        }
        
        /// <summary>
        /// Recreates the descriptors without adding columns, a key or customisation; the wrapped
        /// table's own schema must supply the names the row properties read.
        /// </summary>
        protected TreasuryFundTableBase(System.Data.DataTable dt) : 
                base(dt)
        {
            InitDataColumns();
        }
        
        public static explicit operator TreasuryFundTableBase(System.Data.DataTable dt)
        {
            return new TreasuryFundTableBase(dt);
        }
        
        /// <summary>
        /// Returns the underlying ADODataTable; a null operand throws NullReferenceException.
        /// </summary>
        public static explicit operator System.Data.DataTable(TreasuryFundTableBase dt)
        {
            return dt.ADODataTable;
        }
        
        /// <summary>
        /// Replaces every static descriptor on each call, which affects all instances that read the
        /// fields afterwards.
        /// </summary>
        private static void InitDataColumns()
        {
            FundId = AddDataColumn(false, "FundId", typeof(System.Int32), null, 4, true);
            FundCode = AddDataColumn(false, "FundCode", typeof(System.String), null, 50, false);
            FundDesc = AddDataColumn(false, "FundDesc", typeof(System.String), null, 150, false);
            FundStatus = AddDataColumn(false, "FundStatus", typeof(System.Boolean), null, 1, false);
            CashPrice = AddDataColumn(true, "CashPrice", typeof(System.Int64), null, 8, false);
            FirstCashPrice = AddDataColumn(true, "FirstCashPrice", typeof(System.Int64), null, 8, false);
        }
        
        private void AddDataColumnTable()
        {
            this.Columns.Add(FundId);
            this.Columns.Add(FundCode);
            this.Columns.Add(FundDesc);
            this.Columns.Add(FundStatus);
            this.Columns.Add(CashPrice);
            this.Columns.Add(FirstCashPrice);
            // Set after all six columns are added, so FundId is already in Columns.
            this.PrimaryKey = new DataColumnBase[] {
                    FundId};
            // The hook runs last and inside this base constructor, so an override cannot depend on
            // a derived constructor body that has not yet run.
            this.CustomizeTable();
        }
        
        protected virtual void CustomizeTable()
        {
        }
        
        /// <summary>
        /// Returns the base row wrapped in the typed row class.
        /// </summary>
        public TreasuryFundDataRowBase NewRow()
        {
            return new TreasuryFundDataRowBase(((System.Data.DataRow)(base.NewRow())));
        }
        
        public static string DataTableName
        {
            get
            {
                return DescriptorManager.GetEntityDescriptor(typeof(TreasuryFundTableBase)).TableName;
            }
        }
        
        /// <summary>
        /// Each property works through the base indexer, using the ColumnName of the outer static
        /// descriptor with the same name.
        /// </summary>
        public class TreasuryFundDataRowBase : DataRowBase
        {
            
            public TreasuryFundDataRowBase(System.Data.DataRow ownerDataRow) : 
                    base(ownerDataRow)
            {
            }

            public System.Int32 FundId
            {
                get
                {
                    // Unboxing requires exactly an int in the cell; DBNull.Value or a long throws
                    // InvalidCastException.
                    return ((System.Int32)(this[TreasuryFundTableBase.FundId.ColumnName]));
                }
                set
                {
                    this[TreasuryFundTableBase.FundId.ColumnName] = value;
                }
            }
            
            public System.String FundCode
            {
                get
                {
                    return ((System.String)(this[TreasuryFundTableBase.FundCode.ColumnName]));
                }
                set
                {
                    this[TreasuryFundTableBase.FundCode.ColumnName] = value;
                }
            }
            
            public System.String FundDesc
            {
                get
                {
                    return ((System.String)(this[TreasuryFundTableBase.FundDesc.ColumnName]));
                }
                set
                {
                    this[TreasuryFundTableBase.FundDesc.ColumnName] = value;
                }
            }
            
            public System.Boolean FundStatus
            {
                get
                {
                    // The cell must hold exactly a bool, so an empty cell or an integer flag fails
                    // here.
                    return ((System.Boolean)(this[TreasuryFundTableBase.FundStatus.ColumnName]));
                }
                set
                {
                    this[TreasuryFundTableBase.FundStatus.ColumnName] = value;
                }
            }
            
            public System.Int64 CashPrice
            {
                get
                {
                    // CashPrice and FirstCashPrice unbox as long, so an Int32 value in either cell
                    // throws instead of widening.
                    return ((System.Int64)(this[TreasuryFundTableBase.CashPrice.ColumnName]));
                }
                set
                {
                    this[TreasuryFundTableBase.CashPrice.ColumnName] = value;
                }
            }
            
            public System.Int64 FirstCashPrice
            {
                get
                {
                    return ((System.Int64)(this[TreasuryFundTableBase.FirstCashPrice.ColumnName]));
                }
                set
                {
                    this[TreasuryFundTableBase.FirstCashPrice.ColumnName] = value;
                }
            }
        }
    }
}
