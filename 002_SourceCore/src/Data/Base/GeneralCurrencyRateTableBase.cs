/*
 * Typed wrapper over MGS.Data.DataTableBase for the GeneralCurrencyRate entity, with six columns
 * keyed on CurrencyRateID. InitDataColumns sets the shared static column fields from the static
 * constructor and again in each instance constructor. AddDataColumnTable then adds them, sets the
 * key and calls CustomizeTable. GeneralCurrencyRateDataRowBase reads and writes cells by those
 * names with direct casts. Explicit operators convert to and from a plain DataTable.
 */
using System;
using System.Data;
using MGS.Data;

namespace Dalvonor.Treasury.Data.Base
{
	/// <summary>
	/// Besides the entity names and SequenceName, this descriptor sets InsertSpName and
	/// UpdateSpName, which none of the other descriptors here set.
	/// </summary>
	[global::MGS.Data.EntityDescriptorAttribute("GeneralCurrencyRate","GeneralCurrencyRate","Dalvonor.Treasury", InsertSpName = "PRC_INS_GeneralCurrencyRate_CSM", UpdateSpName = "PRC_UPD_GeneralCurrencyRate_CSM", SequenceName="AutoIncrement")]								
	public class GeneralCurrencyRateTableBase : global::MGS.Data.DataTableBase
	{
				
		/// <summary>
		/// InitDataColumns must run before AddDataColumnTable, which adds whatever the shared
		/// static fields hold at that moment.
		/// </summary>
		public GeneralCurrencyRateTableBase()
		{
			InitDataColumns();
			AddDataColumnTable();
		}
		
		
		/// <summary>
		/// Makes the static column fields available to the row properties before any instance
		/// exists.
		/// </summary>
		static GeneralCurrencyRateTableBase()
		{
			InitDataColumns();
		}				

		/// <summary>
		/// Used by the explicit conversion. It only refreshes the static fields and adds no
		/// columns, key or CustomizeTable call.
		/// </summary>
		protected GeneralCurrencyRateTableBase(global::System.Data.DataTable dt):base(dt)
		{
			InitDataColumns();			
		}
		
		public static explicit operator GeneralCurrencyRateTableBase (global::System.Data.DataTable dt)
		{
			return new GeneralCurrencyRateTableBase (dt);
		}
		
		public static explicit operator global::System.Data.DataTable (GeneralCurrencyRateTableBase dt)
		{
			// A null argument throws NullReferenceException, because dt is dereferenced.
			return dt.ADODataTable;
		}

		// data column declarations...
		
		public static global::MGS.Data.DataColumnBase CurrencyRateID;
		
		/// <summary>
		/// It has the same name and float type as the key column of GeneralCurrencyInfoTableBase,
		/// but it is a separate static field.
		/// </summary>
		public static global::MGS.Data.DataColumnBase CurrencyID;
		
		public static global::MGS.Data.DataColumnBase CurrencyRateCreationDate;
		
		public static global::MGS.Data.DataColumnBase CurrencyRateLastUpdate;
		
		public static global::MGS.Data.DataColumnBase CurrencyRatePrice;
		
		public static global::MGS.Data.DataColumnBase CueerncyRateDate;
		
		/// <summary>
		/// Each call overwrites all six static fields. CurrencyRateID is the only column with true
		/// as the last argument and becomes the primary key.
		/// </summary>
		private static void InitDataColumns()						
		{						

			CurrencyRateID = AddDataColumn(false, "CurrencyRateID", typeof(float), null, 9, true);
			// CurrencyID is the only column here given true as the first argument.
			CurrencyID = AddDataColumn(true, "CurrencyID", typeof(float), null, 9, false);
			CurrencyRateCreationDate = AddDataColumn(false, "CurrencyRateCreationDate", typeof(global::System.DateTime), null, 8, false);
			CurrencyRateLastUpdate = AddDataColumn(false, "CurrencyRateLastUpdate", typeof(global::System.DateTime), null, 8, false);
			CurrencyRatePrice = AddDataColumn(false, "CurrencyRatePrice", typeof(float), null, 8, false);
			CueerncyRateDate = AddDataColumn(false, "CueerncyRateDate", typeof(global::System.DateTime), null, 8, false);
		}
		
