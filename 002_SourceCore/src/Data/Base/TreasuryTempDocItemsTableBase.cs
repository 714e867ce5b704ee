/*
 * Defines a typed wrapper over a data table for temporary treasury document items. It has fifteen
 * static column descriptors, a nested row class that reads and writes cells by column name, and
 * casts to and from a plain DataTable. The public constructor assigns the static columns, adds
 * them in a fixed order, makes TreasuryTempDocItemID the primary key and then calls the
 * CustomizeTable hook. The protected constructor wraps an existing DataTable and adds no columns,
 * so that table must already use matching column names. Besides its own key and amounts, the
 * column list repeats header column names from TreasuryTempDocsTableBase, and the entity attribute
 * names a view as well as a table.
 */
namespace Dalvonor.Treasury.Data.Base
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using MGS.Data;

	///<Summary>
	/// TreasuryTempDocItems
	///</Summary>
	[EntityDescriptor("TreasuryTempDocItems", "TreasuryTempDocItems", "Dalvonor.Treasury", ViewName="V_TreasuryTempDocItems", SequenceName = "AutoIncrement")]
	public class TreasuryTempDocItemsTableBase: DataTableBase
	{
		#region Public Static DataColumn Fields
		/// <summary>
		/// These are shared by every instance and by the row class, which looks up cells through
		/// their ColumnName; InitDataColumns assigns them in the static constructor and again in
		/// each instance constructor.
		/// </summary>
		public static DataColumnBase TreasuryTempDocItemID = null;
		public static DataColumnBase TreasuryTempDocID = null;
		public static DataColumnBase FinAccId = null;
		public static DataColumnBase TreasuryTempDocItemDesc = null;
		public static DataColumnBase TreasuryTempDocItemType = null;
		public static DataColumnBase FinAccCompleteCode = null;
		public static DataColumnBase TreasuryTempDocNo = null;
		public static DataColumnBase TreasuryTempDocDesc = null;
		public static DataColumnBase TreasuryTempDocDate = null;
		public static DataColumnBase FinPeriodId = null;
		public static DataColumnBase TreasuryPaymentId = null;
		public static DataColumnBase TreasuryTempDocItemCreditPrice = null;
		public static DataColumnBase TreasuryTempDocItemDebitPrice = null;
		public static DataColumnBase TreasuryTempDocItemAtfNo = null;
		public static DataColumnBase TreasuryTempDocItemAtfDate = null;
		#endregion
		
		#region Public Instance Constructor
		/// <summary>
		/// InitDataColumns must run before AddDataColumnTable, because AddDataColumnTable adds
		/// whatever the static fields hold at that moment.
		/// </summary>
		public TreasuryTempDocItemsTableBase()
		{
			InitDataColumns();
			this.AddDataColumnTable();
		}
		/// <summary>
		/// Runs before the type is first used, so the row properties that read these columns'
		/// ColumnName work even if no table instance exists yet.
		/// </summary>
		static TreasuryTempDocItemsTableBase()
		{
			InitDataColumns();
		}
		#endregion
		
		#region Protected Instance Constructor
		/// <summary>
		/// AddDataColumnTable is not called here, so no columns, primary key or CustomizeTable call
		/// are applied to the wrapped table.
		/// </summary>
		protected TreasuryTempDocItemsTableBase(DataTable dt) :
			base(dt)
		{
			InitDataColumns();
		}
		#endregion
		
		#region Public Static Explicit DataTable Cast
		/// <summary>
		/// Creates a new wrapper on each cast, so casting the same DataTable twice yields two
		/// distinct wrapper objects.
		/// </summary>
		public static explicit operator TreasuryTempDocItemsTableBase(DataTable dt)
		{
			return new TreasuryTempDocItemsTableBase(dt);
		}
		
		/// <summary>
		/// Reading ADODataTable on a null operand throws NullReferenceException.
		/// </summary>
		public static explicit operator DataTable(TreasuryTempDocItemsTableBase dt)
		{
			return dt.ADODataTable;
		}
		#endregion
		
		#region CreateDataColumns

		/// <summary>
		/// The last argument is true only for TreasuryTempDocItemID, which is later made the
		/// primary key. The first flag is false for the key, document link, account, type and both
		/// amounts, and true for the rest. FinAccId, FinPeriodId and both amounts are typed float.
		/// </summary>
		private static void InitDataColumns()
		{
			TreasuryTempDocItemID = AddDataColumn( false, "TreasuryTempDocItemID", typeof(long), null, 8, true);
			TreasuryTempDocID = AddDataColumn( false, "TreasuryTempDocID", typeof(long), null, 8, false);
			FinAccId = AddDataColumn( false, "FinAccId", typeof(float), null, 9, false);
			TreasuryTempDocItemDesc = AddDataColumn( true, "TreasuryTempDocItemDesc", typeof(string), null, 200, false);
			TreasuryTempDocItemType = AddDataColumn( false, "TreasuryTempDocItemType", typeof(int), null, 2, false);
			FinAccCompleteCode = AddDataColumn( true, "FinAccCompleteCode", typeof(string), null, 100, false);
			TreasuryTempDocNo = AddDataColumn( true, "TreasuryTempDocNo", typeof(string), null, 50, false);
			TreasuryTempDocDesc = AddDataColumn( true, "TreasuryTempDocDesc", typeof(string), null, 200, false);
			TreasuryTempDocDate = AddDataColumn( true, "TreasuryTempDocDate", typeof(DateTime), null, 0, false);
			FinPeriodId = AddDataColumn( true, "FinPeriodId", typeof(float), null, 0, false);
			TreasuryPaymentId = AddDataColumn( true, "TreasuryPaymentId", typeof(long), null, 8, false);
			TreasuryTempDocItemCreditPrice = AddDataColumn( false, "TreasuryTempDocItemCreditPrice", typeof(float), null, 8, false);
			TreasuryTempDocItemDebitPrice = AddDataColumn( false, "TreasuryTempDocItemDebitPrice", typeof(float), null, 8, false);
			TreasuryTempDocItemAtfNo = AddDataColumn( true, "TreasuryTempDocItemAtfNo", typeof(string), null, 50, false);
			TreasuryTempDocItemAtfDate = AddDataColumn( true, "TreasuryTempDocItemAtfDate", typeof(DateTime), null, 8, false);
			
		}

		/// <summary>
		/// The Add order here sets the table's column order. The primary key is set only after
		/// every column is in, and CustomizeTable runs last so that an override sees the complete
		/// schema.
		/// </summary>
		private void AddDataColumnTable()
		{
			this.Columns.Add(TreasuryTempDocItemID);
			this.Columns.Add(TreasuryTempDocID);
			this.Columns.Add(FinAccId);
			this.Columns.Add(TreasuryTempDocItemDesc);
			this.Columns.Add(TreasuryTempDocItemType);
			this.Columns.Add(FinAccCompleteCode);
			this.Columns.Add(TreasuryTempDocNo);
			this.Columns.Add(TreasuryTempDocDesc);
			this.Columns.Add(TreasuryTempDocDate);
			this.Columns.Add(FinPeriodId);
			this.Columns.Add(TreasuryPaymentId);
			this.Columns.Add(TreasuryTempDocItemCreditPrice);
			this.Columns.Add(TreasuryTempDocItemDebitPrice);
			this.Columns.Add(TreasuryTempDocItemAtfNo);
			this.Columns.Add(TreasuryTempDocItemAtfDate);

			this.PrimaryKey = new DataColumnBase[] { TreasuryTempDocItemID };
			this.CustomizeTable();
		}

		/// <summary>
		/// Empty hook for subclasses, reached only through the parameterless constructor and never
		/// for a wrapped DataTable.
		/// </summary>
		protected virtual void CustomizeTable()
		{
		}
		#endregion
		#region NewRow()

		/// <summary>
		/// Wraps the row from the base NewRow in the typed row class so that callers can fill cells
		/// through its properties.
		/// </summary>
		public TreasuryTempDocItemsDataRowBase NewRow()
		{
			return new TreasuryTempDocItemsDataRowBase((DataRow)base.NewRow());
		}
		#endregion
		#region Static Properties

		/// <summary>
		/// Read through DescriptorManager from the EntityDescriptor attribute on this type each
		/// time it is accessed.
		/// </summary>
		public static string DataTableName
		{
			get { return DescriptorManager.GetEntityDescriptor(typeof(TreasuryTempDocItemsTableBase)).TableName; }
		}
		/// <summary>
		/// Returns V_TreasuryTempDocItems, the view named in this type's attribute, through the
		/// same lookup.
		/// </summary>
		public static string ViewName
		{
			get { return DescriptorManager.GetEntityDescriptor(typeof(TreasuryTempDocItemsTableBase)).ViewName; }
		}
		#endregion
		#region DataRowBase Class
		/// <summary>
		/// Each property indexes the row by the matching static column's ColumnName and casts the
		/// result. A cell holding DBNull, or a boxed value of another type such as double in a
		/// float column, makes the getter throw InvalidCastException.
		/// </summary>
		public class TreasuryTempDocItemsDataRowBase : DataRowBase
		{
			#region Public Constructor

			public TreasuryTempDocItemsDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}
			#endregion
			#region Public DataColumns Properties
			public long TreasuryTempDocItemID
			{
				get { return (long)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemID.ColumnName] = value; }
			}

			public long TreasuryTempDocID
			{
				get { return (long)this[TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocID.ColumnName] = value; }
			}

			public float FinAccId
			{
				get { return (float)this[TreasuryTempDocItemsTableBase.FinAccId.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.FinAccId.ColumnName] = value; }
			}

			public string TreasuryTempDocItemDesc
			{
				get { return (string)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDesc.ColumnName] = value; }
			}

			public int TreasuryTempDocItemType
			{
				get { return (int)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemType.ColumnName] = value; }
			}

			public string FinAccCompleteCode
			{
				get { return (string)this[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.FinAccCompleteCode.ColumnName] = value; }
			}

			public string TreasuryTempDocNo
			{
				get { return (string)this[TreasuryTempDocItemsTableBase.TreasuryTempDocNo.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocNo.ColumnName] = value; }
			}

			public string TreasuryTempDocDesc
			{
				get { return (string)this[TreasuryTempDocItemsTableBase.TreasuryTempDocDesc.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocDesc.ColumnName] = value; }
			}

			public DateTime TreasuryTempDocDate
			{
				get { return (DateTime)this[TreasuryTempDocItemsTableBase.TreasuryTempDocDate.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocDate.ColumnName] = value; }
			}

			public float FinPeriodId
			{
				get { return (float)this[TreasuryTempDocItemsTableBase.FinPeriodId.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.FinPeriodId.ColumnName] = value; }
			}

			/// <summary>
			/// A long property cannot return an empty payment link, so reading it succeeds only
			/// when the cell holds a boxed long.
			/// </summary>
			public long TreasuryPaymentId
			{
				get { return (long)this[TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryPaymentId.ColumnName] = value; }
			}

			/// <summary>
			/// Both amounts are float, so a caller assigning a double must cast it explicitly.
			/// </summary>
			public float TreasuryTempDocItemCreditPrice
			{
				get { return (float)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemCreditPrice.ColumnName] = value; }
			}

			public float TreasuryTempDocItemDebitPrice
			{
				get { return (float)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemDebitPrice.ColumnName] = value; }
			}

			public string TreasuryTempDocItemAtfNo
			{
				get { return (string)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfNo.ColumnName] = value; }
			}

			public DateTime TreasuryTempDocItemAtfDate
			{
				get { return (DateTime)this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName]; }
				set { this[TreasuryTempDocItemsTableBase.TreasuryTempDocItemAtfDate.ColumnName] = value; }
			}
			#endregion
		}
		#endregion
	}
}
