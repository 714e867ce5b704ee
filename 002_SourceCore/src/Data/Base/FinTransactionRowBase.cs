using System;
using System.Data;

using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// The view and sequence named here belong to the descriptor that DataTableName reads at run
	/// time, so renaming them changes what that property returns.
	/// </summary>
	[EntityDescriptor("FinTransactionRow", "FinTransactionRow", "Dalvonor.Treasury", ViewName="v_FinTransactionRow", SequenceName="AutoIncrement")]
	public class FinTransactionRowTableBase : DataTableBase
	{
	
		
		//This property defines the Metadata of property/column named FinTransactionsDID.
		public static DataColumnBase FinTransactionsDID;
		
		//This property defines the Metadata of property/column named FinAccID.
		public static DataColumnBase FinAccID;
		
		//This property defines the Metadata of property/column named FinTransactionsHID.
		public static DataColumnBase FinTransactionsHID;
		
		//This property defines the Metadata of property/column named FinAccCenterID.
		public static DataColumnBase FinAccCenterID;
		
		//This property defines the Metadata of property/column named FinTransactionsDRow.
		public static DataColumnBase FinTransactionsDRow;
		
		//This property defines the Metadata of property/column named FinTransactionsDDesc.
		public static DataColumnBase FinTransactionsDDesc;
		
		//This property defines the Metadata of property/column named FinTransactionsDEnglishDesc.
		public static DataColumnBase FinTransactionsDEnglishDesc;
		
		//This property defines the Metadata of property/column named FinTransactionsDDebitPrice.
		public static DataColumnBase FinTransactionsDDebitPrice;
		
		//This property defines the Metadata of property/column named FinTransactionsDCreditPrice.
		public static DataColumnBase FinTransactionsDCreditPrice;
		
		//This property defines the Metadata of property/column named FinTransactionsDQty.
		public static DataColumnBase FinTransactionsDQty;
		
		//This property defines the Metadata of property/column named FinTransactionsDDocNo.
		public static DataColumnBase FinTransactionsDDocNo;
		
		//This property defines the Metadata of property/column named FinTransactionsDDate.
		public static DataColumnBase FinTransactionsDDate;
		
		//This property defines the Metadata of property/column named FinTransactionsDCurrencyPrice.
		public static DataColumnBase FinTransactionsDCurrencyPrice;
		
		//This property defines the Metadata of property/column named FinAccPersianName.
		public static DataColumnBase FinAccPersianName;
		
		//This property defines the Metadata of property/column named FinAccEnglishName.
		public static DataColumnBase FinAccEnglishName;
		
		//This property defines the Metadata of property/column named CurrencyPersianName.
		public static DataColumnBase CurrencyPersianName;
		
		//This property defines the Metadata of property/column named FinAccCenterPersianName.
		public static DataColumnBase FinAccCenterPersianName;
		
		//This property defines the Metadata of property/column named FinAccCenterCode.
		public static DataColumnBase FinAccCenterCode;
		
		//This property defines the Metadata of property/column named FinAccCompleteCode.
		public static DataColumnBase FinAccCompleteCode;
		
		//This property defines the Metadata of property/column named CurrencyID.
		public static DataColumnBase CurrencyID;
		
		//This property defines the Metadata of property/column named FinTransactionsDDocAnalyze.
		public static DataColumnBase FinTransactionsDDocAnalyze;
		//InitDataColumns method initialize one static(shared) member for each column in table
		
		//InitDataColumns method initialize one static(shared) member for each column in table
		
		public FinTransactionRowTableBase() : base()
		{
			// This must run before AddDataColumnTable, which adds the static column fields to
			// Columns and would otherwise add fields that were never assigned.
			InitDataColumns();
			// The DataTable constructor does not call this, so only tables built here get the
			// column list, the primary key and the CustomizeTable call.
			AddDataColumnTable();
		}
		
		
		
		
		/// <summary>
		/// Runs before any static member is first used, so DataTableName and the row accessors find
		/// the column fields assigned even when no table instance exists yet.
		/// </summary>
		static FinTransactionRowTableBase()
		{
			InitDataColumns();
		}
		
		/// <summary>
		/// Wraps an existing DataTable. It does not add columns, set the primary key or call
		/// CustomizeTable, so the given table must already have matching columns.
		/// </summary>
		protected FinTransactionRowTableBase(DataTable dt) : base(dt)
		{
			InitDataColumns();
		}
		
		/// <summary>
		/// Each cast builds a new wrapper, so two casts of the same DataTable give two distinct
		/// objects.
		/// </summary>
		public static explicit operator FinTransactionRowTableBase(DataTable dt)
		{
			return new FinTransactionRowTableBase(dt);
		}
		
		/// <summary>
		/// A null operand throws NullReferenceException here, because ADODataTable is read without
		/// a check.
		/// </summary>
		public static explicit operator DataTable(FinTransactionRowTableBase dt)
		{
			return dt.ADODataTable;
		}
		
		/// <summary>
		/// Every call reassigns all the shared static fields, and both constructors call it again,
		/// so every instance replaces the column objects held by the class. Only FinTransactionsDID
		/// passes true as the last argument, and it is the one column made primary key in
		/// AddDataColumnTable.
		/// </summary>
		private static void InitDataColumns()
		{
			
		
			//Init FinTransactionsDID Column Metadata
			FinTransactionsDID = AddDataColumn(false, "FinTransactionsDID",  typeof(System.Single), null, 9, true);
			
		
			//Init FinAccID Column Metadata
			FinAccID = AddDataColumn(false, "FinAccID",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsHID Column Metadata
			FinTransactionsHID = AddDataColumn(false, "FinTransactionsHID",  typeof(System.Single), null, 4, false);
			
		
			//Init FinAccCenterID Column Metadata
			FinAccCenterID = AddDataColumn(true, "FinAccCenterID",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsDRow Column Metadata
			FinTransactionsDRow = AddDataColumn(false, "FinTransactionsDRow",  typeof(System.Single), null, 8, false);
			
		
			//Init FinTransactionsDDesc Column Metadata
			FinTransactionsDDesc = AddDataColumn(false, "FinTransactionsDDesc",  typeof(System.String), null, 512, false);
			
		
			//Init FinTransactionsDEnglishDesc Column Metadata
			FinTransactionsDEnglishDesc = AddDataColumn(true, "FinTransactionsDEnglishDesc",  typeof(System.String), null, 512, false);
			
		
			//Init FinTransactionsDDebitPrice Column Metadata
			FinTransactionsDDebitPrice = AddDataColumn(false, "FinTransactionsDDebitPrice",  typeof(System.Single), null, 8, false);
			
		
			//Init FinTransactionsDCreditPrice Column Metadata
			FinTransactionsDCreditPrice = AddDataColumn(false, "FinTransactionsDCreditPrice",  typeof(System.Single), null, 8, false);
			
		
			//Init FinTransactionsDQty Column Metadata
			FinTransactionsDQty = AddDataColumn(true, "FinTransactionsDQty",  typeof(System.Decimal), null, 9, false);
			
		
			//Init FinTransactionsDDocNo Column Metadata
			FinTransactionsDDocNo = AddDataColumn(true, "FinTransactionsDDocNo",  typeof(System.String), null, 20, false);
			
		
			//Init FinTransactionsDDate Column Metadata
			FinTransactionsDDate = AddDataColumn(true, "FinTransactionsDDate",  typeof(System.DateTime), null, 8, false);
			
		
			//Init FinTransactionsDCurrencyPrice Column Metadata
			FinTransactionsDCurrencyPrice = AddDataColumn(true, "FinTransactionsDCurrencyPrice",  typeof(System.Single), null, 8, false);
			
		
			//Init FinAccPersianName Column Metadata
			FinAccPersianName = AddDataColumn(true, "FinAccPersianName",  typeof(System.String), null, 100, false);
			
		
			//Init FinAccEnglishName Column Metadata
			FinAccEnglishName = AddDataColumn(true, "FinAccEnglishName",  typeof(System.String), null, 100, false);
			
		
			//Init CurrencyPersianName Column Metadata
			CurrencyPersianName = AddDataColumn(true, "CurrencyPersianName",  typeof(System.String), null, 100, false);
			
		
			//Init FinAccCenterPersianName Column Metadata
			FinAccCenterPersianName = AddDataColumn(true, "FinAccCenterPersianName",  typeof(System.String), null, 100, false);
			
		
			//Init FinAccCenterCode Column Metadata
			FinAccCenterCode = AddDataColumn(true, "FinAccCenterCode",  typeof(System.String), null, 10, false);
			
		
			//Init FinAccCompleteCode Column Metadata
			FinAccCompleteCode = AddDataColumn(true, "FinAccCompleteCode",  typeof(System.String), null, 100, false);
			
		
			//Init CurrencyID Column Metadata
			CurrencyID = AddDataColumn(true, "CurrencyID",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsDDocAnalyze Column Metadata
			FinTransactionsDDocAnalyze = AddDataColumn(true, "FinTransactionsDDocAnalyze",  typeof(System.String), null, 255, false);
		}	
		
		
		/// <summary>
		/// Order matters: all columns are added first, then the primary key is set on
		/// FinTransactionsDID, then CustomizeTable runs, so an override sees the complete table.
		/// </summary>
		private void AddDataColumnTable()
		{
		
			//Add FinTransactionsDID column metadata to Columns collection
			this.Columns.Add(FinTransactionsDID);
		
			//Add FinAccID column metadata to Columns collection
			this.Columns.Add(FinAccID);
		
			//Add FinTransactionsHID column metadata to Columns collection
			this.Columns.Add(FinTransactionsHID);
		
			//Add FinAccCenterID column metadata to Columns collection
			this.Columns.Add(FinAccCenterID);
		
			//Add FinTransactionsDRow column metadata to Columns collection
			this.Columns.Add(FinTransactionsDRow);
		
			//Add FinTransactionsDDesc column metadata to Columns collection
			this.Columns.Add(FinTransactionsDDesc);
		
			//Add FinTransactionsDEnglishDesc column metadata to Columns collection
			this.Columns.Add(FinTransactionsDEnglishDesc);
		
			//Add FinTransactionsDDebitPrice column metadata to Columns collection
			this.Columns.Add(FinTransactionsDDebitPrice);
		
			//Add FinTransactionsDCreditPrice column metadata to Columns collection
			this.Columns.Add(FinTransactionsDCreditPrice);
		
			//Add FinTransactionsDQty column metadata to Columns collection
			this.Columns.Add(FinTransactionsDQty);
		
			//Add FinTransactionsDDocNo column metadata to Columns collection
			this.Columns.Add(FinTransactionsDDocNo);
		
			//Add FinTransactionsDDate column metadata to Columns collection
			this.Columns.Add(FinTransactionsDDate);
		
			//Add FinTransactionsDCurrencyPrice column metadata to Columns collection
			this.Columns.Add(FinTransactionsDCurrencyPrice);
		
			//Add FinAccPersianName column metadata to Columns collection
			this.Columns.Add(FinAccPersianName);
		
			//Add FinAccEnglishName column metadata to Columns collection
			this.Columns.Add(FinAccEnglishName);
		
			//Add CurrencyPersianName column metadata to Columns collection
			this.Columns.Add(CurrencyPersianName);
		
			//Add FinAccCenterPersianName column metadata to Columns collection
			this.Columns.Add(FinAccCenterPersianName);
		
			//Add FinAccCenterCode column metadata to Columns collection
			this.Columns.Add(FinAccCenterCode);
		
			//Add FinAccCompleteCode column metadata to Columns collection
			this.Columns.Add(FinAccCompleteCode);
		
			//Add CurrencyID column metadata to Columns collection
			this.Columns.Add(CurrencyID);
		
			//Add FinTransactionsDDocAnalyze column metadata to Columns collection
			this.Columns.Add(FinTransactionsDDocAnalyze);
		
			//add primary keys of this table to primary keys collection
			base.PrimaryKey = new MGS.Data.DataColumnBase[] {FinTransactionsDID};
		
			//CustomizeTable may be overridden in derived class
			// call it!
			CustomizeTable();
		}
		
		
		
		/// <summary>
		/// This is called from the base constructor, so an override runs before the body of the
		/// derived class's constructor and cannot rely on fields that body sets.
		/// </summary>
		protected virtual void CustomizeTable()
		{
		}
		
		
		public FinTransactionRowTableBase.FinTransactionRowDataRowBase NewRow()
		{
			// The base row is cast to System.Data.DataRow and wrapped, so its columns can be read
			// through the typed properties below.
			return new FinTransactionRowTableBase.FinTransactionRowDataRowBase((System.Data.DataRow) base.NewRow());
		}
		
		
		public static string DataTableName
		{
			get
			{
				// The descriptor is looked up on every read and is not cached in this class.
				return MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(FinTransactionRowTableBase)).TableName;
			}
		}

		
		/// <summary>
		/// Each property reads and writes by the column's ColumnName, so renaming a column in
		/// InitDataColumns is enough to keep these accessors in step.
		/// </summary>
		public class FinTransactionRowDataRowBase : MGS.Data.DataRowBase
		{
			public FinTransactionRowDataRowBase(DataRow ownerDataRow) : 
				base(ownerDataRow)		
			{
			}
			
			
			/// <summary>
			/// The ID is held as Single, which stores whole numbers exactly only up to 16777216.
			/// For example, 16777217 reads back as 16777216.
			/// </summary>
			public Single FinTransactionsDID
			{
				get
				{
					// Unboxing needs a boxed Single. A DBNull or a value boxed as another numeric
					// type throws InvalidCastException, and null throws NullReferenceException.
					return (Single)this[FinTransactionRowTableBase.FinTransactionsDID.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDID.ColumnName] = value;
				}
			}
			
			
			
			public Single FinAccID
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinAccID.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccID.ColumnName] = value;
				}
			}
			
			
			
			public Single FinTransactionsHID
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinTransactionsHID.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsHID.ColumnName] = value;
				}
			}
			
			
			
			/// <summary>
			/// This column is registered with true as its first argument, unlike the key columns.
			/// Still, the getter casts straight to Single, so a DBNull stored here throws on read.
			/// </summary>
			public Single FinAccCenterID
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinAccCenterID.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccCenterID.ColumnName] = value;
				}
			}
			
			
			
			public Single FinTransactionsDRow
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinTransactionsDRow.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDRow.ColumnName] = value;
				}
			}
			
			
			
			/// <summary>
			/// A String cast lets null through but throws InvalidCastException on DBNull.
			/// </summary>
			public String FinTransactionsDDesc
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransactionsDEnglishDesc
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinTransactionsDEnglishDesc.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDEnglishDesc.ColumnName] = value;
				}
			}
			
			
			
			/// <summary>
			/// Single keeps about 7 significant digits. For example, a debit of 1234567.89 reads
			/// back as 1234568, so the debit and credit totals are subject to the same rounding.
			/// </summary>
			public Single FinTransactionsDDebitPrice
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinTransactionsDDebitPrice.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDDebitPrice.ColumnName] = value;
				}
			}
			
			
			
			public Single FinTransactionsDCreditPrice
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinTransactionsDCreditPrice.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDCreditPrice.ColumnName] = value;
				}
			}
			
			
			
			/// <summary>
			/// This is the only Decimal column here. The quantity keeps its exact decimal digits,
			/// unlike the Single price columns.
			/// </summary>
			public Decimal FinTransactionsDQty
			{
				get
				{
					return (Decimal)this[FinTransactionRowTableBase.FinTransactionsDQty.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDQty.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransactionsDDocNo
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName] = value;
				}
			}
			
			
			
			/// <summary>
			/// The getter throws InvalidCastException when the stored value is DBNull.
			/// </summary>
			public DateTime FinTransactionsDDate
			{
				get
				{
					return (System.DateTime)this[FinTransactionRowTableBase.FinTransactionsDDate.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDDate.ColumnName] = value;
				}
			}
			
			
			
			/// <summary>
			/// This column is Single like the debit and credit prices, so it is rounded to the same
			/// precision.
			/// </summary>
			public Single FinTransactionsDCurrencyPrice
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.FinTransactionsDCurrencyPrice.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDCurrencyPrice.ColumnName] = value;
				}
			}
			
			
			
			public String FinAccPersianName
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinAccPersianName.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccPersianName.ColumnName] = value;
				}
			}
			
			
			
			public String FinAccEnglishName
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinAccEnglishName.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccEnglishName.ColumnName] = value;
				}
			}
			
			
			
			public String CurrencyPersianName
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.CurrencyPersianName.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.CurrencyPersianName.ColumnName] = value;
				}
			}
			
			
			
			public String FinAccCenterPersianName
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinAccCenterPersianName.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccCenterPersianName.ColumnName] = value;
				}
			}
			
			
			
			public String FinAccCenterCode
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinAccCenterCode.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccCenterCode.ColumnName] = value;
				}
			}
			
			
			
			public String FinAccCompleteCode
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinAccCompleteCode.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinAccCompleteCode.ColumnName] = value;
				}
			}
			
			
			
			public Single CurrencyID
			{
				get
				{
					return (Single)this[FinTransactionRowTableBase.CurrencyID.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.CurrencyID.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransactionsDDocAnalyze
			{
				get
				{
					return (String)this[FinTransactionRowTableBase.FinTransactionsDDocAnalyze.ColumnName];
				}
				set
				{
					this[FinTransactionRowTableBase.FinTransactionsDDocAnalyze.ColumnName] = value;
				}
			}
			
		}
	}
}
