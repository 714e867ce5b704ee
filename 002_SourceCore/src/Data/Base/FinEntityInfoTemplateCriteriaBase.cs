#pragma warning disable 1591   // disable xml comments warning

namespace Dalvonor.Treasury.Data.Base
{
	using System;
	
    using System.Data;
    using System.Data.Sql;
	
    // Used to get the class descriptor information.
	using MGS.Data;

	/// <summary>
	/// Data source base class for the FinEntityInfoTemplateCriteria data table.
	/// </summary>
	/// <remarks>
	/// Do not change this class. Add any additional functionality to the
	/// inherited data view class instead. This design allows the table
	/// base class to be re-generated as needed.
	/// </remarks>
	[EntityDescriptor("FinEntityInfoTemplateCriteria", 
		"FinEntityInfoTemplateCriteria", 
		"Dalvonor.Treasury",
		SequenceName = "AutoIncrement",
		ViewName="v_FinEntityInfoTemplCriteria")]
	public class FinEntityInfoTemplateCriteriaTableBase : DataTableBase
	{
		static FinEntityInfoTemplateCriteriaTableBase()
		{
			// Init the data columns before allowing users to create a new row
			InitDataColumns();
		}

		/// <summary>
		/// Initializes a new data table.
		/// </summary>
		public FinEntityInfoTemplateCriteriaTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}

		/// <summary>
		/// Initializes a new instance of the object.
		/// </summary>
		/// <param name="dt">Table that represents a <see cref="System.Data.DataTable"/> instance.</param>
		protected FinEntityInfoTemplateCriteriaTableBase( DataTable dt ) : base( dt )
		{
			InitDataColumns();
		}

		/// <summary>
		/// Converts a <see cref="DataTable"/> to <see cref="FinEntityInfoTemplateCriteriaTableBase"/>.
		/// </summary>
		public static explicit operator FinEntityInfoTemplateCriteriaTableBase( DataTable dt )
		{
			return new FinEntityInfoTemplateCriteriaTableBase(dt);
		}

		/// <summary>
		/// Converts a <see cref="FinEntityInfoTemplateCriteriaTableBase"/> to <see cref="DataTable"/>.
		/// </summary>
		public static explicit operator DataTable( FinEntityInfoTemplateCriteriaTableBase dt )
		{
			return dt.ADODataTable;
		}

		private static void InitDataColumns()
		{
			// Create the columns that map to the database fields, columns collection for this table
			FinEntityInfoTemplateCriteriaID = AddDataColumn(false, @"FinEntityInfoTemplateCriteriaID", typeof(System.Int64), null, 0x8, true);
			FinEntityInfoTemplateID = AddDataColumn(false, @"FinEntityInfoTemplateID", typeof(System.Single), null, 0x9, false);
			FinEntityItemID = AddDataColumn(true, @"FinEntityItemID", typeof(System.Single), null, 0x9, false);
			FinEntityFieldID = AddDataColumn(false, @"FinEntityFieldID", typeof(System.Int64), null, 0x8, false);
			FinEntityFieldCriteriaValue = AddDataColumn(false, @"FinEntityFieldCriteriaValue", typeof(System.String), null, 0x32, false);
			FinEntityFieldCriteriaOperation = AddDataColumn(false, @"FinEntityFieldCriteriaOperation", typeof(System.String), null, 0x2, false);
			FinEntityFieldCriteriaValueDesc = AddDataColumn(true, @"FinEntityFieldCriteriaValueDesc", typeof(System.String), null, 0x64, false);
			Expr1 = AddDataColumn(true, @"Expr1", typeof(System.Single), null, 0, false);
			FinEntityFieldName = AddDataColumn(true, @"FinEntityFieldName", typeof(System.String), null, 0xc8, false);
			FinEntityFieldDesc = AddDataColumn(true, @"FinEntityFieldDesc", typeof(System.String), null, 0x32, false);
			FinEntityFieldType = AddDataColumn(true, @"FinEntityFieldType", typeof(System.Int32), null, 0, false);
		}

		/// <summary>
		/// Gets the name of the table that is represented by this data object.
		/// </summary>
		public static string DataTableName
		{
			get
			{
				// Get the table name from the entity descriptor.
				return DescriptorManager.GetEntityDescriptor(typeof(FinEntityInfoTemplateCriteriaTableBase)).TableName;
			}
		}

		/// <summary>
		/// Gets the name of the view that is represented by this data object.
		/// </summary>
		public static string ViewName
		{
			get
			{
				// Get the view name from the entity descriptor.
				return DescriptorManager.GetEntityDescriptor(typeof(FinEntityInfoTemplateCriteriaTableBase)).ViewName;
			}
		}

