/*
 * Typed wrapper over MGS.Data.DataTableBase for the GenCity entity, with five columns keyed on
 * GenCityID. InitDataColumns sets the static column fields, first from the static constructor and
 * then in each instance constructor, before AddDataColumnTable adds them, sets the key and calls
 * CustomizeTable. GenCityDataRowBase reads and writes cells by those column names with direct
 * casts. Explicit operators convert to and from a plain DataTable.
 */
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// Unlike most descriptors in this set, this one sets no SequenceName.
	/// </summary>
	[global::MGS.Data.EntityDescriptorAttribute("GenCity","GenCity","Dalvonor.Treasury")]								
	public class GenCityTableBase : global::MGS.Data.DataTableBase
	{
				
		/// <summary>
		/// InitDataColumns must come first, because AddDataColumnTable adds whatever the shared
		/// static fields hold at that moment.
		/// </summary>
		public GenCityTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		/// <summary>
		/// Makes the static column fields usable by the row properties before any GenCityTableBase
		/// is constructed.
		/// </summary>
		static GenCityTableBase()
		{
			InitDataColumns();
		}				

		/// <summary>
		/// Used by the explicit DataTable conversion. It adds no columns, key or CustomizeTable
		/// call of its own.
		/// </summary>
		protected GenCityTableBase(global::System.Data.DataTable dt):base(dt)
		{
			InitDataColumns();			
		}
		
		public static explicit operator GenCityTableBase (global::System.Data.DataTable dt)
		{
			return new GenCityTableBase (dt);
		}
		
		public static explicit operator global::System.Data.DataTable (GenCityTableBase dt)
		{
			// A null dt throws NullReferenceException, because it is dereferenced.
			return dt.ADODataTable;
		}

		// data column declarations...
		
		public static global::MGS.Data.DataColumnBase GenCityID;
		
		public static global::MGS.Data.DataColumnBase GenCountryID;
		
		public static global::MGS.Data.DataColumnBase GenCityCode;
		
		public static global::MGS.Data.DataColumnBase GnCityName;
		
		public static global::MGS.Data.DataColumnBase GenCityPreTel;
		
		/// <summary>
		/// All five columns get false as the last argument, including the key column GenCityID.
		/// </summary>
		private static void InitDataColumns()						
		{						

			GenCityID = AddDataColumn(false, "GenCityID", typeof(int), null, 4, false);
			GenCountryID = AddDataColumn(false, "GenCountryID", typeof(int), null, 4, false);
			GenCityCode = AddDataColumn(true, "GenCityCode", typeof(string), null, 20, false);
			GnCityName = AddDataColumn(true, "GnCityName", typeof(string), null, 50, false);
			GenCityPreTel = AddDataColumn(true, "GenCityPreTel", typeof(string), null, 10, false);
		}
		
		private void AddDataColumnTable()												
		{
			Columns.Add(GenCityID);
			Columns.Add(GenCountryID);
			Columns.Add(GenCityCode);
			Columns.Add(GnCityName);
			Columns.Add(GenCityPreTel);
			// The key is the single int column GenCityID.
			base.PrimaryKey = new global::MGS.Data.DataColumnBase[] {GenCityID};
			
			// Runs after the key is set and before any derived constructor body.
			CustomizeTable();
		}
		
		protected virtual void CustomizeTable()
		{}
							
		public GenCityDataRowBase NewRow()				
		{
			// Wraps the base row in the typed row class.
			return new GenCityDataRowBase((DataRow)base.NewRow());
		}
		
		public static string DataTableName
		{
			get
			{
				return global::MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(GenCityTableBase)).TableName;
			}
		}
				
		/// <summary>
		/// Getters cast directly, so a DBNull cell throws InvalidCastException.
		/// </summary>
		public class GenCityDataRowBase : global::MGS.Data.DataRowBase
		{
           public GenCityDataRowBase(DataRow ownerDataRow) : base (ownerDataRow)
	       {		
	       }		
			
			public int GenCityID
			{
				get
				{ 
					// Unboxing requires a boxed int, unlike the float IDs used by the other tables
					// here.
					return (int)this[GenCityTableBase.GenCityID.ColumnName];
				}
				set
				{
					this[GenCityTableBase.GenCityID.ColumnName] = value;
				}
			}
			
			
			public int GenCountryID
			{
				get
				{ 
					return (int)this[GenCityTableBase.GenCountryID.ColumnName];
				}
				set
				{
					this[GenCityTableBase.GenCountryID.ColumnName] = value;
				}
			}
			
			
			public string GenCityCode
			{
				get
				{ 
					return (string)this[GenCityTableBase.GenCityCode.ColumnName];
				}
				set
				{
					this[GenCityTableBase.GenCityCode.ColumnName] = value;
				}
			}
			
			
			public string GnCityName
			{
				get
				{ 
					return (string)this[GenCityTableBase.GnCityName.ColumnName];
				}
				set
				{
					this[GenCityTableBase.GnCityName.ColumnName] = value;
				}
			}
			
			
			public string GenCityPreTel
			{
				get
				{ 
					return (string)this[GenCityTableBase.GenCityPreTel.ColumnName];
				}
				set
				{
					this[GenCityTableBase.GenCityPreTel.ColumnName] = value;
				}
			}
			
			
		}

	}
}
