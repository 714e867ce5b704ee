/*
 * Defines the typed wrapper for temporary treasury document headers, using the same pattern as the
 * items table. It has seven static column descriptors, a nested row class that reads cells by
 * column name, and casts to and from DataTable. The parameterless constructor assigns the columns,
 * adds them in declaration order, makes TreasuryTempDocID the primary key and then calls
 * CustomizeTable. The protected constructor only wraps an existing DataTable. The attribute names
 * no view, and the class exposes DataTableName but no ViewName.
 */
namespace Dalvonor.Treasury.Data.Base
{
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using MGS.Data;

	///<Summary>
	/// TreasuryTempDocs
	///</Summary>
	[EntityDescriptor("TreasuryTempDocs", "TreasuryTempDocs", "Dalvonor.Treasury", SequenceName = "AutoIncrement")]
	public class TreasuryTempDocsTableBase: DataTableBase
	{
		#region Public Static DataColumn Fields
		public static DataColumnBase TreasuryTempDocID = null;
		public static DataColumnBase TreasuryTempDocNo = null;
		public static DataColumnBase TreasuryTempDocDesc = null;
		public static DataColumnBase TreasuryTempDocDate = null;
		public static DataColumnBase FinPeriodId = null;
		public static DataColumnBase DocType = null;
		public static DataColumnBase FinTempDocID = null;
		#endregion
		
		#region Public Instance Constructor
		/// <summary>
		/// InitDataColumns reassigns the shared static columns before AddDataColumnTable adds them,
		/// so these two calls must stay in this order.
		/// </summary>
		public TreasuryTempDocsTableBase()
		{
			InitDataColumns();
			this.AddDataColumnTable();
		}
		static TreasuryTempDocsTableBase()
		{
			InitDataColumns();
		}
		#endregion
		
		#region Protected Instance Constructor
		/// <summary>
		/// No columns or key are added here, so the wrapped table must already use these column
		/// names for the row properties to find their cells.
		/// </summary>
		protected TreasuryTempDocsTableBase(DataTable dt) :
			base(dt)
		{
			InitDataColumns();
		}
		#endregion
		
		#region Public Static Explicit DataTable Cast
		public static explicit operator TreasuryTempDocsTableBase(DataTable dt)
		{
			return new TreasuryTempDocsTableBase(dt);
		}
		
		/// <summary>
		/// Reading ADODataTable on a null operand throws NullReferenceException.
		/// </summary>
		public static explicit operator DataTable(TreasuryTempDocsTableBase dt)
		{
			return dt.ADODataTable;
		}
		#endregion
		
		#region CreateDataColumns

		/// <summary>
		/// Only TreasuryTempDocID gets true as the last argument, matching the primary key.
		/// TreasuryTempDocDate and FinPeriodId get false as the first flag here, while the items
		/// table passes true for the same names.
		/// </summary>
		private static void InitDataColumns()
		{
			TreasuryTempDocID = AddDataColumn( false, "TreasuryTempDocID", typeof(long), null, 8, true);
			TreasuryTempDocNo = AddDataColumn( true, "TreasuryTempDocNo", typeof(string), null, 50, false);
			TreasuryTempDocDesc = AddDataColumn( true, "TreasuryTempDocDesc", typeof(string), null, 200, false);
			TreasuryTempDocDate = AddDataColumn( false, "TreasuryTempDocDate", typeof(DateTime), null, 8, false);
			FinPeriodId = AddDataColumn( false, "FinPeriodId", typeof(float), null, 9, false);
			DocType = AddDataColumn( true, "DocType", typeof(int), null, 4, false);
			FinTempDocID = AddDataColumn( true, "FinTempDocID", typeof(float), null, 9, false);
			
		}

		private void AddDataColumnTable()
		{
			this.Columns.Add(TreasuryTempDocID);
			this.Columns.Add(TreasuryTempDocNo);
			this.Columns.Add(TreasuryTempDocDesc);
			this.Columns.Add(TreasuryTempDocDate);
			this.Columns.Add(FinPeriodId);
			this.Columns.Add(DocType);
			this.Columns.Add(FinTempDocID);

			// Set after all seven columns are added; CustomizeTable then runs with the full schema
			// in place.
			this.PrimaryKey = new DataColumnBase[] { TreasuryTempDocID };
			this.CustomizeTable();
		}

		protected virtual void CustomizeTable()
		{
		}
		#endregion
		#region NewRow()

		public TreasuryTempDocsDataRowBase NewRow()
		{
			return new TreasuryTempDocsDataRowBase((DataRow)base.NewRow());
		}
		#endregion
		#region Static Properties

		/// <summary>
		/// Looked up through DescriptorManager from this type's EntityDescriptor attribute on every
		/// access; nothing is cached here.
		/// </summary>
		public static string DataTableName
		{
			get { return DescriptorManager.GetEntityDescriptor(typeof(TreasuryTempDocsTableBase)).TableName; }
		}
		#endregion
		#region DataRowBase Class
		/// <summary>
		/// Getters cast the cell to the declared type, so DBNull in a column such as DocType or
		/// FinTempDocID, or a boxed value of another type, throws InvalidCastException.
		/// </summary>
		public class TreasuryTempDocsDataRowBase : DataRowBase
		{
			#region Public Constructor

			public TreasuryTempDocsDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}
			#endregion
			#region Public DataColumns Properties
			public long TreasuryTempDocID
			{
				get { return (long)this[TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.TreasuryTempDocID.ColumnName] = value; }
			}

			public string TreasuryTempDocNo
			{
				get { return (string)this[TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.TreasuryTempDocNo.ColumnName] = value; }
			}

			public string TreasuryTempDocDesc
			{
				get { return (string)this[TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.TreasuryTempDocDesc.ColumnName] = value; }
			}

			public DateTime TreasuryTempDocDate
			{
				get { return (DateTime)this[TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.TreasuryTempDocDate.ColumnName] = value; }
			}

			public float FinPeriodId
			{
				get { return (float)this[TreasuryTempDocsTableBase.FinPeriodId.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.FinPeriodId.ColumnName] = value; }
			}

			public int DocType
			{
				get { return (int)this[TreasuryTempDocsTableBase.DocType.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.DocType.ColumnName] = value; }
			}

			/// <summary>
			/// FinTempDocID is float, so an int or long converts implicitly when assigned, while a
			/// double needs an explicit cast.
			/// </summary>
			public float FinTempDocID
			{
				get { return (float)this[TreasuryTempDocsTableBase.FinTempDocID.ColumnName]; }
				set { this[TreasuryTempDocsTableBase.FinTempDocID.ColumnName] = value; }
			}
			#endregion
		}
		#endregion
	}
}
