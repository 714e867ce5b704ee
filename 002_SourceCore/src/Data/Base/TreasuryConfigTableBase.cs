/*
 * Builds a typed table for treasury configuration records. The static column descriptors are
 * shared between the table class and a nested row class. The static constructor creates them, and
 * each instance constructor creates them again. The parameterless constructor then adds them, keys
 * the table on TreasuryConfigId and calls CustomizeTable. Wrapping a DataTable through the
 * explicit conversion keeps that table's schema. The class exposes both DataTableName and
 * ViewName, because the attribute declares a view.
 */
namespace Dalvonor.Treasury.Data.Base
{
    using System;
    using System.Data;
    using MGS.Data;
    
    
    /// <summary>
    /// This attribute declares a view name, which the ViewName property below reads back through
    /// DescriptorManager.
    /// </summary>
    [EntityDescriptorAttribute("TreasuryConfig", "TreasuryConfig", "Dalvonor.Treasury", ViewName="V_TreasuryConfig", SequenceName="AutoIncrement")]
    public class TreasuryConfigTableBase : DataTableBase
    {
        
        /// <summary>
        /// Static, so one set of descriptors serves every instance and every row wrapper, and it is
        /// replaced on each construction.
        /// </summary>
        public static DataColumnBase TreasuryConfigId;
        
        /// <summary>
        /// Declared as Int32, and its row property unboxes to int.
        /// </summary>
        public static DataColumnBase TreasuryOprationType;
        
        /// <summary>
        /// The debit and credit FinAccId columns are System.Single, so reads need the stored value
        /// to be exactly a float.
        /// </summary>
        public static DataColumnBase TreasuryDebitFinAccId;
        
        public static DataColumnBase TreasuryCreditFinAccId;
        
        public static DataColumnBase FinAccCompleteCodeDebit;
        
        public static DataColumnBase FinAccCompleteCodeCredit;
        
        /// <summary>
        /// TreasuryBankAssignment and TreasuryCustomer are the Boolean columns, both created with a
        /// size argument of 1.
        /// </summary>
        public static DataColumnBase TreasuryBankAssignment;
        
        public static DataColumnBase TreasuryCustomer;
        
        /// <summary>
        /// The order matters: descriptors are created before AddDataColumnTable adds them, so the
        /// table gets fresh objects.
        /// </summary>
        public TreasuryConfigTableBase()
        {
            InitDataColumns();
            this.AddDataColumnTable();
        }
        
        static TreasuryConfigTableBase()
        {
            InitDataColumns();
        }
        
        /// <summary>
        /// Only recreates the descriptors. The wrapped DataTable keeps its own columns and key, so
        /// it must already have the column names the row properties use.
        /// </summary>
        protected TreasuryConfigTableBase(System.Data.DataTable dt) : 
                base(dt)
        {
            InitDataColumns();
        }
        
        /// <summary>
        /// Each explicit conversion creates a new wrapper through the protected constructor.
        /// </summary>
        public static explicit operator TreasuryConfigTableBase(System.Data.DataTable dt)
        {
            return new TreasuryConfigTableBase(dt);
        }
        
        /// <summary>
        /// Returns the underlying ADODataTable; converting null throws NullReferenceException.
        /// </summary>
        public static explicit operator System.Data.DataTable(TreasuryConfigTableBase dt)
        {
            return dt.ADODataTable;
        }
        
        private static void InitDataColumns()
        {
            // This is the only column created with true as the last argument, and it is the one
            // placed in PrimaryKey.
            TreasuryConfigId = AddDataColumn(false, "TreasuryConfigId", typeof(System.Int64), null, 8, true);
            TreasuryOprationType = AddDataColumn(false, "TreasuryOprationType", typeof(System.Int32), null, 4, false);
            TreasuryDebitFinAccId = AddDataColumn(true, "TreasuryDebitFinAccId", typeof(System.Single), null, 9, false);
            TreasuryCreditFinAccId = AddDataColumn(true, "TreasuryCreditFinAccId", typeof(System.Single), null, 9, false);
            FinAccCompleteCodeDebit = AddDataColumn(true, "FinAccCompleteCodeDebit", typeof(System.String), null, 100, false);
            FinAccCompleteCodeCredit = AddDataColumn(true, "FinAccCompleteCodeCredit", typeof(System.String), null, 100, false);
            TreasuryBankAssignment = AddDataColumn(true, "TreasuryBankAssignment", typeof(System.Boolean), null, 1, false);
            TreasuryCustomer = AddDataColumn(true, "TreasuryCustomer", typeof(System.Boolean), null, 1, false);
        }
        
