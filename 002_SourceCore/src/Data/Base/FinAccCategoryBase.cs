/*
 * Defines a typed table for the FinAccCategory entity with a float key and two name columns. A
 * nested row type reads and writes each cell by column name. The static constructor builds the
 * shared column fields, and each instance constructor builds them again. Only the parameterless
 * path then adds the columns to the table, sets the key and calls CustomizeTable.
 */
using System.Data;
using MGS;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	///<summary>
	///Table Base
	///</summary>
	[EntityDescriptorAttribute("FinAccCategory","FinAccCategory", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinAccCategoryTableBase: DataTableBase
	{
		#region " Constructors "
		public FinAccCategoryTableBase()
		{
			// AddDataColumnTable adds whatever objects the static fields hold at that moment, so
			// InitDataColumns has to refill them first.
			InitDataColumns();
			AddDataColumnTable();
		}

		static FinAccCategoryTableBase()
		{
			InitDataColumns();
		}

		/// <summary>
		/// Wraps an existing table and uses its columns as they are: no columns are added, no key
		/// is set and CustomizeTable does not run.
		/// </summary>
		protected FinAccCategoryTableBase(DataTable dt) : base(dt)
		{
			InitDataColumns();
		}

		public static explicit operator FinAccCategoryTableBase(DataTable dt)
		{
			return new FinAccCategoryTableBase(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCategoryTableBase dt)
		{
			return dt.ADODataTable;
		}
		#endregion
        
		#region " DataColumns "
		public static DataColumnBase FinAccCategoryID	; // idx_1 float(9) 
		public static DataColumnBase CategoryPersianName	; // idx_2 nvarchar(100) 
		public static DataColumnBase CategoryEnglishName	; // idx_3 nvarchar(100)  allow null
		#endregion
        
		#region " Methods of Init DataColumns "
		/// <summary>
		/// The first argument is true only for the column marked allow null. The last argument is
		/// true only for FinAccCategoryID, which is also the column that becomes the primary key.
		/// </summary>
		private static void InitDataColumns()
		{
			FinAccCategoryID	= DataTableBase.AddDataColumn(false, "FinAccCategoryID", typeof(float), null, 9, true);
			CategoryPersianName	= DataTableBase.AddDataColumn(false, "CategoryPersianName", typeof(string), null, 100, false);
			CategoryEnglishName	= DataTableBase.AddDataColumn(true, "CategoryEnglishName", typeof(string), null, 100, false);
		}
		private void AddDataColumnTable()
		{
			this.Columns.Add(FinAccCategoryID);
			this.Columns.Add(CategoryPersianName);
			this.Columns.Add(CategoryEnglishName);
			this.PrimaryKey = new DataColumnBase[]{FinAccCategoryID};
            
			CustomizeTable();
		}
		///<summary>
		///Use it in Constructors to Customize Table After inilialize by desinger code
		///</summary>
		protected virtual void CustomizeTable(){}
		#endregion
		#region " New Add "
		public new FinAccCategoryDataRowBase NewRow()
		{
			return new FinAccCategoryDataRowBase(base.NewRow());
		}
		#endregion

		#region " Extra Static Members "
		public static string DataTableName
		{
			get
			{
				return DescriptorManager.GetEntityDescriptor(typeof(FinAccCategoryTableBase)).TableName;
			}
		}
		#endregion
        
		#region " tblFinAccCategoryDataRow class "
		public class FinAccCategoryDataRowBase: DataRowBase
		{

			public FinAccCategoryDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}
					
			public float FinAccCategoryID
			{
				get
				{
					return (float)this[FinAccCategoryTableBase.FinAccCategoryID.ColumnName];
				}
				set
				{
					this[FinAccCategoryTableBase.FinAccCategoryID.ColumnName] = value;
				}
			}
			public string CategoryPersianName
			{
				get
				{
					return (string)this[FinAccCategoryTableBase.CategoryPersianName.ColumnName];
				}
				set
				{
					this[FinAccCategoryTableBase.CategoryPersianName.ColumnName] = value;
				}
			}
			public string CategoryEnglishName
			{
				get
				{
					return (string)this[FinAccCategoryTableBase.CategoryEnglishName.ColumnName];
				}
				set
				{
					this[FinAccCategoryTableBase.CategoryEnglishName.ColumnName] = value;
				}
			}

		}
		#endregion
	}
}