		/// <summary>
		/// Adds the columns to table collection.
		/// </summary>
		private void AddDataColumnTable()
		{
			// Add data columns to this table collection
			Columns.Add( FinEntityInfoTemplateCriteriaID );
			Columns.Add( FinEntityInfoTemplateID );
			Columns.Add( FinEntityItemID );
			Columns.Add( FinEntityFieldID );
			Columns.Add( FinEntityFieldCriteriaValue );
			Columns.Add( FinEntityFieldCriteriaOperation );
			Columns.Add( FinEntityFieldCriteriaValueDesc );
			Columns.Add( Expr1 );
			Columns.Add( FinEntityFieldName );
			Columns.Add( FinEntityFieldDesc );
			Columns.Add( FinEntityFieldType );
			PrimaryKey = new [] { FinEntityInfoTemplateCriteriaID };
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
		/// Represents the database FinEntityInfoTemplateCriteriaID field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityInfoTemplateCriteriaID;

		/// <summary>
		/// Represents the database FinEntityInfoTemplateID field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityInfoTemplateID;

		/// <summary>
		/// Represents the database FinEntityItemID field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityItemID;

		/// <summary>
		/// Represents the database FinEntityFieldID field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldID;

		/// <summary>
		/// Represents the database FinEntityFieldCriteriaValue field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldCriteriaValue;

		/// <summary>
		/// Represents the database FinEntityFieldCriteriaOperation field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldCriteriaOperation;

		/// <summary>
		/// Represents the database FinEntityFieldCriteriaValueDesc field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldCriteriaValueDesc;

		/// <summary>
		/// Represents the database Expr1 field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase Expr1;

		/// <summary>
		/// Represents the database FinEntityFieldName field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldName;

		/// <summary>
		/// Represents the database FinEntityFieldDesc field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldDesc;

		/// <summary>
		/// Represents the database FinEntityFieldType field within the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public static DataColumnBase FinEntityFieldType;

		#endregion

		#region Data Row

		/// <summary>
		/// Data row class for the FinEntityInfoTemplateCriteria table.
		/// </summary>
		public class FinEntityInfoTemplateCriteriaDataRowBase : DataRowBase
		{
			/// <summary>
			/// Construct a data row from the instantiating table.
			/// </summary>
			public FinEntityInfoTemplateCriteriaDataRowBase( DataRow ownerDataRow ) : base( ownerDataRow )
			{
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityInfoTemplateCriteriaID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityInfoTemplateCriteriaID.
			/// This is a key field from a database table.
			/// </remarks>
			public long FinEntityInfoTemplateCriteriaID
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (long)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateCriteriaID.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateCriteriaID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityInfoTemplateID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityInfoTemplateID.
			/// </remarks>
			public float FinEntityInfoTemplateID
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (float)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityInfoTemplateID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityItemID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityItemID.
			/// </remarks>
			public float FinEntityItemID
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					object itemID = this[FinEntityInfoTemplateCriteriaTableBase.FinEntityItemID.ColumnName];
					return itemID is DBNull ? default(float) : (float)itemID;
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityItemID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldID mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityFieldID.
			/// </remarks>
			public long FinEntityFieldID
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (long)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldID.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldCriteriaValue mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityFieldCriteriaValue.
			/// </remarks>
			public string FinEntityFieldCriteriaValue
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValue.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldCriteriaOperation mapped column. 
			/// </summary>
			/// <remarks>
			/// This field is required. This field is mapped from the database column FinEntityFieldCriteriaOperation.
			/// </remarks>
			public string FinEntityFieldCriteriaOperation
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaOperation.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldCriteriaValueDesc mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityFieldCriteriaValueDesc.
			/// </remarks>
			public string FinEntityFieldCriteriaValueDesc
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldCriteriaValueDesc.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table Expr1 mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column Expr1.
			/// </remarks>
			public float Expr1
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (float)(this[FinEntityInfoTemplateCriteriaTableBase.Expr1.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.Expr1.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldName mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityFieldName.
			/// </remarks>
			public string FinEntityFieldName
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldName.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldName.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldDesc mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityFieldDesc.
			/// </remarks>
			public string FinEntityFieldDesc
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (string)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldDesc.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldDesc.ColumnName] = value;
				}
			}

			/// <summary>
			/// Gets/Sets by the table FinEntityFieldType mapped column. 
			/// </summary>
			/// <remarks>
			/// This field IS null. This field is mapped from the database column FinEntityFieldType.
			/// </remarks>
			public int FinEntityFieldType
			{
				get
				{
					// Get the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					return (int)(this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldType.ColumnName]);
				}

				set
				{
					// Set the value for this column. Business rules are used in the data
					// view to validate and allow null data.
					this[FinEntityInfoTemplateCriteriaTableBase.FinEntityFieldType.ColumnName] = value;
				}
			}
		}

		/// <summary>
		/// Creates a new <see cref="FinEntityInfoTemplateCriteriaDataRowBase"/> instance.
		/// </summary>
		public FinEntityInfoTemplateCriteriaDataRowBase NewRow()
		{
			return new FinEntityInfoTemplateCriteriaDataRowBase((DataRow)base.NewRow());
		}

		#endregion
	}
}
