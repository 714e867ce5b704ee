#pragma warning disable 1591   // disable xml comments warning

namespace Dalvonor.Treasury.Data.Base
{
	using System;
	
    using System.Data;
    using System.Data.Sql;
	
    // Used to get the class descriptor information.
	using MGS.Data;

	/// <summary>
	/// Data source base class for the FinEntityInfo data table.
	/// </summary>
	/// <remarks>
	/// Do not change this class. Add any additional functionality to the
	/// inherited data view class instead. This design allows the table
	/// base class to be re-generated as needed.
	/// </remarks>
	[EntityDescriptor("FinEntityInfo", "FinEntityInfo", "Dalvonor.Treasury")]
	public class FinEntityInfoTableBase : DataTableBase
	{
		/// <summary>
		/// Row properties read these static columns by name, so the columns must exist before any
		/// table is built. The static constructor fills them on first use of the type, even when
		/// the only access is through a row wrapper.
		/// </summary>
		static FinEntityInfoTableBase()
		{
			// Init the data columns before allowing users to create a new row
			InitDataColumns();
		}

		/// <summary>
		/// Initializes a new data table.
		/// </summary>
		public FinEntityInfoTableBase()
		{
			// Every new table makes fresh column objects before adding them to itself. The shared
			// static fields therefore always refer to the columns of the most recently constructed
			// table. Row accessors use only ColumnName, which does not change.
			InitDataColumns();
			// This calls the virtual CustomizeTable from inside the constructor. An override runs
			// before the subclass constructor body, so it must not rely on fields that body sets.
			AddDataColumnTable();
		}

		/// <summary>
		/// Initializes a new instance of the object.
		/// </summary>
		/// <param name="dt">Table that represents a <see cref="System.Data.DataTable"/> instance.</param>
		protected FinEntityInfoTableBase( DataTable dt ) : base( dt )
		{
			// Only the static fields are refreshed here. The wrapped table's columns are not added
			// again, no primary key is set, and CustomizeTable is not called.
			InitDataColumns();
		}

		/// <summary>
		/// Converts a <see cref="DataTable"/> to <see cref="FinEntityInfoTableBase"/>.
		/// </summary>
		public static explicit operator FinEntityInfoTableBase( DataTable dt )
		{
			// This always builds the base type, never a subclass, so no CustomizeTable override
			// applies to the result.
			return new FinEntityInfoTableBase(dt);
		}

		/// <summary>
		/// Converts a <see cref="FinEntityInfoTableBase"/> to <see cref="DataTable"/>.
		/// </summary>
		public static explicit operator DataTable( FinEntityInfoTableBase dt )
		{
			// A null argument throws a NullReferenceException rather than returning null.
			return dt.ADODataTable;
		}

		/// <summary>
		/// The first argument is true exactly for the columns whose row properties are documented
		/// as nullable. Keep the flag, the property type and the remarks in step when a column
		/// changes.
		/// </summary>
		private static void InitDataColumns()
		{
			// Create the columns that map to the database fields, columns collection for this table
			FinEntityID = AddDataColumn(false, @"FinEntityID", typeof(System.Single), null, 0x9, false);
			FinEntityName = AddDataColumn(false, @"FinEntityName", typeof(System.String), null, 0x32, false);
			FinEntitySysName = AddDataColumn(false, @"FinEntitySysName", typeof(System.String), null, 0x32, false);
			FinEntitySelect = AddDataColumn(false, @"FinEntitySelect", typeof(System.String), null, 0x7d0, false);
			FinEntityIDField = AddDataColumn(false, @"FinEntityIDField", typeof(System.String), null, 0x32, false);
			FinEntityDateField = AddDataColumn(false, @"FinEntityDateField", typeof(System.String), null, 0x32, false);
			FinEntityUpdateBaseTable = AddDataColumn(false, @"FinEntityUpdateBaseTable", typeof(System.String), null, 0x7d0, false);
			FinEntityClearBaseTable = AddDataColumn(false, @"FinEntityClearBaseTable", typeof(System.String), null, 0x7d0, false);
			// The last three columns are the only nullable ones in this table. Their string
			// properties return null only when the stored value is itself null, because casting
			// any other non-string object to string throws.
			FinEntitySelectBaseTableHeader = AddDataColumn(true, @"FinEntitySelectBaseTableHeader", typeof(System.String), null, 0x7d0, false);
			FinEntityBaseTableName = AddDataColumn(true, @"FinEntityBaseTableName", typeof(System.String), null, 0x32, false);
			FinEntityBaseTableRelatedColumn = AddDataColumn(true, @"FinEntityBaseTableRelatedColumn", typeof(System.String), null, 0x32, false);
		}

		/// <summary>
		/// Gets the name of the table that is represented by this data object.
		/// </summary>
		public static string DataTableName
		{
			// The descriptor is looked up for this base type on every call. A subclass therefore
			// gets the name from the attribute above, whatever attributes it declares.
			get
			{
				// Get the table name from the entity descriptor.
				return DescriptorManager.GetEntityDescriptor(typeof(FinEntityInfoTableBase)).TableName;
			}
		}

