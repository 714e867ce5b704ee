#pragma warning disable 1591
using System;
using MGS.Data;
using System.Data;
namespace Dalvonor.Treasury.Data.Base
{ 
	[EntityDescriptor("FinTempDocItems", "FinTempDocItems", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinTempDocItemsTableBase : DataTableBase
	{
		public static MGS.Data.DataColumnBase FinTempDocItemID;
		/// <summary>
		/// Same .NET type as FinTempDocsTableBase.FinTempDocID; no relation between the two tables
		/// is declared in either class.
		/// </summary>
		public static MGS.Data.DataColumnBase FinTempDocID;
		public static MGS.Data.DataColumnBase FinTempDocItemAccCode;
		public static MGS.Data.DataColumnBase FinTempDocItemCenterCode;
		public static MGS.Data.DataColumnBase FinTempDocItemDesc;
		public static MGS.Data.DataColumnBase FinTempDocItemPrice;
		public static MGS.Data.DataColumnBase FinTempDocItemType;
		public		FinTempDocItemsTableBase()
		{
			FinTempDocItemsTableBase.InitDataColumns();
			AddDataColumnTable();
		}

		static FinTempDocItemsTableBase()
		{
			// Runs once before first use of the type, so the static column fields are set even
			// when no instance has been built yet, for example when another class reads
			// FinTempDocItemID.ColumnName.
			FinTempDocItemsTableBase.InitDataColumns();
		}
		
		/// <summary>
		/// Adds neither columns nor a key; the wrapped table must already contain columns named as
		/// below for the row properties to work.
		/// </summary>
		protected FinTempDocItemsTableBase(DataTable dt):base(dt)
		{
			FinTempDocItemsTableBase.InitDataColumns();
		}

		public static explicit operator FinTempDocItemsTableBase(DataTable dt)
		{
			return new FinTempDocItemsTableBase(dt);
		}
		public static explicit operator DataTable(FinTempDocItemsTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void  InitDataColumns()
		{
			// The first argument is false here and for FinTempDocID, FinTempDocItemAccCode and
			// FinTempDocItemType, and true for the center code, description and price columns.
			FinTempDocItemID = MGS.Data.DataTableBase.AddDataColumn(false  , "FinTempDocItemID" , typeof(float) , null , 9 , true);
			FinTempDocID = MGS.Data.DataTableBase.AddDataColumn(false  , "FinTempDocID" , typeof(float) , null , 9 , false);
			FinTempDocItemAccCode = MGS.Data.DataTableBase.AddDataColumn(false  , "FinTempDocItemAccCode" , typeof(string) , null , 50 , false);
			FinTempDocItemCenterCode = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocItemCenterCode" , typeof(string) , null , 50 , false);
			FinTempDocItemDesc = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocItemDesc" , typeof(string) , null , 200 , false);
			FinTempDocItemPrice = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocItemPrice" , typeof(float) , null , 8 , false);
			FinTempDocItemType = MGS.Data.DataTableBase.AddDataColumn(false  , "FinTempDocItemType" , typeof(int) , null , 2 , false);
		}

		private void AddDataColumnTable()
		{
			Columns.Add(FinTempDocItemID);
			Columns.Add(FinTempDocID);
			Columns.Add(FinTempDocItemAccCode);
			Columns.Add(FinTempDocItemCenterCode);
			Columns.Add(FinTempDocItemDesc);
			Columns.Add(FinTempDocItemPrice);
			Columns.Add(FinTempDocItemType);
			// The key is this single ID column; an override of CustomizeTable below runs after it
			// and sees the complete schema.
			PrimaryKey = new DataColumnBase[]{FinTempDocItemID};
			CustomizeTable();
		}

		protected virtual void CustomizeTable ()
		{
		}

		/// <summary>
		/// Wraps the DataRow produced by the base NewRow in the typed row class.
		/// </summary>
		public new FinTempDocItemsDataRowBase NewRow()
		{
			return new FinTempDocItemsDataRowBase((DataRow) base.NewRow());
		}

		public static string DataTableName
		{
			get
			{
				return DescriptorManager.GetEntityDescriptor(typeof(FinTempDocItemsTableBase)).TableName;
			}
		}
		
		public class FinTempDocItemsDataRowBase : DataRowBase 
		{ 
			public FinTempDocItemsDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}

            public System.Single FinTempDocItemID
			{
				get
				{
					return ((System.Single)base[FinTempDocItemsTableBase.FinTempDocItemID.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocItemID.ColumnName] = value;
				}
			}
			
            
            
            public System.Single FinTempDocID
			{
				get
				{
					return ((System.Single)base[FinTempDocItemsTableBase.FinTempDocID.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocID.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocItemAccCode
			{
				get
				{
					return ((System.String)base[FinTempDocItemsTableBase.FinTempDocItemAccCode.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocItemAccCode.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocItemCenterCode
			{
				get
				{
					return ((System.String)base[FinTempDocItemsTableBase.FinTempDocItemCenterCode.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocItemCenterCode.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocItemDesc
			{
				get
				{
					return ((System.String)base[FinTempDocItemsTableBase.FinTempDocItemDesc.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocItemDesc.ColumnName] = value;
				}
			}
			
            
            
            /// <summary>
            /// The column was declared with typeof(float), which is System.Single, matching this
            /// property's cast and setter.
            /// </summary>
            public System.Single FinTempDocItemPrice
			{
				get
				{
					return ((System.Single)base[FinTempDocItemsTableBase.FinTempDocItemPrice.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocItemPrice.ColumnName] = value;
				}
			}
			
            
            
            /// <summary>
            /// Stored as Int32 to match the typeof(int) column; the setter writes the value under
            /// the column name taken from the static field.
            /// </summary>
            public System.Int32 FinTempDocItemType
			{
				get
				{
					return ((System.Int32)base[FinTempDocItemsTableBase.FinTempDocItemType.ColumnName]);
				}
				set
				{
					base[FinTempDocItemsTableBase.FinTempDocItemType.ColumnName] = value;
				}
			}
			
		}
	}
}
#pragma warning restore 1591
