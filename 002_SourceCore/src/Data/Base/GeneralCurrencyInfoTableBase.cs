/*
 * Typed wrapper over MGS.Data.DataTableBase for the GeneralCurrencyInfo entity, with four columns
 * keyed on CurrencyID. The static constructor and each instance constructor call InitDataColumns
 * to set the shared static column fields. The public constructor then adds them to Columns, sets
 * the key and runs CustomizeTable. GeneralCurrencyInfoDataRowBase exposes each cell as a typed
 * property using direct casts.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	[global::MGS.Data.EntityDescriptorAttribute("GeneralCurrencyInfo","GeneralCurrencyInfo","Dalvonor.Treasury",SequenceName="AutoIncrement")]								
	public class GeneralCurrencyInfoTableBase : global::MGS.Data.DataTableBase
	{
				
		/// <summary>
		/// Column creation must come first. AddDataColumnTable adds whatever the static fields
		/// currently hold, and this call also replaces them for every other user of the class.
		/// </summary>
		public GeneralCurrencyInfoTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		/// <summary>
		/// Sets the static fields before their first use, so the row properties can resolve column
		/// names without a table instance.
		/// </summary>
		static GeneralCurrencyInfoTableBase()
		{
			InitDataColumns();
		}				

		/// <summary>
		/// Wraps an existing DataTable for the explicit conversion. It adds no columns, key or
		/// CustomizeTable call itself.
		/// </summary>
		protected GeneralCurrencyInfoTableBase(global::System.Data.DataTable dt):base(dt)
		{
			InitDataColumns();			
		}
		
		public static explicit operator GeneralCurrencyInfoTableBase (global::System.Data.DataTable dt)
		{
			return new GeneralCurrencyInfoTableBase (dt);
		}
		
		public static explicit operator global::System.Data.DataTable (GeneralCurrencyInfoTableBase dt)
		{
			// A null argument throws NullReferenceException.
			return dt.ADODataTable;
		}

		// data column declarations...
		
		public static global::MGS.Data.DataColumnBase CurrencyID;
		
		public static global::MGS.Data.DataColumnBase CurrencyPersianName;
		
		public static global::MGS.Data.DataColumnBase CurrencyEnglishName;
		
		public static global::MGS.Data.DataColumnBase CurrencyDefineBySystem;
		
		/// <summary>
		/// CurrencyID is the only column given true as the last argument, and it becomes the
		/// primary key.
		/// </summary>
		private static void InitDataColumns()						
		{						

			CurrencyID = AddDataColumn(false, "CurrencyID", typeof(float), null, 9, true);
			CurrencyPersianName = AddDataColumn(false, "CurrencyPersianName", typeof(string), null, 100, false);
			CurrencyEnglishName = AddDataColumn(true, "CurrencyEnglishName", typeof(string), null, 100, false);
			// typeof(Boolean) is the same type as bool, which matches the row property's cast.
			CurrencyDefineBySystem = AddDataColumn(false, "CurrencyDefineBySystem", typeof(Boolean), null, 1, false);
		}
		
		private void AddDataColumnTable()												
		{
			Columns.Add(CurrencyID);
			Columns.Add(CurrencyPersianName);
			Columns.Add(CurrencyEnglishName);
			Columns.Add(CurrencyDefineBySystem);
			
			base.PrimaryKey = new global::MGS.Data.DataColumnBase[] {CurrencyID};
			
			// Runs after the key is set, so an override sees the complete schema.
			CustomizeTable();
		}
		
		protected virtual void CustomizeTable()
		{}
							
		public GeneralCurrencyInfoDataRowBase NewRow()				
		{
			// Wraps the base row so cells are read through the typed properties.
			return new GeneralCurrencyInfoDataRowBase((DataRow)base.NewRow());
		}
		
		public static string DataTableName
		{
			get
			{
				return global::MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(GeneralCurrencyInfoTableBase)).TableName;
			}
		}
				
		/// <summary>
		/// Getters unbox directly, so a DBNull cell throws InvalidCastException.
		/// </summary>
		public class GeneralCurrencyInfoDataRowBase : global::MGS.Data.DataRowBase
		{
           public GeneralCurrencyInfoDataRowBase(DataRow ownerDataRow) : base (ownerDataRow)
	       {		
	       }		
			
			public float CurrencyID
			{
				get
				{ 
					return (float)this[GeneralCurrencyInfoTableBase.CurrencyID.ColumnName];
				}
				set
				{
					this[GeneralCurrencyInfoTableBase.CurrencyID.ColumnName] = value;
				}
			}
			
			
			public string CurrencyPersianName
			{
				get
				{ 
					return (string)this[GeneralCurrencyInfoTableBase.CurrencyPersianName.ColumnName];
				}
				set
				{
					this[GeneralCurrencyInfoTableBase.CurrencyPersianName.ColumnName] = value;
				}
			}
			
			
			public string CurrencyEnglishName
			{
				get
				{ 
					return (string)this[GeneralCurrencyInfoTableBase.CurrencyEnglishName.ColumnName];
				}
				set
				{
					this[GeneralCurrencyInfoTableBase.CurrencyEnglishName.ColumnName] = value;
				}
			}
			
			
			public bool CurrencyDefineBySystem
			{
				get
				{ 
					// The cast needs a boxed bool. A DBNull cell throws rather than reading as
					// false.
					return (bool)this[GeneralCurrencyInfoTableBase.CurrencyDefineBySystem.ColumnName];
				}
				set
				{
					this[GeneralCurrencyInfoTableBase.CurrencyDefineBySystem.ColumnName] = value;
				}
			}
			
			
		}

	}
}
