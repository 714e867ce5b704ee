/*
 * Typed wrapper over MGS.Data.DataTableBase for the FinTransactionsTempRow entity, built the same
 * way as the other table classes here. InitDataColumns creates twelve static column fields: once
 * in the static constructor, for the nested row class, and again in each instance constructor.
 * AddDataColumnTable then adds them to Columns, keys the table on FinTransactionsTempDID and calls
 * CustomizeTable. Rows are exposed through FinTransactionsTempRowDataRowBase, where only the
 * quantity getter turns DBNull into a value. Every other getter casts directly.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// DataTableName reads back the descriptor registered by this attribute.
	/// </summary>
	[global::MGS.Data.EntityDescriptorAttribute("FinTransactionsTempRow","FinTransactionsTempRow","Dalvonor.Treasury",SequenceName="AutoIncrement")]								
	public class FinTransactionsTempRowTableBase : global::MGS.Data.DataTableBase
	{
				
		/// <summary>
		/// Column creation must come before AddDataColumnTable, which adds whatever the static
		/// fields hold. The call also reassigns those static fields for every other user of this
		/// class.
		/// </summary>
		public FinTransactionsTempRowTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		/// <summary>
		/// Guarantees the static column fields are set before any row property reads their
		/// ColumnName, even if no table was ever constructed.
		/// </summary>
		static FinTransactionsTempRowTableBase()
		{
			InitDataColumns();
		}				

		/// <summary>
		/// Used by the explicit DataTable conversion. It only refreshes the static fields and adds
		/// no columns, key or CustomizeTable call of its own.
		/// </summary>
		protected FinTransactionsTempRowTableBase(global::System.Data.DataTable dt):base(dt)
		{
			InitDataColumns();			
		}
		
		public static explicit operator FinTransactionsTempRowTableBase (global::System.Data.DataTable dt)
		{
			return new FinTransactionsTempRowTableBase (dt);
		}
		
		public static explicit operator global::System.Data.DataTable (FinTransactionsTempRowTableBase dt)
		{
			// A null argument throws NullReferenceException, because dt is dereferenced to reach
			// ADODataTable.
			return dt.ADODataTable;
		}

		// data column declarations...
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDID;
		
		/// <summary>
		/// It has the same name and float type as the primary-key column of
		/// FinTransactionsTempHTableBase, but it is a separate static field of this class.
		/// </summary>
		public static global::MGS.Data.DataColumnBase FinTransactionsTempHID;
		
		public static global::MGS.Data.DataColumnBase FinAccCode;
		
		public static global::MGS.Data.DataColumnBase FinAccCenterCode;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDRow;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDDesc;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDEnglishDesc;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDDebitPrice;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDCreditPrice;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDQty;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDDocNo;
		
		public static global::MGS.Data.DataColumnBase FinTransactionsTempDDate;
		
		/// <summary>
		/// Each call overwrites all twelve static fields. FinTransactionsTempDID is the only column
		/// with true as the last argument, and it becomes the primary key.
		/// </summary>
		private static void InitDataColumns()						
		{						

			FinTransactionsTempDID = AddDataColumn(false, "FinTransactionsTempDID", typeof(float), null, 9, true);
			FinTransactionsTempHID = AddDataColumn(false, "FinTransactionsTempHID", typeof(float), null, 9, false);
			FinAccCode = AddDataColumn(false, "FinAccCode", typeof(string), null, 50, false);
			FinAccCenterCode = AddDataColumn(true, "FinAccCenterCode", typeof(string), null, 50, false);
			FinTransactionsTempDRow = AddDataColumn(false, "FinTransactionsTempDRow", typeof(float), null, 8, false);
			FinTransactionsTempDDesc = AddDataColumn(false, "FinTransactionsTempDDesc", typeof(string), null, 512, false);
			FinTransactionsTempDEnglishDesc = AddDataColumn(true, "FinTransactionsTempDEnglishDesc", typeof(string), null, 512, false);
			// Debit and credit are the only columns here given 0 rather than null as the fourth
			// argument. The boxed 0 is an int literal, while the column type is float.
			FinTransactionsTempDDebitPrice = AddDataColumn(false, "FinTransactionsTempDDebitPrice", typeof(float), 0, 8, false);
			FinTransactionsTempDCreditPrice = AddDataColumn(false, "FinTransactionsTempDCreditPrice", typeof(float), 0, 8, false);
			// This is the only decimal column in the table, and its getter is the only one that
			// tolerates DBNull.
			FinTransactionsTempDQty = AddDataColumn(true, "FinTransactionsTempDQty", typeof(decimal), null, 9, false);
			FinTransactionsTempDDocNo = AddDataColumn(true, "FinTransactionsTempDDocNo", typeof(string), null, 20, false);
			FinTransactionsTempDDate = AddDataColumn(true, "FinTransactionsTempDDate", typeof(global::System.DateTime), null, 8, false);
		}
		
		/// <summary>
		/// Adds the columns in declaration order, sets the one-column key and then runs the hook.
		/// Changing the order of the Columns.Add calls changes the table's column order.
		/// </summary>
		private void AddDataColumnTable()												
		{
			Columns.Add(FinTransactionsTempDID);
			Columns.Add(FinTransactionsTempHID);
			Columns.Add(FinAccCode);
			Columns.Add(FinAccCenterCode);
			Columns.Add(FinTransactionsTempDRow);
			Columns.Add(FinTransactionsTempDDesc);
			Columns.Add(FinTransactionsTempDEnglishDesc);
			Columns.Add(FinTransactionsTempDDebitPrice);
			Columns.Add(FinTransactionsTempDCreditPrice);
			Columns.Add(FinTransactionsTempDQty);
			Columns.Add(FinTransactionsTempDDocNo);
			Columns.Add(FinTransactionsTempDDate);
			
			base.PrimaryKey = new global::MGS.Data.DataColumnBase[] {FinTransactionsTempDID};
			
			// Called after the key is set, so overrides can rely on the full schema. Because it
			// runs during base construction, a derived constructor body has not run yet.
			CustomizeTable();
		}
		
		protected virtual void CustomizeTable()
		{}
							
		public FinTransactionsTempRowDataRowBase NewRow()				
		{
			// Wraps the base row so its cells are reached through the typed properties below.
			return new FinTransactionsTempRowDataRowBase((DataRow)base.NewRow());
		}
		
		/// <summary>
		/// Static lookup through DescriptorManager by this type, so no instance is needed.
		/// </summary>
		public static string DataTableName
		{
			get
			{
				return global::MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(FinTransactionsTempRowTableBase)).TableName;
			}
		}
				
		/// <summary>
		/// Properties use the outer class's static column names with the base indexer. Getters
		/// other than FinTransactionsTempDQty unbox directly and throw InvalidCastException on
		/// DBNull or on any boxed type other than the declared one.
		/// </summary>
		public class FinTransactionsTempRowDataRowBase : global::MGS.Data.DataRowBase
		{
           public FinTransactionsTempRowDataRowBase(DataRow ownerDataRow) : base (ownerDataRow)
	       {		
	       }		
			
			/// <summary>
			/// The float is unboxed exactly, so a stored double or int throws even when its value
			/// fits.
			/// </summary>
			public float FinTransactionsTempDID
			{
				get
				{ 
					return (float)this[FinTransactionsTempRowTableBase.FinTransactionsTempDID.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDID.ColumnName] = value;
				}
			}
			
			
			public float FinTransactionsTempHID
			{
				get
				{ 
					return (float)this[FinTransactionsTempRowTableBase.FinTransactionsTempHID.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempHID.ColumnName] = value;
				}
			}
			
			
			public string FinAccCode
			{
				get
				{ 
					return (string)this[FinTransactionsTempRowTableBase.FinAccCode.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinAccCode.ColumnName] = value;
				}
			}
			
			
			public string FinAccCenterCode
			{
				get
				{ 
					return (string)this[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinAccCenterCode.ColumnName] = value;
				}
			}
			
			
			public float FinTransactionsTempDRow
			{
				get
				{ 
					return (float)this[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDRow.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempDDesc
			{
				get
				{ 
					return (string)this[FinTransactionsTempRowTableBase.FinTransactionsTempDDesc.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDDesc.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempDEnglishDesc
			{
				get
				{ 
					return (string)this[FinTransactionsTempRowTableBase.FinTransactionsTempDEnglishDesc.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDEnglishDesc.ColumnName] = value;
				}
			}
			
			
			/// <summary>
			/// The getter unboxes to float, so whatever is stored must be a boxed float, not an int
			/// or a double.
			/// </summary>
			public float FinTransactionsTempDDebitPrice
			{
				get
				{ 
					return (float)this[FinTransactionsTempRowTableBase.FinTransactionsTempDDebitPrice.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDDebitPrice.ColumnName] = value;
				}
			}
			
			
			public float FinTransactionsTempDCreditPrice
			{
				get
				{ 
					return (float)this[FinTransactionsTempRowTableBase.FinTransactionsTempDCreditPrice.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDCreditPrice.ColumnName] = value;
				}
			}
			
			
			public decimal FinTransactionsTempDQty
			{
				get
				{ 
					object qty = this[FinTransactionsTempRowTableBase.FinTransactionsTempDQty.ColumnName];
					// A DBNull cell reads as 0m, and a stored 3.5m reads as 3.5m. An empty
					// quantity and a zero quantity therefore look the same here; code that must
					// tell them apart has to read the indexer itself.
					return qty is DBNull ? default(decimal) : (decimal)qty;
				}
				set
				{
					// Writing 0m stores a real zero, not DBNull. A quantity read as 0 from an
					// empty cell and written back becomes a stored 0.
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDQty.ColumnName] = value;
				}
			}
			
			
			public string FinTransactionsTempDDocNo
			{
				get
				{ 
					return (string)this[FinTransactionsTempRowTableBase.FinTransactionsTempDDocNo.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDDocNo.ColumnName] = value;
				}
			}
			
			
			public DateTime FinTransactionsTempDDate
			{
				get
				{ 
					// Unlike the quantity, this getter throws InvalidCastException when the cell
					// holds DBNull.
					return (DateTime)this[FinTransactionsTempRowTableBase.FinTransactionsTempDDate.ColumnName];
				}
				set
				{
					this[FinTransactionsTempRowTableBase.FinTransactionsTempDDate.ColumnName] = value;
				}
			}
			
			
		}

	}
}
