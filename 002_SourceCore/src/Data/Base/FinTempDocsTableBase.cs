#pragma warning disable 1591
using System;
using MGS.Data;
using System.Data;
namespace Dalvonor.Treasury.Data.Base
{ 
	[EntityDescriptor("FinTempDocs", "FinTempDocs", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinTempDocsTableBase : DataTableBase
	{
		public static MGS.Data.DataColumnBase FinTempDocID;
		/// <summary>
		/// FinEntityID and FinTransactionsTempHID hold float values like the key; the second is
		/// declared with a true first argument, unlike the first.
		/// </summary>
		public static MGS.Data.DataColumnBase FinEntityID;
		public static MGS.Data.DataColumnBase FinTransactionsTempHID;
		public static MGS.Data.DataColumnBase FinTempDocDesc;
		public static MGS.Data.DataColumnBase FinTempDocDate;
		/// <summary>
		/// The ten group fields follow one pattern: string columns with a true first argument and
		/// the same size value of 200, differing only in name.
		/// </summary>
		public static MGS.Data.DataColumnBase FinTempDocGroup1;
		public static MGS.Data.DataColumnBase FinTempDocGroup2;
		public static MGS.Data.DataColumnBase FinTempDocGroup3;
		public static MGS.Data.DataColumnBase FinTempDocGroup4;
		public static MGS.Data.DataColumnBase FinTempDocGroup5;
		public static MGS.Data.DataColumnBase FinTempDocGroup6;
		public static MGS.Data.DataColumnBase FinTempDocGroup7;
		public static MGS.Data.DataColumnBase FinTempDocGroup8;
		public static MGS.Data.DataColumnBase FinTempDocGroup9;
		public static MGS.Data.DataColumnBase FinTempDocGroup10;
		/// <summary>
		/// Reassigns the shared column fields before adding them, so this table and the static
		/// fields refer to the same column objects.
		/// </summary>
		public		FinTempDocsTableBase()
		{
			FinTempDocsTableBase.InitDataColumns();
			AddDataColumnTable();
		}

		/// <summary>
		/// Makes the static fields usable, for example for ColumnName lookups by the row class,
		/// before any table instance exists.
		/// </summary>
		static FinTempDocsTableBase()
		{
			FinTempDocsTableBase.InitDataColumns();
		}
		
		protected FinTempDocsTableBase(DataTable dt):base(dt)
		{
			FinTempDocsTableBase.InitDataColumns();
		}

		/// <summary>
		/// Each cast creates a new wrapper around the given DataTable; the wrapper adds no columns
		/// of its own.
		/// </summary>
		public static explicit operator FinTempDocsTableBase(DataTable dt)
		{
			return new FinTempDocsTableBase(dt);
		}
		public static explicit operator DataTable(FinTempDocsTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void  InitDataColumns()
		{
			// Only the ID column passes true as the last argument; AddDataColumnTable also makes
			// it the primary key.
			FinTempDocID = MGS.Data.DataTableBase.AddDataColumn(false  , "FinTempDocID" , typeof(float) , null , 9 , true);
			FinEntityID = MGS.Data.DataTableBase.AddDataColumn(false  , "FinEntityID" , typeof(float) , null , 9 , false);
			FinTransactionsTempHID = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTransactionsTempHID" , typeof(float) , null , 9 , false);
			FinTempDocDesc = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocDesc" , typeof(string) , null , 200 , false);
			// The date column is not among those with a true first argument, unlike the
			// description just above.
			FinTempDocDate = MGS.Data.DataTableBase.AddDataColumn(false  , "FinTempDocDate" , typeof(System.DateTime) , null , 8 , false);
			FinTempDocGroup1 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup1" , typeof(string) , null , 200 , false);
			FinTempDocGroup2 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup2" , typeof(string) , null , 200 , false);
			FinTempDocGroup3 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup3" , typeof(string) , null , 200 , false);
			FinTempDocGroup4 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup4" , typeof(string) , null , 200 , false);
			FinTempDocGroup5 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup5" , typeof(string) , null , 200 , false);
			FinTempDocGroup6 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup6" , typeof(string) , null , 200 , false);
			FinTempDocGroup7 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup7" , typeof(string) , null , 200 , false);
			FinTempDocGroup8 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup8" , typeof(string) , null , 200 , false);
			FinTempDocGroup9 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup9" , typeof(string) , null , 200 , false);
			FinTempDocGroup10 = MGS.Data.DataTableBase.AddDataColumn(true  , "FinTempDocGroup10" , typeof(string) , null , 200 , false);
		}

		/// <summary>
		/// Adds the columns in the same order as InitDataColumns assigns them, so column positions
		/// run from FinTempDocID first to FinTempDocGroup10 last.
		/// </summary>
		private void AddDataColumnTable()
		{
			Columns.Add(FinTempDocID);
			Columns.Add(FinEntityID);
			Columns.Add(FinTransactionsTempHID);
			Columns.Add(FinTempDocDesc);
			Columns.Add(FinTempDocDate);
			Columns.Add(FinTempDocGroup1);
			Columns.Add(FinTempDocGroup2);
			Columns.Add(FinTempDocGroup3);
			Columns.Add(FinTempDocGroup4);
			Columns.Add(FinTempDocGroup5);
			Columns.Add(FinTempDocGroup6);
			Columns.Add(FinTempDocGroup7);
			Columns.Add(FinTempDocGroup8);
			Columns.Add(FinTempDocGroup9);
			Columns.Add(FinTempDocGroup10);
			PrimaryKey = new DataColumnBase[]{FinTempDocID};
			// Called last and only from the public constructor, so an override never runs for
			// tables wrapped through the DataTable cast.
			CustomizeTable();
		}

		protected virtual void CustomizeTable ()
		{
		}

		/// <summary>
		/// The new modifier hides the base NewRow; code holding this object as DataTableBase calls
		/// the base method and does not get the typed wrapper.
		/// </summary>
		public new FinTempDocsDataRowBase NewRow()
		{
			return new FinTempDocsDataRowBase((DataRow) base.NewRow());
		}

		public static string DataTableName
		{
			get
			{
				// Looks up the descriptor for this type, so the returned name follows the
				// EntityDescriptor attribute on the class.
				return DescriptorManager.GetEntityDescriptor(typeof(FinTempDocsTableBase)).TableName;
			}
		}
		
		public class FinTempDocsDataRowBase : DataRowBase 
		{ 
			public FinTempDocsDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}

            public System.Single FinTempDocID
			{
				get
				{
					return ((System.Single)base[FinTempDocsTableBase.FinTempDocID.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocID.ColumnName] = value;
				}
			}
			
            
            
            public System.Single FinEntityID
			{
				get
				{
					return ((System.Single)base[FinTempDocsTableBase.FinEntityID.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinEntityID.ColumnName] = value;
				}
			}
			
            
            
            /// <summary>
            /// Reading this property casts the stored value to Single, so it works only while the
            /// column holds a float value, even though the column was declared with a true first
            /// argument.
            /// </summary>
            public System.Single FinTransactionsTempHID
			{
				get
				{
					return ((System.Single)base[FinTempDocsTableBase.FinTransactionsTempHID.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTransactionsTempHID.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocDesc
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocDesc.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocDesc.ColumnName] = value;
				}
			}
			
            
            
            /// <summary>
            /// Cast to DateTime to match the column declared with typeof(System.DateTime).
            /// </summary>
            public System.DateTime FinTempDocDate
			{
				get
				{
					return ((System.DateTime)base[FinTempDocsTableBase.FinTempDocDate.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocDate.ColumnName] = value;
				}
			}
			
            
            
            /// <summary>
            /// The ten group properties differ only in the static field whose ColumnName they use.
            /// Adding an eleventh group would need a field, an InitDataColumns call, a Columns.Add
            /// call and a property like these.
            /// </summary>
            public System.String FinTempDocGroup1
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup1.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup1.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup2
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup2.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup2.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup3
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup3.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup3.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup4
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup4.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup4.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup5
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup5.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup5.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup6
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup6.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup6.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup7
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup7.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup7.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup8
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup8.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup8.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinTempDocGroup9
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup9.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup9.ColumnName] = value;
				}
			}
			
            
            
            /// <summary>
            /// Last column in the table's order; the setter writes through the base indexer under
            /// the name FinTempDocGroup10.
            /// </summary>
            public System.String FinTempDocGroup10
			{
				get
				{
					return ((System.String)base[FinTempDocsTableBase.FinTempDocGroup10.ColumnName]);
				}
				set
				{
					base[FinTempDocsTableBase.FinTempDocGroup10.ColumnName] = value;
				}
			}
			
		}
	}
}
#pragma warning restore 1591
