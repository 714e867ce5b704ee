#pragma warning disable 1591   // disable xml comments warning

namespace Dalvonor.Treasury.Data.Base
{
	using System;
	
    using System.Data;
    using System.Data.Sql;
	
    // Used to get the class descriptor information.
	using MGS.Data;

	/// <summary>
	/// Data source base class for the FinEntityInfoItems data table.
	/// </summary>
	/// <remarks>
	/// Do not change this class. Add any additional functionality to the
	/// inherited data view class instead. This design allows the table
	/// base class to be re-generated as needed.
	/// </remarks>
	[EntityDescriptor("FinEntityInfoItems", "FinEntityInfoItems", "Dalvonor.Treasury")]
	public class FinEntityInfoItemsTableBase : DataTableBase
	{
		/// <summary>
		/// Row properties read these static columns by name, so the static constructor fills them
		/// before any static member is used, even if no table has been built yet.
		/// </summary>
		static FinEntityInfoItemsTableBase()
		{
			// Init the data columns before allowing users to create a new row
			InitDataColumns();
		}

		/// <summary>
		/// Initializes a new data table.
		/// </summary>
		public FinEntityInfoItemsTableBase()
		{
			// Each new table replaces the shared static columns with fresh ones before adding
			// them. The static fields then point at this table's columns, while row accessors
			// depend only on ColumnName.
			InitDataColumns();
			// CustomizeTable is virtual and is called from here, during construction. An override
			// runs before the subclass constructor body has set its own fields.
			AddDataColumnTable();
		}

		/// <summary>
		/// Initializes a new instance of the object.
		/// </summary>
		/// <param name="dt">Table that represents a <see cref="System.Data.DataTable"/> instance.</param>
		protected FinEntityInfoItemsTableBase( DataTable dt ) : base( dt )
		{
			// The wrapped table keeps its own columns. Nothing is added, no key is set and
			// CustomizeTable is not called.
			InitDataColumns();
		}

		/// <summary>
		/// Converts a <see cref="DataTable"/> to <see cref="FinEntityInfoItemsTableBase"/>.
		/// </summary>
		public static explicit operator FinEntityInfoItemsTableBase( DataTable dt )
		{
			// The result is always this base type, so subclass overrides of CustomizeTable have no
			// effect on it.
			return new FinEntityInfoItemsTableBase(dt);
		}

