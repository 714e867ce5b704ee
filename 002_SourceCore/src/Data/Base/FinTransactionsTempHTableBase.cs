/*
 * Defines a typed MGS.Data table wrapper for the FinTransactionsTempH entity. InitDataColumns
 * builds ten shared static column descriptors, which AddDataColumnTable adds to the table in a
 * fixed order, making FinTransactionsTempHID the primary key. A nested row class reads and writes
 * values by the column names of those same static descriptors. Explicit casts convert between this
 * wrapper and a plain System.Data.DataTable. The parameterless constructor must run
 * InitDataColumns before AddDataColumnTable, because the latter adds whatever the static fields
 * hold at that moment.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	[global::MGS.Data.EntityDescriptorAttribute("FinTransactionsTempH","FinTransactionsTempH","Dalvonor.Treasury",SequenceName="AutoIncrement")]								
	public class FinTransactionsTempHTableBase : global::MGS.Data.DataTableBase
	{
				
		/// <summary>
		/// Reassigns the shared static column fields, then adds them to this instance, so each new
		/// table rebinds the fields that every row accessor reads.
		/// </summary>
		public FinTransactionsTempHTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		/// <summary>
		/// Runs once per type, so the static column fields are set before any row accessor reads a
		/// ColumnName from them.
		/// </summary>
		static FinTransactionsTempHTableBase()
		{
			InitDataColumns();
		}				

		/// <summary>
		/// Wraps an existing DataTable and reassigns the static columns but skips
		/// AddDataColumnTable. No columns are added, no primary key is set and CustomizeTable is
		/// not called on this path.
		/// </summary>
		protected FinTransactionsTempHTableBase(global::System.Data.DataTable dt):base(dt)
		{
			InitDataColumns();			
		}
		
		public static explicit operator FinTransactionsTempHTableBase (global::System.Data.DataTable dt)
		{
			return new FinTransactionsTempHTableBase (dt);
		}
		
		/// <summary>
		/// Throws NullReferenceException when given null, because it reads ADODataTable from the
		/// argument.
		/// </summary>
		public static explicit operator global::System.Data.DataTable (FinTransactionsTempHTableBase dt)
		{
			return dt.ADODataTable;
		}

		// data column declarations...
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHID;
		
		public static global::MGS.Data.DataColumnBase FinPeriodID;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHDate;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHTitle;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHEnglishTitle;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHReferNo;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHType;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHSysName;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHSysDesc;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsHID;
		
		/// <summary>
		/// The calls run in the same order in which AddDataColumnTable adds the columns, and
		/// FinTransactionsTempHID is the only call whose last argument is true.
		/// </summary>
		private static void InitDataColumns()						
		{						

			FinTransactionsTempHID = AddDataColumn(false, "FinTransactionsTempHID", typeof(float), null, 9, true);
			FinPeriodID = AddDataColumn(true, "FinPeriodID", typeof(float), null, 9, false);
			FinTransactionsTempHDate = AddDataColumn(false, "FinTransactionsTempHDate", typeof(global::System.DateTime), null, 8, false);
			FinTransactionsTempHTitle = AddDataColumn(true, "FinTransactionsTempHTitle", typeof(string), null, 512, false);
			FinTransactionsTempHEnglishTitle = AddDataColumn(true, "FinTransactionsTempHEnglishTitle", typeof(string), null, 512, false);
			FinTransactionsTempHReferNo = AddDataColumn(true, "FinTransactionsTempHReferNo", typeof(float), null, 9, false);
			FinTransactionsTempHType = AddDataColumn(false, "FinTransactionsTempHType", typeof(float), null, 9, false);
			FinTransactionsTempHSysName = AddDataColumn(false, "FinTransactionsTempHSysName", typeof(string), null, 50, false);
			FinTransactionsTempHSysDesc = AddDataColumn(false, "FinTransactionsTempHSysDesc", typeof(string), null, 50, false);
			FinTransactionsHID = AddDataColumn(true, "FinTransactionsHID", typeof(int), null, 4, false);
		}
		
		private void AddDataColumnTable()												
		{
			Columns.Add(FinTransactionsTempHID);
			Columns.Add(FinPeriodID);
			Columns.Add(FinTransactionsTempHDate);
			Columns.Add(FinTransactionsTempHTitle);
			Columns.Add(FinTransactionsTempHEnglishTitle);
			Columns.Add(FinTransactionsTempHReferNo);
			Columns.Add(FinTransactionsTempHType);
			Columns.Add(FinTransactionsTempHSysName);
			Columns.Add(FinTransactionsTempHSysDesc);
			Columns.Add(FinTransactionsHID);
			
			// Set only after all ten Columns.Add calls, so the key column is already part of the
			// table.
			base.PrimaryKey = new global::MGS.Data.DataColumnBase[] {FinTransactionsTempHID};
			
			// Called last, so an override sees the full column set and the primary key. Only the
			// parameterless constructor reaches this call.
			CustomizeTable();
		}
		
		/// <summary>
		/// Empty by default; an override can adjust the finished table.
		/// </summary>
		protected virtual void CustomizeTable()
		{}
							
		public FinTransactionsTempHDataRowBase NewRow()				
		{
			// Takes the row from the base NewRow, casts it to DataRow and wraps it in the typed
			// row class.
			return new FinTransactionsTempHDataRowBase((DataRow)base.NewRow());
		}
		
		public static string DataTableName
		{
			get
			{
				// Looked up again on every call from the entity descriptor for this type.
				return global::MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(FinTransactionsTempHTableBase)).TableName;
			}
		}
				
		/// <summary>
		/// Gives a typed view over one DataRow, reading and writing through the base indexer by
		/// column name.
		/// </summary>
		public class FinTransactionsTempHDataRowBase : global::MGS.Data.DataRowBase
		{
           public FinTransactionsTempHDataRowBase(DataRow ownerDataRow) : base (ownerDataRow)
	       {		
	       }		
			
			public float FinTransactionsTempHID
			{
				get
				{ 
					// If the stored value is DBNull, this unboxing cast throws
					// InvalidCastException, unlike the FinPeriodID getter.
					return (float)this[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHID.ColumnName] = value;
				}
			}
			
			
			public float FinPeriodID
			{
				get
				{ 
					object periodID = this[FinTransactionsTempHTableBase.FinPeriodID.ColumnName];
					// A DBNull value reads as 0, so callers cannot tell a missing period from a
					// period of 0.
					return periodID is DBNull ? default(float) : (float)periodID;
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinPeriodID.ColumnName] = value;
				}
			}
			
			
			public DateTime FinTransactionsTempHDate
			{
				get
				{ 
					return (DateTime)this[FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHDate.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempHTitle
			{
				get
				{ 
					return (string)this[FinTransactionsTempHTableBase.FinTransactionsTempHTitle.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHTitle.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempHEnglishTitle
			{
				get
				{ 
					return (string)this[FinTransactionsTempHTableBase.FinTransactionsTempHEnglishTitle.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHEnglishTitle.ColumnName] = value;
				}
			}
			
			
			public float FinTransactionsTempHReferNo
			{
				get
				{ 
					return (float)this[FinTransactionsTempHTableBase.FinTransactionsTempHReferNo.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHReferNo.ColumnName] = value;
				}
			}
			
			
			public float FinTransactionsTempHType
			{
				get
				{ 
					return (float)this[FinTransactionsTempHTableBase.FinTransactionsTempHType.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHType.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempHSysName
			{
				get
				{ 
					return (string)this[FinTransactionsTempHTableBase.FinTransactionsTempHSysName.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHSysName.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempHSysDesc
			{
				get
				{ 
					return (string)this[FinTransactionsTempHTableBase.FinTransactionsTempHSysDesc.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsTempHSysDesc.ColumnName] = value;
				}
			}
			
			
			public int FinTransactionsHID
			{
				get
				{ 
					// This column is declared as int, unlike the float ID columns, so the cast
					// expects a boxed int.
					return (int)this[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName];
				}
				set
				{
					this[FinTransactionsTempHTableBase.FinTransactionsHID.ColumnName] = value;
				}
			}
			
			
		}

	}
}