		/// <summary>
		/// Adds the columns to table collection.
		/// </summary>
		private void AddDataColumnTable()
		{
			// Add data columns to this table collection
			Columns.Add( FinEntityID );
			Columns.Add( FinEntityName );
			Columns.Add( FinEntitySysName );
			Columns.Add( FinEntitySelect );
			Columns.Add( FinEntityIDField );
			Columns.Add( FinEntityDateField );
			Columns.Add( FinEntityUpdateBaseTable );
			Columns.Add( FinEntityClearBaseTable );
			Columns.Add( FinEntitySelectBaseTableHeader );
			Columns.Add( FinEntityBaseTableName );
			Columns.Add( FinEntityBaseTableRelatedColumn );
			// The key is assigned only after every column is in the collection. CustomizeTable
			// runs last, so overrides can see all columns and the key.
			PrimaryKey = new [] { FinEntityID };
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
		/// Represents the database FinEntityID field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityID;

		/// <summary>
		/// Represents the database FinEntityName field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityName;

		/// <summary>
		/// Represents the database FinEntitySysName field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntitySysName;

		/// <summary>
		/// Represents the database FinEntitySelect field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntitySelect;

		/// <summary>
		/// Represents the database FinEntityIDField field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityIDField;

		/// <summary>
		/// Represents the database FinEntityDateField field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityDateField;

		/// <summary>
		/// Represents the database FinEntityUpdateBaseTable field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityUpdateBaseTable;

		/// <summary>
		/// Represents the database FinEntityClearBaseTable field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityClearBaseTable;

		/// <summary>
		/// Represents the database FinEntitySelectBaseTableHeader field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntitySelectBaseTableHeader;

		/// <summary>
		/// Represents the database FinEntityBaseTableName field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityBaseTableName;

		/// <summary>
		/// Represents the database FinEntityBaseTableRelatedColumn field within the FinEntityInfo table.
		/// </summary>
		public static DataColumnBase FinEntityBaseTableRelatedColumn;

		#endregion

		#region Data Row

		/// <summary>
		/// Data row class for the FinEntityInfo table.
		/// </summary>
		public class FinEntityInfoDataRowBase : DataRowBase
		{
			/// <summary>
			/// Construct a data row from the instantiating table.
			/// </summary>
			public FinEntityInfoDataRowBase( DataRow ownerDataRow ) : base( ownerDataRow )
			{
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityID.
			/// This is a key field from a database table.
			/// </remarks>
			public float FinEntityID
			{
				// Unboxing needs the stored object to be exactly a float. A boxed double, decimal
				// or int throws InvalidCastException instead of converting.
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (float)(this[FinEntityInfoTableBase.FinEntityID.ColumnName]);
				}

				// The value is boxed as a float, matching the System.Single type declared for this
				// column.
				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityName mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityName.
			/// </remarks>
			public string FinEntityName
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityName.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityName.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntitySysName mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntitySysName.
			/// </remarks>
			public string FinEntitySysName
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntitySysName.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntitySysName.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntitySelect mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntitySelect.
			/// </remarks>
			public string FinEntitySelect
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntitySelect.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntitySelect.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityIDField mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityIDField.
			/// </remarks>
			public string FinEntityIDField
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityIDField.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityIDField.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityDateField mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityDateField.
			/// </remarks>
			public string FinEntityDateField
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityDateField.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityDateField.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityUpdateBaseTable mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityUpdateBaseTable.
			/// </remarks>
			public string FinEntityUpdateBaseTable
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityUpdateBaseTable.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityUpdateBaseTable.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityClearBaseTable mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityClearBaseTable.
			/// </remarks>
			public string FinEntityClearBaseTable
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityClearBaseTable.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityClearBaseTable.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntitySelectBaseTableHeader mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntitySelectBaseTableHeader.
			/// </remarks>
			public string FinEntitySelectBaseTableHeader
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntitySelectBaseTableHeader.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntitySelectBaseTableHeader.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityBaseTableName mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityBaseTableName.
			/// </remarks>
			public string FinEntityBaseTableName
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityBaseTableName.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityBaseTableName.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityBaseTableRelatedColumn mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityBaseTableRelatedColumn.
			/// </remarks>
			public string FinEntityBaseTableRelatedColumn
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTableBase.FinEntityBaseTableRelatedColumn.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTableBase.FinEntityBaseTableRelatedColumn.ColumnName] = value;
				}
			}
		}

		/// <summary>
		/// Creates a new <see cref="FinEntityInfoDataRowBase"/> instance.
		/// </summary>
		public FinEntityInfoDataRowBase NewRow()
		{
			// This hides the base NewRow rather than overriding it, so a call through a
			// DataTableBase reference gets the base result without this wrapper. The explicit cast
			// throws if the base result is not a DataRow.
			return new FinEntityInfoDataRowBase((DataRow)base.NewRow());
		}

		#endregion
	}
}
