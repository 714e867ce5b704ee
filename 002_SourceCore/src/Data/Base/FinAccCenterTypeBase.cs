/*
 * Gives typed access to the FinAccCenterType entity: an ID key column, a description column and a
 * nested row wrapper that reads and writes both cells by column name. Building an empty table
 * refills the static column fields, adds them to the table, sets the key and then calls the
 * CustomizeTable hook.
 */
using System.Data;
using MGS;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	///<summary>
	///Table Base
	///</summary>
	[EntityDescriptorAttribute("FinAccCenterType","FinAccCenterType", "Dalvonor.Treasury", SequenceName="AutoIncrement")]
	public class FinAccCenterTypeTableBase: DataTableBase
	{
		#region " Constructors "
		public FinAccCenterTypeTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}

		static FinAccCenterTypeTableBase()
		{
			InitDataColumns();
		}

		protected FinAccCenterTypeTableBase(DataTable dt) : base(dt)
		{
			// Row accessors find cells by ColumnName, so they work on a wrapped table whose
			// columns carry these names.
			InitDataColumns();
		}

		public static explicit operator FinAccCenterTypeTableBase(DataTable dt)
		{
			return new FinAccCenterTypeTableBase(dt);
		}

		public static explicit operator System.Data.DataTable(FinAccCenterTypeTableBase dt)
		{
			return dt.ADODataTable;
		}
		#endregion
        
		#region " DataColumns "
		public static DataColumnBase FinAccCenterTypeID	; // idx_1 float(9) 
		public static DataColumnBase FinAccCenterTypeDesc	; // idx_2 nvarchar(50) 
		#endregion
        
		#region " Methods of Init DataColumns "
		private static void InitDataColumns()
		{
			FinAccCenterTypeID	= DataTableBase.AddDataColumn(false, "FinAccCenterTypeID", typeof(float), null, 9, true);
			FinAccCenterTypeDesc	= DataTableBase.AddDataColumn(false, "FinAccCenterTypeDesc", typeof(string), null, 50, false);
		}
		private void AddDataColumnTable()
		{
			this.Columns.Add(FinAccCenterTypeID);
			this.Columns.Add(FinAccCenterTypeDesc);
			this.PrimaryKey = new DataColumnBase[]{FinAccCenterTypeID};
            
			// CustomizeTable runs inside the base constructor, so an override in a derived class
			// executes before that class's own constructor body.
			CustomizeTable();
		}
		///<summary>
		///Use it in Constructors to Customize Table After inilialize by desinger code
		///</summary>
		protected virtual void CustomizeTable(){}
		#endregion
		#region " New Add "
		/// <summary>
		/// This hides NewRow rather than overriding it, so a caller holding a DataTableBase
		/// reference gets the base result, not this typed wrapper.
		/// </summary>
		public new FinAccCenterTypeDataRowBase NewRow()
		{
			return new FinAccCenterTypeDataRowBase(base.NewRow());
		}
		#endregion

		#region " Extra Static Members "
		public static string DataTableName
		{
			get
			{
				// The lookup uses the base type itself, so the answer does not depend on which
				// derived table class is in use.
				return DescriptorManager.GetEntityDescriptor(typeof(FinAccCenterTypeTableBase)).TableName;
			}
		}
		#endregion
        
		#region " tblFinAccCenterTypeDataRow class "
		public class FinAccCenterTypeDataRowBase: DataRowBase
		{

			public FinAccCenterTypeDataRowBase(DataRow ownerDataRow) : base(ownerDataRow)
			{
			}
					
			public float FinAccCenterTypeID
			{
				get
				{
					return (float)this[FinAccCenterTypeTableBase.FinAccCenterTypeID.ColumnName];
				}
				set
				{
					this[FinAccCenterTypeTableBase.FinAccCenterTypeID.ColumnName] = value;
				}
			}
			public string FinAccCenterTypeDesc
			{
				get
				{
					return (string)this[FinAccCenterTypeTableBase.FinAccCenterTypeDesc.ColumnName];
				}
				set
				{
					this[FinAccCenterTypeTableBase.FinAccCenterTypeDesc.ColumnName] = value;
				}
			}

		}
		#endregion
	}
}
