/*
 * Maps the FinAccCenters entity to a typed table of six columns keyed on FinAccCenterID: a center
 * type ID, a code, Persian and English names and a block flag. A nested row wrapper gives one
 * typed property per column. The column objects live in static fields that InitDataColumns refills
 * on every construction, so they refer to the objects made during the most recent construction.
 */
using System.Data;
using MGS;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	///<summary>
	///Table Base
	///</summary>
	[EntityDescriptorAttribute("FinAccCenters","FinAccCenters", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinAccCentersTableBase: DataTableBase
	{
		#region " Constructors "
		public FinAccCentersTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}

		static FinAccCentersTableBase()
		{
			InitDataColumns();
		}

		protected FinAccCentersTableBase(DataTable dt) : base(dt)
		{
			InitDataColumns();
		}

		public static explicit operator FinAccCentersTableBase(DataTable dt)
		{
			return new FinAccCentersTableBase(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCentersTableBase dt)
		{
			return dt.ADODataTable;
		}
		#endregion
        
		#region " DataColumns "
		public static DataColumnBase FinAccCenterID	; // idx_1 float(9) 
		public static DataColumnBase FinAccCenterTypeID	; // idx_2 float(9) 
		public static DataColumnBase FinAccCenterCode	; // idx_3 nvarchar(10) 
		public static DataColumnBase FinAccCenterPersianName	; // idx_4 nvarchar(100) 
		public static DataColumnBase FinAccCenterEnglishName	; // idx_5 nvarchar(100)  allow null
		public static DataColumnBase FinAccCenterIsBlock	; // idx_6 bit(1)  allow null
		#endregion
        
		#region " Methods of Init DataColumns "
		/// <summary>
		/// Sizes follow the trailing comments: 9 for the float IDs, 10 for the code, 100 for each
		/// name and 1 for the bit flag. Only the nullable English name and the block flag pass true
		/// as the first argument.
		/// </summary>
		private static void InitDataColumns()
		{
			FinAccCenterID	= DataTableBase.AddDataColumn(false, "FinAccCenterID", typeof(float), null, 9, true);
			FinAccCenterTypeID	= DataTableBase.AddDataColumn(false, "FinAccCenterTypeID", typeof(float), null, 9, false);
			FinAccCenterCode	= DataTableBase.AddDataColumn(false, "FinAccCenterCode", typeof(string), null, 10, false);
			FinAccCenterPersianName	= DataTableBase.AddDataColumn(false, "FinAccCenterPersianName", typeof(string), null, 100, false);
			FinAccCenterEnglishName	= DataTableBase.AddDataColumn(true, "FinAccCenterEnglishName", typeof(string), null, 100, false);
			FinAccCenterIsBlock	= DataTableBase.AddDataColumn(true, "FinAccCenterIsBlock", typeof(bool), null, 1, false);
		}
		private void AddDataColumnTable()
		{
			this.Columns.Add(FinAccCenterID);
			this.Columns.Add(FinAccCenterTypeID);
			this.Columns.Add(FinAccCenterCode);
			this.Columns.Add(FinAccCenterPersianName);
			this.Columns.Add(FinAccCenterEnglishName);
			this.Columns.Add(FinAccCenterIsBlock);
			// Only FinAccCenterID forms the key; FinAccCenterTypeID is a plain column, and no
			// relation is set up here.
			this.PrimaryKey = new DataColumnBase[]{FinAccCenterID};
            
			CustomizeTable();
		}
		///<summary>
		///Use it in Constructors to Customize Table After inilialize by desinger code
		///</summary>
		protected virtual void CustomizeTable(){}
		#endregion
		#region " New Add "
		/// <summary>
		/// Wraps the row produced by the base NewRow in the typed accessor class; nothing here adds
		/// it to the table's rows.
		/// </summary>
		public new FinAccCentersDataRowBase NewRow()
		{
			return new FinAccCentersDataRowBase(base.NewRow());
		}
		#endregion

		#region " Extra Static Members "
		public static string DataTableName
		{
			get
			{
				return DescriptorManager.GetEntityDescriptor(typeof(FinAccCentersTableBase)).TableName;
			}
		}
		#endregion
        
		#region " tblFinAccCentersDataRow class "
		public class FinAccCentersDataRowBase: DataRowBase
		{

			public FinAccCentersDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}
					
			public float FinAccCenterID
			{
				get
				{
					// Unboxing demands the exact type, so if the cell holds anything other than a
					// boxed float, such as DBNull or a double, this cast throws.
					return (float)this[FinAccCentersTableBase.FinAccCenterID.ColumnName];
				}
				set
				{
					this[FinAccCentersTableBase.FinAccCenterID.ColumnName] = value;
				}
			}
			public float FinAccCenterTypeID
			{
				get
				{
					return (float)this[FinAccCentersTableBase.FinAccCenterTypeID.ColumnName];
				}
				set
				{
					this[FinAccCentersTableBase.FinAccCenterTypeID.ColumnName] = value;
				}
			}
			public string FinAccCenterCode
			{
				get
				{
					return (string)this[FinAccCentersTableBase.FinAccCenterCode.ColumnName];
				}
				set
				{
					this[FinAccCentersTableBase.FinAccCenterCode.ColumnName] = value;
				}
			}
			public string FinAccCenterPersianName
			{
				get
				{
					return (string)this[FinAccCentersTableBase.FinAccCenterPersianName.ColumnName];
				}
				set
				{
					this[FinAccCentersTableBase.FinAccCenterPersianName.ColumnName] = value;
				}
			}
			public string FinAccCenterEnglishName
			{
				get
				{
					// A string cast succeeds for null or a string and throws for any other value,
					// DBNull included.
					return (string)this[FinAccCentersTableBase.FinAccCenterEnglishName.ColumnName];
				}
				set
				{
					this[FinAccCentersTableBase.FinAccCenterEnglishName.ColumnName] = value;
				}
			}
			public bool FinAccCenterIsBlock
			{
				get
				{
					// Any value that is not a bool, such as an empty nullable cell, reads as
					// false, so an unset flag and a false flag look the same. The setter always
					// stores a bool.
					return (this[FinAccCentersTableBase.FinAccCenterIsBlock.ColumnName] as bool?) ?? false;
				}
				set
				{
					this[FinAccCentersTableBase.FinAccCenterIsBlock.ColumnName] = value;
				}
			}

		}
		#endregion
	}
}
