/*
 * Defines a typed wrapper for the FinPeriodInfo entity: a table whose six columns are held in
 * static fields, and a nested row type whose properties read and write those columns by name. The
 * static constructor fills the column fields once, and every instance constructor reassigns them
 * through InitDataColumns, so all instances share whichever set was assigned last. The public
 * constructor then adds those columns and sets FinPeriodID as the primary key, while the protected
 * one wraps an existing DataTable without adding columns.
 */
#pragma warning disable 1591
using System;
using MGS.Data;
using System.Data;
namespace Dalvonor.Treasury.Data.Base
{ 
	[EntityDescriptor("FinPeriodInfo", "FinPeriodInfo", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinPeriodInfoTableBase : DataTableBase
	{
		public static MGS.Data.DataColumnBase FinPeriodID;
		public static MGS.Data.DataColumnBase FinPeriodStartDate;
		public static MGS.Data.DataColumnBase FinPeriodEndDate;
		public static MGS.Data.DataColumnBase FinPeriodDesc;
		public static MGS.Data.DataColumnBase FinPeriodStatus;
		public static MGS.Data.DataColumnBase FinPeriodYear;
		/// <summary>
		/// Calls InitDataColumns before AddDataColumnTable so the column objects added to this
		/// table are the ones just assigned to the static fields.
		/// </summary>
		public		FinPeriodInfoTableBase()
		{
			FinPeriodInfoTableBase.InitDataColumns();
			AddDataColumnTable();
		}

		static FinPeriodInfoTableBase()
		{
			FinPeriodInfoTableBase.InitDataColumns();
		}
		
		/// <summary>
		/// Used by the explicit cast from DataTable. It adds no columns or key, so the row
		/// accessors only work if the wrapped table already has columns with these names.
		/// </summary>
		protected FinPeriodInfoTableBase(DataTable dt):base(dt)
		{
			FinPeriodInfoTableBase.InitDataColumns();
		}

		public static explicit operator FinPeriodInfoTableBase(DataTable dt)
		{
			return new FinPeriodInfoTableBase(dt);
		}
		/// <summary>
		/// Returns the underlying table held by the base class; casting a null reference throws
		/// here because dt is dereferenced.
		/// </summary>
		public static explicit operator DataTable(FinPeriodInfoTableBase dt)
		{
			return dt.ADODataTable;
		}

		private static void  InitDataColumns()
		{
			// Only this column passes true as the last argument, and it is the one
			// AddDataColumnTable makes the primary key.
			FinPeriodID = MGS.Data.DataTableBase.AddDataColumn(false  , "FinPeriodID" , typeof(float) , null , 9 , true);
			FinPeriodStartDate = MGS.Data.DataTableBase.AddDataColumn(false  , "FinPeriodStartDate" , typeof(System.DateTime) , null , 8 , false);
			FinPeriodEndDate = MGS.Data.DataTableBase.AddDataColumn(false  , "FinPeriodEndDate" , typeof(System.DateTime) , null , 8 , false);
			FinPeriodDesc = MGS.Data.DataTableBase.AddDataColumn(false  , "FinPeriodDesc" , typeof(string) , null , 512 , false);
			FinPeriodStatus = MGS.Data.DataTableBase.AddDataColumn(false  , "FinPeriodStatus" , typeof(int) , null , 2 , false);
			FinPeriodYear = MGS.Data.DataTableBase.AddDataColumn(false  , "FinPeriodYear" , typeof(int) , null , 4 , false);
		}

		private void AddDataColumnTable()
		{
			Columns.Add(FinPeriodID);
			Columns.Add(FinPeriodStartDate);
			Columns.Add(FinPeriodEndDate);
			Columns.Add(FinPeriodDesc);
			Columns.Add(FinPeriodStatus);
			Columns.Add(FinPeriodYear);
			// Single-column key; CustomizeTable runs after it, so an override sees every column
			// and the key already in place.
			PrimaryKey = new DataColumnBase[]{FinPeriodID};
			CustomizeTable();
		}

		protected virtual void CustomizeTable ()
		{
		}

		/// <summary>
		/// Hides the base NewRow and wraps the row it creates, so callers get the typed properties
		/// below.
		/// </summary>
		public new FinPeriodInfoDataRowBase NewRow()
		{
			return new FinPeriodInfoDataRowBase((DataRow) base.NewRow());
		}

		public static string DataTableName
		{
			get
			{
				// Read from the descriptor registered for this type, which the EntityDescriptor
				// attribute above supplies, not from a literal here.
				return DescriptorManager.GetEntityDescriptor(typeof(FinPeriodInfoTableBase)).TableName;
			}
		}
		
		public class FinPeriodInfoDataRowBase : DataRowBase 
		{ 
			public FinPeriodInfoDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}

            public System.Single FinPeriodID
			{
				get
				{
					// The getter casts the stored value directly to Single, so it succeeds only
					// when the column holds a float value.
					return ((System.Single)base[FinPeriodInfoTableBase.FinPeriodID.ColumnName]);
				}
				set
				{
					base[FinPeriodInfoTableBase.FinPeriodID.ColumnName] = value;
				}
			}
			
            
            
            public System.DateTime FinPeriodStartDate
			{
				get
				{
					return ((System.DateTime)base[FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName]);
				}
				set
				{
					base[FinPeriodInfoTableBase.FinPeriodStartDate.ColumnName] = value;
				}
			}
			
            
            
            public System.DateTime FinPeriodEndDate
			{
				get
				{
					return ((System.DateTime)base[FinPeriodInfoTableBase.FinPeriodEndDate.ColumnName]);
				}
				set
				{
					base[FinPeriodInfoTableBase.FinPeriodEndDate.ColumnName] = value;
				}
			}
			
            
            
            public System.String FinPeriodDesc
			{
				get
				{
					return ((System.String)base[FinPeriodInfoTableBase.FinPeriodDesc.ColumnName]);
				}
				set
				{
					base[FinPeriodInfoTableBase.FinPeriodDesc.ColumnName] = value;
				}
			}
			
            
            
            public System.Int32 FinPeriodStatus
			{
				get
				{
					return ((System.Int32)base[FinPeriodInfoTableBase.FinPeriodStatus.ColumnName]);
				}
				set
				{
					base[FinPeriodInfoTableBase.FinPeriodStatus.ColumnName] = value;
				}
			}
			
            
            
            public System.Int32 FinPeriodYear
			{
				get
				{
					return ((System.Int32)base[FinPeriodInfoTableBase.FinPeriodYear.ColumnName]);
				}
				set
				{
					base[FinPeriodInfoTableBase.FinPeriodYear.ColumnName] = value;
				}
			}
			
		}
	}
}
#pragma warning restore 1591
