using System;
using System.Data;

using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// DataTableName reads this descriptor's TableName through DescriptorManager, so renaming the
	/// table here changes what DataTableName returns.
	/// </summary>
	[EntityDescriptor("FinTransactionsAppendix", "FinTransactionsAppendix", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinTransactionsAppendixTableBase : DataTableBase
	{
	
		
		//This property defines the Metadata of property/column named FinTransactionsAppendixID.
		public static DataColumnBase FinTransactionsAppendixID;
		
		//This property defines the Metadata of property/column named FinTransactionsHID.
		public static DataColumnBase FinTransactionsHID;
		
		//This property defines the Metadata of property/column named FinTransactionsAppendixDesc.
		public static DataColumnBase FinTransactionsAppendixDesc;
		
		//This property defines the Metadata of property/column named FinTransAppendixFileAdd.
		public static DataColumnBase FinTransAppendixFileAdd;
		//InitDataColumns method initialize one static(shared) member for each column in table
		
		//InitDataColumns method initialize one static(shared) member for each column in table
		
		public FinTransactionsAppendixTableBase() : base()
		{
			// Each constructor reassigns the shared static column fields. Every instance and every
			// row accessor reads them, so they always hold the result of the latest call.
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		
		
		/// <summary>
		/// Sets the static column fields before any instance exists. Row accessors that read
		/// ColumnName statically then never find them null.
		/// </summary>
		static FinTransactionsAppendixTableBase()
		{
			InitDataColumns();
		}
		
		/// <summary>
		/// Wraps an existing DataTable. It refreshes the static metadata but never adds columns or
		/// sets the primary key, unlike the parameterless constructor.
		/// </summary>
		protected FinTransactionsAppendixTableBase(DataTable dt) : base(dt)
		{
			InitDataColumns();
		}
		
		public static explicit operator FinTransactionsAppendixTableBase(DataTable dt)
		{
			return new FinTransactionsAppendixTableBase(dt);
		}
		
		public static explicit operator DataTable(FinTransactionsAppendixTableBase dt)
		{
			// dt must not be null; a null operand throws NullReferenceException here.
			return dt.ADODataTable;
		}
		
		/// <summary>
		/// The static fields must be assigned before AddDataColumnTable adds them. The last
		/// argument is true only for FinTransactionsAppendixID, the column later set as primary
		/// key.
		/// </summary>
		private static void InitDataColumns()
		{
			
		
			//Init FinTransactionsAppendixID Column Metadata
			FinTransactionsAppendixID = AddDataColumn(false, "FinTransactionsAppendixID",  typeof(System.Single), null, 9, true);
			
		
			//Init FinTransactionsHID Column Metadata
			FinTransactionsHID = AddDataColumn(true, "FinTransactionsHID",  typeof(System.Single), null, 9, false);
			
		
			//Init FinTransactionsAppendixDesc Column Metadata
			FinTransactionsAppendixDesc = AddDataColumn(false, "FinTransactionsAppendixDesc",  typeof(System.String), null, 512, false);
			
		
			//Init FinTransAppendixFileAdd Column Metadata
			FinTransAppendixFileAdd = AddDataColumn(false, "FinTransAppendixFileAdd",  typeof(System.String), null, 512, false);
		}	
		
		
		/// <summary>
		/// The key is set after the columns are added, so it refers to a column already in this
		/// table. CustomizeTable runs last so an override sees the full schema. It runs inside the
		/// base constructor, before any derived constructor body.
		/// </summary>
		private void AddDataColumnTable()
		{
		
			//Add FinTransactionsAppendixID column metadata to Columns collection
			this.Columns.Add(FinTransactionsAppendixID);
		
			//Add FinTransactionsHID column metadata to Columns collection
			this.Columns.Add(FinTransactionsHID);
		
			//Add FinTransactionsAppendixDesc column metadata to Columns collection
			this.Columns.Add(FinTransactionsAppendixDesc);
		
			//Add FinTransAppendixFileAdd column metadata to Columns collection
			this.Columns.Add(FinTransAppendixFileAdd);
		
			//add primary keys of this table to primary keys collection
			base.PrimaryKey = new MGS.Data.DataColumnBase[] {FinTransactionsAppendixID};
		
			//CustomizeTable may be overridden in derived class
			// call it!
			CustomizeTable();
		}
		
		
		
		/// <summary>
		/// Empty hook for derived tables, called once per parameterless construction.
		/// </summary>
		protected virtual void CustomizeTable()
		{
		}
		
		
		public FinTransactionsAppendixTableBase.FinTransactionsAppendixDataRowBase NewRow()
		{
			return new FinTransactionsAppendixTableBase.FinTransactionsAppendixDataRowBase((System.Data.DataRow) base.NewRow());
		}
		
		
		public static string DataTableName
		{
			get
			{
				return MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(FinTransactionsAppendixTableBase)).TableName;
			}
		}

		
		public class FinTransactionsAppendixDataRowBase : MGS.Data.DataRowBase
		{
			public FinTransactionsAppendixDataRowBase(DataRow ownerDataRow) : 
				base(ownerDataRow)		
			{
			}
			
			
			public Single FinTransactionsAppendixID
			{
				get
				{
					// A cell holding DBNull makes this unboxing cast throw InvalidCastException;
					// test for DBNull first where the value may be absent.
					return (Single)this[FinTransactionsAppendixTableBase.FinTransactionsAppendixID.ColumnName];
				}
				set
				{
					this[FinTransactionsAppendixTableBase.FinTransactionsAppendixID.ColumnName] = value;
				}
			}
			
			
			
			public Single FinTransactionsHID
			{
				get
				{
					return (Single)this[FinTransactionsAppendixTableBase.FinTransactionsHID.ColumnName];
				}
				set
				{
					this[FinTransactionsAppendixTableBase.FinTransactionsHID.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransactionsAppendixDesc
			{
				get
				{
					// Casting DBNull to String also throws InvalidCastException, so an empty
					// description must be stored as a string, not left as DBNull.
					return (String)this[FinTransactionsAppendixTableBase.FinTransactionsAppendixDesc.ColumnName];
				}
				set
				{
					this[FinTransactionsAppendixTableBase.FinTransactionsAppendixDesc.ColumnName] = value;
				}
			}
			
			
			
			public String FinTransAppendixFileAdd
			{
				get
				{
					return (String)this[FinTransactionsAppendixTableBase.FinTransAppendixFileAdd.ColumnName];
				}
				set
				{
					this[FinTransactionsAppendixTableBase.FinTransAppendixFileAdd.ColumnName] = value;
				}
			}
			
		}
	}
}