        /// <summary>
        /// Adds the eight columns in the order InitDataColumns creates them, so TreasuryConfigId is
        /// ordinal 0.
        /// </summary>
        private void AddDataColumnTable()
        {
            this.Columns.Add(TreasuryConfigId);
            this.Columns.Add(TreasuryOprationType);
            this.Columns.Add(TreasuryDebitFinAccId);
            this.Columns.Add(TreasuryCreditFinAccId);
            this.Columns.Add(FinAccCompleteCodeDebit);
            this.Columns.Add(FinAccCompleteCodeCredit);
            this.Columns.Add(TreasuryBankAssignment);
            this.Columns.Add(TreasuryCustomer);
            this.PrimaryKey = new DataColumnBase[] {
                    TreasuryConfigId};
            // Runs last, so an override sees every column and the key. It runs during this base
            // constructor, before any derived constructor body.
            this.CustomizeTable();
        }
        
        /// <summary>
        /// Empty hook for derived tables; a wrapped DataTable never reaches it.
        /// </summary>
        protected virtual void CustomizeTable()
        {
        }
        
        /// <summary>
        /// Wraps the base row so the typed properties below act on it.
        /// </summary>
        public TreasuryConfigDataRowBase NewRow()
        {
            return new TreasuryConfigDataRowBase(((System.Data.DataRow)(base.NewRow())));
        }
        
        public static string DataTableName
        {
            get
            {
                return DescriptorManager.GetEntityDescriptor(typeof(TreasuryConfigTableBase)).TableName;
            }
        }
        
        public static string ViewName
        {
            get
            {
                // Read through DescriptorManager on every access, as DataTableName is.
                return DescriptorManager.GetEntityDescriptor(typeof(TreasuryConfigTableBase)).ViewName;
            }
        }
        
        /// <summary>
        /// The outer class name qualifies each descriptor because, inside this class, the property
        /// of the same name would be found first.
        /// </summary>
        public class TreasuryConfigDataRowBase : DataRowBase
        {
            
            public TreasuryConfigDataRowBase(System.Data.DataRow ownerDataRow) : 
                    base(ownerDataRow)
            {
            }

            public System.Int64 TreasuryConfigId
            {
                get
                {
                    return ((System.Int64)(this[TreasuryConfigTableBase.TreasuryConfigId.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.TreasuryConfigId.ColumnName] = value;
                }
            }
            
            public System.Int32 TreasuryOprationType
            {
                get
                {
                    // Unboxing to Int32 fails with InvalidCastException if the cell holds
                    // DBNull.Value or any other numeric type.
                    return ((System.Int32)(this[TreasuryConfigTableBase.TreasuryOprationType.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.TreasuryOprationType.ColumnName] = value;
                }
            }
            
            public System.Single TreasuryDebitFinAccId
            {
                get
                {
                    // The cell must hold exactly a float; a double there fails on read, and so
                    // does TreasuryCreditFinAccId below.
                    return ((System.Single)(this[TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName] = value;
                }
            }
            
            public System.Single TreasuryCreditFinAccId
            {
                get
                {
                    return ((System.Single)(this[TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName] = value;
                }
            }
            
            public System.String FinAccCompleteCodeDebit
            {
                get
                {
                    return ((System.String)(this[TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName] = value;
                }
            }
            
            public System.String FinAccCompleteCodeCredit
            {
                get
                {
                    return ((System.String)(this[TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName] = value;
                }
            }
            
            public System.Boolean TreasuryBankAssignment
            {
                get
                {
                    // Unboxing to Boolean fails if the cell is DBNull.Value or holds, for example,
                    // an integer 1 instead of true.
                    return ((System.Boolean)(this[TreasuryConfigTableBase.TreasuryBankAssignment.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.TreasuryBankAssignment.ColumnName] = value;
                }
            }
            
            public System.Boolean TreasuryCustomer
            {
                get
                {
                    // Same Boolean unboxing as TreasuryBankAssignment, with the same failure on an
                    // empty or non-Boolean cell.
                    return ((System.Boolean)(this[TreasuryConfigTableBase.TreasuryCustomer.ColumnName]));
                }
                set
                {
                    this[TreasuryConfigTableBase.TreasuryCustomer.ColumnName] = value;
                }
            }
        }
    }
}
