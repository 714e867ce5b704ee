using System;
using System.Data;

using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// ViewName names a view, but DataTableName returns TableName, so it still yields
	/// "FinTransactionsH" and not the view name.
	/// </summary>
	[EntityDescriptor("FinTransactionsH", "FinTransactionsH", "Dalvonor.Treasury", ViewName="v_FinTransactionsH", SequenceName="AutoIncrement")]
	public class FinTransactionsHTableBase : DataTableBase
	{
	
		
		//This property defines the Metadata of property/column named FinTransactionsHID.
		public static DataColumnBase FinTransactionsHID;
		
		//This property defines the Metadata of property/column named FinPeriodID.
		public static DataColumnBase FinPeriodID;
		
		//This property defines the Metadata of property/column named FinTransactionsNo.
		public static DataColumnBase FinTransactionsNo;
		
		//This property defines the Metadata of property/column named FinTransactionsDate.
		public static DataColumnBase FinTransactionsDate;
		
		//This property defines the Metadata of property/column named FinTransactionsHTitle.
		public static DataColumnBase FinTransactionsHTitle;
		
		//This property defines the Metadata of property/column named FinTransactionsHEnglishTitle.
		public static DataColumnBase FinTransactionsHEnglishTitle;
		
		//This property defines the Metadata of property/column named FinTransactionsHReferNo.
		public static DataColumnBase FinTransactionsHReferNo;
		
		//This property defines the Metadata of property/column named FinTransactionsHStatus.
		public static DataColumnBase FinTransactionsHStatus;
		
		//This property defines the Metadata of property/column named FinTransactionType.
		public static DataColumnBase FinTransactionType;
		//InitDataColumns method initialize one static(shared) member for each column in table
		
		//InitDataColumns method initialize one static(shared) member for each column in table
		
		public FinTransactionsHTableBase() : base()
		{
			// Reassigns the shared static fields before adding them, so this instance's Columns
			// holds the same objects the static fields point to after this call.
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		
		
		/// <summary>
		/// Ensures the static column fields are set before the first instance or row accessor uses
		/// them.
		/// </summary>
		static FinTransactionsHTableBase()
		{
			InitDataColumns();
		}
		
		/// <summary>
		/// Only the static metadata is refreshed; the wrapped table gets no columns or primary key
		/// from this class.
		/// </summary>
		protected FinTransactionsHTableBase(DataTable dt) : base(dt)
		{
			InitDataColumns();
		}
		
		public static explicit operator FinTransactionsHTableBase(DataTable dt)
		{
			// Every explicit cast from DataTable builds a new wrapper, so two casts of one table
			// give two distinct objects.
			return new FinTransactionsHTableBase(dt);
		}
		
		public static explicit operator DataTable(FinTransactionsHTableBase dt)
		{
			// dt must not be null; a null operand throws NullReferenceException.
			return dt.ADODataTable;
		}
		
		/// <summary>
		/// The final true marks only FinTransactionsHID, which AddDataColumnTable makes the primary
		/// key; keep the two in step if the key changes.
		/// </summary>
		private static void InitDataColumns()
		{
			
		
			//Init FinTransactionsHID Column Metadata
			FinTransactionsHID = AddDataColumn(false, "FinTransactionsHID",  typeof(System.Single), null, 4, true);
			
		
			//Init FinPeriodID Column Metadata
			FinPeriodID = AddDataColumn(true, "FinPeriodID",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsNo Column Metadata
			FinTransactionsNo = AddDataColumn(false, "FinTransactionsNo",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsDate Column Metadata
			FinTransactionsDate = AddDataColumn(false, "FinTransactionsDate",  typeof(System.DateTime), null, 8, false);
			
		
			//Init FinTransactionsHTitle Column Metadata
			FinTransactionsHTitle = AddDataColumn(true, "FinTransactionsHTitle",  typeof(System.String), null, 512, false);
			
		
			//Init FinTransactionsHEnglishTitle Column Metadata
			FinTransactionsHEnglishTitle = AddDataColumn(true, "FinTransactionsHEnglishTitle",  typeof(System.String), null, 512, false);
			
		
			//Init FinTransactionsHReferNo Column Metadata
			FinTransactionsHReferNo = AddDataColumn(false, "FinTransactionsHReferNo",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsHStatus Column Metadata
			FinTransactionsHStatus = AddDataColumn(false, "FinTransactionsHStatus",  typeof(System.Int32), null, 2, false);
			
		
			//Init FinTransactionType Column Metadata
			FinTransactionType = AddDataColumn(false, "FinTransactionType",  typeof(System.Int32), null, 9, false);
		}	
		
		
		/// <summary>
		/// Adding order sets the column order of the table. The primary key is assigned after
		/// FinTransactionsHID is added so it names a column of this table. CustomizeTable comes
		/// last and runs before any derived constructor body.
		/// </summary>
		private void AddDataColumnTable()
		{
		
			//Add FinTransactionsHID column metadata to Columns collection
			this.Columns.Add(FinTransactionsHID);
		
			//Add FinPeriodID column metadata to Columns collection
			this.Columns.Add(FinPeriodID);
		
			//Add FinTransactionsNo column metadata to Columns collection
			this.Columns.Add(FinTransactionsNo);
		
			//Add FinTransactionsDate column metadata to Columns collection
			this.Columns.Add(FinTransactionsDate);
		
			//Add FinTransactionsHTitle column metadata to Columns collection
			this.Columns.Add(FinTransactionsHTitle);
		
			//Add FinTransactionsHEnglishTitle column metadata to Columns collection
			this.Columns.Add(FinTransactionsHEnglishTitle);
		
			//Add FinTransactionsHReferNo column metadata to Columns collection
			this.Columns.Add(FinTransactionsHReferNo);
		
			//Add FinTransactionsHStatus column metadata to Columns collection
			this.Columns.Add(FinTransactionsHStatus);
		
			//Add FinTransactionType column metadata to Columns collection
			this.Columns.Add(FinTransactionType);
		
			//add primary keys of this table to primary keys collection
			base.PrimaryKey = new MGS.Data.DataColumnBase[] {FinTransactionsHID};
		
			//CustomizeTable may be overridden in derived class
			// call it!
			CustomizeTable();
		}
		
		
		
		/// <summary>
		/// Virtual hook called from the constructor; overrides must not rely on fields set in a
		/// derived constructor body.
		/// </summary>
		protected virtual void CustomizeTable()
		{
		}
		
		
		public FinTransactionsHTableBase.FinTransactionsHDataRowBase NewRow()
		{
			// Wraps the row the base creates in the typed row class so callers use the typed
			// properties.
			return new FinTransactionsHTableBase.FinTransactionsHDataRowBase((System.Data.DataRow) base.NewRow());
		}
		
		
		public static string DataTableName
		{
			get
			{
				// Resolved from the EntityDescriptor attribute on this type on every read.
				return MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(FinTransactionsHTableBase)).TableName;
			}
		}

		
		/// <summary>
		/// Typed view over one DataRow; each property indexes by the static column's ColumnName, so
		/// the static fields must already be set.
		/// </summary>
		public class FinTransactionsHDataRowBase : MGS.Data.DataRowBase
		{
			public FinTransactionsHDataRowBase(DataRow ownerDataRow) : 
				base(ownerDataRow)		
			{
			}
			
			
			public Single FinTransactionsHID
			{
				get
				{
					// Unboxes straight to Single; a DBNull cell throws InvalidCastException.
					return (Single)this[FinTransactionsHTableBase.FinTransactionsHID.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsHID.ColumnName] = value;
				}
			}
			
			
			
			public Single FinPeriodID
			{
				get
				{
					return (Single)this[FinTransactionsHTableBase.FinPeriodID.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinPeriodID.ColumnName] = value;
				}
			}
			
			
			
			public Single FinTransactionsNo
			{
				get
				{
					return (Single)this[FinTransactionsHTableBase.FinTransactionsNo.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsNo.ColumnName] = value;
				}
			}
			
			
			
			public DateTime FinTransactionsDate
			{
				get
				{
					// A DBNull date cannot be unboxed to DateTime and throws InvalidCastException.
					return (System.DateTime)this[FinTransactionsHTableBase.FinTransactionsDate.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsDate.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransactionsHTitle
			{
				get
				{
					// Casting DBNull to String throws InvalidCastException, so a missing title
					// must be tested for DBNull before reading.
					return (String)this[FinTransactionsHTableBase.FinTransactionsHTitle.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsHTitle.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransactionsHEnglishTitle
			{
				get
				{
					return (String)this[FinTransactionsHTableBase.FinTransactionsHEnglishTitle.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsHEnglishTitle.ColumnName] = value;
				}
			}
			
			
			
			public Single FinTransactionsHReferNo
			{
				get
				{
					return (Single)this[FinTransactionsHTableBase.FinTransactionsHReferNo.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsHReferNo.ColumnName] = value;
				}
			}
			
			
			
			public Int32 FinTransactionsHStatus
			{
				get
				{
					return (Int32)this[FinTransactionsHTableBase.FinTransactionsHStatus.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionsHStatus.ColumnName] = value;
				}
			}
			
			
			
			public Int32 FinTransactionType
			{
				get
				{
					return (Int32)this[FinTransactionsHTableBase.FinTransactionType.ColumnName];
				}
				set
				{
					this[FinTransactionsHTableBase.FinTransactionType.ColumnName] = value;
				}
			}
			
		}
	}
}