		/// <summary>
		/// Converts a <see cref="FinEntityInfoItemsTableBase"/> to <see cref="DataTable"/>.
		/// </summary>
		public static explicit operator DataTable( FinEntityInfoItemsTableBase dt )
		{
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
		{
			// Create the columns that map to the database fields, columns collection for this table
			FinEntityItemID = AddDataColumn(false, @"FinEntityItemID", typeof(System.Single), null, 0x9, false);
			// This is declared with the same type and arguments as FinEntityID in
			// FinEntityInfoTableBase. Keep the two matching if either changes, or the float casts
			// in the row classes stop agreeing.
			FinEntityID = AddDataColumn(false, @"FinEntityID", typeof(System.Single), null, 0x9, false);
			FinEntityItemName = AddDataColumn(false, @"FinEntityItemName", typeof(System.String), null, 0x32, false);
			FinEntityItemDesc = AddDataColumn(false, @"FinEntityItemDesc", typeof(System.String), null, 0x32, false);
			FinEntityItemFkIDField = AddDataColumn(false, @"FinEntityItemFkIDField", typeof(System.String), null, 0x32, false);
			// This is the only nullable column in this table. Its property still casts to string,
			// so any stored object other than a string or null throws.
			FinEntityItemSelectBaseTableDetails = AddDataColumn(true, @"FinEntityItemSelectBaseTableDetails", typeof(System.String), null, 0x7d0, false);
		}

		/// <summary>
		/// Gets the name of the table that is represented by this data object.
		/// </summary>
		public static string DataTableName
		{
			get
			{
				// Get the table name from the entity descriptor.
				return DescriptorManager.GetEntityDescriptor(typeof(FinEntityInfoItemsTableBase)).TableName;
			}
		}

		/// <summary>
		/// Adds the columns to table collection.
		/// </summary>
		private void AddDataColumnTable()
		{
			// Add data columns to this table collection
			Columns.Add( FinEntityItemID );
			Columns.Add( FinEntityID );
			Columns.Add( FinEntityItemName );
			Columns.Add( FinEntityItemDesc );
			Columns.Add( FinEntityItemFkIDField );
			Columns.Add( FinEntityItemSelectBaseTableDetails );
			// The key covers FinEntityItemItemID only, so this key does not stop several rows from
			// sharing the same FinEntityID.
			PrimaryKey = new [] { FinEntityItemID };
			CustomizeTable();
		}

		/// <summary>
		/// Customizes the table collection.
		/// </summary>
		/// <remarks>
		/// Designed for adding addition constraints and key records.
		/// Use this to refine any additional functionality to the data table.
		/// </remarks>
		protected virtual void CustomizeTable()
		{ }

	    #region Data Fields

		/// <summary>
		/// Represents the database FinEntityItemID field within the FinEntityInfoItems table.
		/// </summary>
		public static DataColumnBase FinEntityItemID;

		/// <summary>
		/// Represents the database FinEntityID field within the FinEntityInfoItems table.
		/// </summary>
		public static DataColumnBase FinEntityID;

		/// <summary>
		/// Represents the database FinEntityItemName field within the FinEntityInfoItems table.
		/// </summary>
		public static DataColumnBase FinEntityItemName;

		/// <summary>
		/// Represents the database FinEntityItemDesc field within the FinEntityInfoItems table.
		/// </summary>
		public static DataColumnBase FinEntityItemDesc;

		/// <summary>
		/// Represents the database FinEntityItemFkIDField field within the FinEntityInfoItems table.
		/// </summary>
		public static DataColumnBase FinEntityItemFkIDField;

		/// <summary>
		/// Represents the database FinEntityItemSelectBaseTableDetails field within the FinEntityInfoItems table.
		/// </summary>
		public static DataColumnBase FinEntityItemSelectBaseTableDetails;

		#endregion

		#region Data Row

		/// <summary>
		/// Data row class for the FinEntityInfoItems table.
		/// </summary>
		public class FinEntityInfoItemsDataRowBase : DataRowBase
		{
			/// <summary>
			/// Construct a data row from the instantiating table.
			/// </summary>
			public FinEntityInfoItemsDataRowBase( DataRow ownerDataRow ) : base( ownerDataRow )
			{
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityItemID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityItemID.
			/// This is a key field from a database table.
			/// </remarks>
			public float FinEntityItemID
			{
				// Unboxing requires the stored object to be exactly a float. A boxed double or int
				// throws rather than converting.
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (float)(this[FinEntityInfoItemsTableBase.FinEntityItemID.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoItemsTableBase.FinEntityItemID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityID.
			/// </remarks>
			public float FinEntityID
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (float)(this[FinEntityInfoItemsTableBase.FinEntityID.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoItemsTableBase.FinEntityID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityItemName mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityItemName.
			/// </remarks>
			public string FinEntityItemName
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoItemsTableBase.FinEntityItemName.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoItemsTableBase.FinEntityItemName.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityItemDesc mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityItemDesc.
			/// </remarks>
			public string FinEntityItemDesc
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoItemsTableBase.FinEntityItemDesc.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityItemFkIDField mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityItemFkIDField.
			/// </remarks>
			public string FinEntityItemFkIDField
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoItemsTableBase.FinEntityItemFkIDField.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoItemsTableBase.FinEntityItemFkIDField.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityItemSelectBaseTableDetails mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityItemSelectBaseTableDetails.
			/// </remarks>
			public string FinEntityItemSelectBaseTableDetails
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoItemsTableBase.FinEntityItemSelectBaseTableDetails.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoItemsTableBase.FinEntityItemSelectBaseTableDetails.ColumnName] = value;
				}
			}
		}

		/// <summary>
		/// Creates a new <see cref="FinEntityInfoItemsDataRowBase"/> instance.
		/// </summary>
		public FinEntityInfoItemsDataRowBase NewRow()
		{
			// This hides the base NewRow instead of overriding it. Callers holding a DataTableBase
			// reference get no FinEntityInfoItemsDataRowBase. The cast throws if the base result
			// is not a DataRow.
			return new FinEntityInfoItemsDataRowBase((DataRow)base.NewRow());
		}

		#endregion
	}
}