		private void AddDataColumnTable()												
		{
			Columns.Add(CurrencyRateID);
			Columns.Add(CurrencyID);
			Columns.Add(CurrencyRateCreationDate);
			Columns.Add(CurrencyRateLastUpdate);
			Columns.Add(CurrencyRatePrice);
			Columns.Add(CueerncyRateDate);
			
			// The key is the single float column CurrencyRateID.
			base.PrimaryKey = new global::MGS.Data.DataColumnBase[] {CurrencyRateID};
			
			// Runs last in the public constructor, after the key is set and before any derived
			// constructor body.
			CustomizeTable();
		}
		
		protected virtual void CustomizeTable()
		{}
							
		public GeneralCurrencyRateDataRowBase NewRow()				
		{
			// Wraps the base row so its cells are reached through the typed properties.
			return new GeneralCurrencyRateDataRowBase((DataRow)base.NewRow());
		}
		
		/// <summary>
		/// Static, so the table name can be read without building a table.
		/// </summary>
		public static string DataTableName
		{
			get
			{
				return global::MGS.Data.DescriptorManager.GetEntityDescriptor(typeof(GeneralCurrencyRateTableBase)).TableName;
			}
		}
				
		/// <summary>
		/// Getters unbox directly, so a DBNull cell or a boxed value of another type throws
		/// InvalidCastException.
		/// </summary>
		public class GeneralCurrencyRateDataRowBase : global::MGS.Data.DataRowBase
		{
           public GeneralCurrencyRateDataRowBase(DataRow ownerDataRow) : base (ownerDataRow)
	       {		
	       }		
			
			public float CurrencyRateID
			{
				get
				{ 
					return (float)this[GeneralCurrencyRateTableBase.CurrencyRateID.ColumnName];
				}
				set
				{
					this[GeneralCurrencyRateTableBase.CurrencyRateID.ColumnName] = value;
				}
			}
			
			
			public float CurrencyID
			{
				get
				{ 
					// The cell must hold a boxed float. A DBNull value throws here, even though
					// this column is created differently from the others.
					return (float)this[GeneralCurrencyRateTableBase.CurrencyID.ColumnName];
				}
				set
				{
					this[GeneralCurrencyRateTableBase.CurrencyID.ColumnName] = value;
				}
			}
			
			
			public DateTime CurrencyRateCreationDate
			{
				get
				{ 
					return (DateTime)this[GeneralCurrencyRateTableBase.CurrencyRateCreationDate.ColumnName];
				}
				set
				{
					this[GeneralCurrencyRateTableBase.CurrencyRateCreationDate.ColumnName] = value;
				}
			}
			
			
			public DateTime CurrencyRateLastUpdate
			{
				get
				{ 
					return (DateTime)this[GeneralCurrencyRateTableBase.CurrencyRateLastUpdate.ColumnName];
				}
				set
				{
					this[GeneralCurrencyRateTableBase.CurrencyRateLastUpdate.ColumnName] = value;
				}
			}
			
			
			public float CurrencyRatePrice
			{
				get
				{ 
					// A stored double or int throws on this unbox even when its value fits in a
					// float.
					return (float)this[GeneralCurrencyRateTableBase.CurrencyRatePrice.ColumnName];
				}
				set
				{
					this[GeneralCurrencyRateTableBase.CurrencyRatePrice.ColumnName] = value;
				}
			}
			
			
			public DateTime CueerncyRateDate
			{
				get
				{ 
					return (DateTime)this[GeneralCurrencyRateTableBase.CueerncyRateDate.ColumnName];
				}
				set
				{
					this[GeneralCurrencyRateTableBase.CueerncyRateDate.ColumnName] = value;
				}
			}
			
			
		}

	}
}
