/*
 * Wraps the template-item table in a typed ADO.NET table with twenty-two static column
 * descriptors, a primary key on FinEntityInfoTemplateItemID, and a nested row class with one typed
 * property per column. The static constructor fills the column fields once. Each public
 * construction fills them again through InitDataColumns, then AddDataColumnTable adds them to the
 * instance, sets the key and calls CustomizeTable. The column fields are static, so all table
 * instances and all row wrappers share them, and each row property finds its cell through a
 * field's ColumnName. Explicit casts convert between this wrapper and a plain
 * System.Data.DataTable.
 */
using System.Data.SqlClient;
using MGS.Data;
namespace Dalvonor.Treasury.Data
{
	namespace Base
	{
		#region FinEntityInfoTemplateItemsTableBase

    [EntityDescriptor("FinEntityInfoTemplateItems", "FinEntityInfoTemplateItems", "Dalvonor.Treasury", ViewName = "v_FinEntityInfoTemplateItems", SequenceName = "AutoIncrement")]
    public partial class FinEntityInfoTemplateItemsTableBase : DataTableBase
    {
        #region Static

        #region Data Columns

        /// <summary>
        /// Shared by every instance and reassigned by each InitDataColumns call. It is the only
        /// column given true as the last AddDataColumn argument and the one AddDataColumnTable
        /// makes the primary key. The row wrapper's FinEntityInfoTemplateItemID property reads and
        /// writes through its ColumnName.
        /// </summary>
        public static DataColumnBase FinEntityInfoTemplateItemID;

        public static DataColumnBase FinEntityInfoTemplateID;

        public static DataColumnBase FinEntityItemID;

        public static DataColumnBase FinEntityInfoTemplateItemAccCodeField;

        public static DataColumnBase FinEntityInfoTemplateItemAccCode;

        public static DataColumnBase FinEntityInfoTemplateItemCenterField;

        public static DataColumnBase FinEntityInfoTemplateItemCenterCode;

        public static DataColumnBase FinEntityInfoTemplateItemPriceFormula;

        public static DataColumnBase FinEntityInfoTemplateItemDescFormula;

        /// <summary>
        /// The only int column. InitDataColumns registers it with typeof(int), and the row property
        /// unboxes the cell as int, so the stored value must be a boxed int, not a long or a short.
        /// </summary>
        public static DataColumnBase FinEntityInfoTemplateItemMode;

        public static DataColumnBase FinEntityID;

        public static DataColumnBase FinEntityItemName;

        public static DataColumnBase FinEntityItemDesc;

        public static DataColumnBase FinEntityItemFkIDField;

        public static DataColumnBase FinEntityItemSelectBaseTableDetails;

        public static DataColumnBase AccFinEntityFieldName;

        public static DataColumnBase AccFinEntityFieldDesc;

        public static DataColumnBase CenterFinEntityFieldName;

        public static DataColumnBase CenterFinEntityFieldDesc;

        public static DataColumnBase FinEntityInfoTemplateItemDescFormulaDesc;

        public static DataColumnBase FinEntityInfoTemplateItemPriceFormulaDesc;

        public static DataColumnBase FinEntityInfoTemplateItemModeDesc;

        #endregion

        #endregion

        #region Constuctors and Destructors
        /// <summary>
        ///Initializes a new instance of the <see cref="FinEntityInfoTemplateItemsTableBase"/> class.
        ///Default constuctor
        ///</summary>
        public FinEntityInfoTemplateItemsTableBase()
            : base()
        {
            // Must run before AddDataColumnTable. It reassigns the static column fields, and
            // AddDataColumnTable adds whatever objects those fields hold at that moment to this
            // instance's Columns.
            InitDataColumns();
            // Adds the columns, sets the primary key and then calls CustomizeTable, so the table
            // has its full shape only after this returns. The DataTable-based constructor skips
            // this step.
            AddDataColumnTable();
        }


        /// <summary>
        /// Runs once, before the first instance is built or any static member is touched. That
        /// includes a row wrapper reading FinEntityInfoTemplateItemsTableBase.X.ColumnName, so the
        /// column fields are set when a row property runs even if no table instance was ever
        /// constructed.
        /// </summary>
        static FinEntityInfoTemplateItemsTableBase()
        {
            InitDataColumns();
        }

        /// <summary>
        ///Initializes a new instance of the <see cref="FinEntityInfoTemplateItemsTableBase"/> class.
        ///Overloaded constuctor which takes a System.Data.DataTable as a basis for the business data table object
        ///</summary>
        protected FinEntityInfoTemplateItemsTableBase(System.Data.DataTable dt)
            : base(dt)
        {
            // This constructor is called when we typecast a 
            // System.Data.DataTable to a FinEntityInfoTemplateItemsTable
            // I.e. FinEntityInfoTemplateItemsTable f = (FinEntityInfoTemplateItemsTable) myADODataTable;
            InitDataColumns();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Wraps an existing ADO.NET table through the protected constructor. That constructor
        /// refreshes the static column fields but adds no columns, sets no primary key and does not
        /// call CustomizeTable, so the wrapper relies on the columns dt already has. The result is
        /// always this base type, never a derived class.
        /// </summary>
        public static explicit operator
    FinEntityInfoTemplateItemsTableBase(System.Data.DataTable dt)
        {
            return new FinEntityInfoTemplateItemsTableBase(dt);
        }

        /// <summary>
        /// Returns the ADODataTable held by the wrapper. A null argument throws
        /// NullReferenceException, because dt is dereferenced without a check.
        /// </summary>
        public static explicit operator
            System.Data.DataTable(FinEntityInfoTemplateItemsTableBase
                                      dt)
        {
            return dt.ADODataTable;
        }

        /// <summary>
        ///Init static data columns
        ///</summary>
        private static void InitDataColumns()
        {
            // Every call assigns all twenty-two static fields, in the same order
            // AddDataColumnTable adds them. This first column alone passes true as the last
            // argument, and it is also the sole primary-key column. The first flag is false here
            // and for FinEntityInfoTemplateID, PriceFormula, DescFormula and Mode, and true for
            // every other column.
            FinEntityInfoTemplateItemID = AddDataColumn(false, "FinEntityInfoTemplateItemID", typeof(float),
                                                        null, 9,
                                                        true);
            FinEntityInfoTemplateID = AddDataColumn(false, "FinEntityInfoTemplateID", typeof(float), null, 9,
                                                    false);
            // The typeof given to each column fixes the cast used by its row property. Float here
            // matches the float FinEntityItemID property, typeof(long) at AccCodeField and
            // CenterField matches their long properties, and string columns match string
            // properties. A type changed here must also be changed in the matching property.
            FinEntityItemID = AddDataColumn(true, "FinEntityItemID", typeof(float), null, 9, false);
            FinEntityInfoTemplateItemAccCodeField = AddDataColumn(true, "FinEntityInfoTemplateItemAccCodeField",
                                                                  typeof(long), null, 8, false);
            FinEntityInfoTemplateItemAccCode = AddDataColumn(true, "FinEntityInfoTemplateItemAccCode",
                                                             typeof(string), null, 50, false);
            FinEntityInfoTemplateItemCenterField = AddDataColumn(true, "FinEntityInfoTemplateItemCenterField",
                                                                 typeof(long), null, 8, false);
            FinEntityInfoTemplateItemCenterCode = AddDataColumn(true, "FinEntityInfoTemplateItemCenterCode",
                                                                typeof(string), null, 50, false);
            FinEntityInfoTemplateItemPriceFormula = AddDataColumn(false, "FinEntityInfoTemplateItemPriceFormula",
                                                                  typeof(string), null, 200, false);
            FinEntityInfoTemplateItemDescFormula = AddDataColumn(false, "FinEntityInfoTemplateItemDescFormula",
                                                                 typeof(string), null, 200, false);
            FinEntityInfoTemplateItemMode = AddDataColumn(false, "FinEntityInfoTemplateItemMode", typeof(int),
                                                          null, 2, false);
            FinEntityID = AddDataColumn(true, "FinEntityID", typeof(float), null, 0, false);
            FinEntityItemName = AddDataColumn(true, "FinEntityItemName", typeof(string), null, 50, false);
            FinEntityItemDesc = AddDataColumn(true, "FinEntityItemDesc", typeof(string), null, 50, false);
            FinEntityItemFkIDField = AddDataColumn(true, "FinEntityItemFkIDField", typeof(string), null, 50,
                                                   false);
            FinEntityItemSelectBaseTableDetails = AddDataColumn(true, "FinEntityItemSelectBaseTableDetails",
                                                                typeof(string), null, 2000, false);
            AccFinEntityFieldName = AddDataColumn(true, "AccFinEntityFieldName", typeof(string), null, 200,
                                                  false);
            AccFinEntityFieldDesc = AddDataColumn(true, "AccFinEntityFieldDesc", typeof(string), null, 50,
                                                  false);
            CenterFinEntityFieldName = AddDataColumn(true, "CenterFinEntityFieldName", typeof(string), null,
                                                     200, false);
            CenterFinEntityFieldDesc = AddDataColumn(true, "CenterFinEntityFieldDesc", typeof(string), null, 50,
                                                     false);
            FinEntityInfoTemplateItemDescFormulaDesc = AddDataColumn(true, "FinEntityInfoTemplateItemDescFormulaDesc",
                                                                     typeof(string), null, 512, false);
            FinEntityInfoTemplateItemPriceFormulaDesc = AddDataColumn(true, "FinEntityInfoTemplateItemPriceFormulaDesc",
                                                                      typeof(string), null, 512, false);
            FinEntityInfoTemplateItemModeDesc = AddDataColumn(true, "FinEntityInfoTemplateItemModeDesc",
                                                              typeof(string), null, 8, false);
        }

        /// <summary>
        ///Adds the data columns to the DataTable that describes database schema
        ///</summary>
        private void AddDataColumnTable()
        {
            // Columns are added in the same order InitDataColumns creates them, so the column
            // order of the underlying table follows this list.
            Columns.Add(FinEntityInfoTemplateItemID);
            Columns.Add(FinEntityInfoTemplateID);
            Columns.Add(FinEntityItemID);
            Columns.Add(FinEntityInfoTemplateItemAccCodeField);
            Columns.Add(FinEntityInfoTemplateItemAccCode);
            Columns.Add(FinEntityInfoTemplateItemCenterField);
            Columns.Add(FinEntityInfoTemplateItemCenterCode);
            Columns.Add(FinEntityInfoTemplateItemPriceFormula);
            Columns.Add(FinEntityInfoTemplateItemDescFormula);
            Columns.Add(FinEntityInfoTemplateItemMode);
            Columns.Add(FinEntityID);
            Columns.Add(FinEntityItemName);
            Columns.Add(FinEntityItemDesc);
            Columns.Add(FinEntityItemFkIDField);
            Columns.Add(FinEntityItemSelectBaseTableDetails);
            Columns.Add(AccFinEntityFieldName);
            Columns.Add(AccFinEntityFieldDesc);
            Columns.Add(CenterFinEntityFieldName);
            Columns.Add(CenterFinEntityFieldDesc);
            Columns.Add(FinEntityInfoTemplateItemDescFormulaDesc);
            Columns.Add(FinEntityInfoTemplateItemPriceFormulaDesc);
            Columns.Add(FinEntityInfoTemplateItemModeDesc);
            // Set only after every column is in Columns, with FinEntityInfoTemplateItemID as its
            // only member. Moving it before the Add calls would name a column that the table does
            // not hold yet.
            PrimaryKey = new DataColumnBase[] {FinEntityInfoTemplateItemID};
            // Called last so an override sees every column and the primary key. It runs from the
            // base constructor, so an override executes before the derived class's constructor
            // body and must not depend on state set there.
            CustomizeTable();
        }

        ///<summary>
        /// Hook for customising the data table. Override from derived object and customise: 
        /// Eg Add other constraints, custom joins, totals, etc.
        ///</summary>
        ///<remarks> Called from AddDataColumnTable</remarks>
        protected virtual void CustomizeTable()
        {
            // Add any customisation or constraints here
        }

        /// <summary>
        /// Create a new business table data row.
        /// </summary>
        public FinEntityInfoTemplateItemsDataRowBase NewRow()
        {
            // Asks the base table for a new row, casts it to System.Data.DataRow and wraps it in
            // the typed row class. The cast throws InvalidCastException if the base returns
            // anything else. A call made through a DataTableBase reference reaches the base NewRow
            // instead and gets no typed wrapper.
            return new FinEntityInfoTemplateItemsDataRowBase((System.Data.DataRow) base.NewRow());
        }

        #endregion

        #region Properties 

        /// <summary>
        /// The name of the database table.
        /// </summary>
        public static string DataTableName
        {
            get
            {
                // Looked up through DescriptorManager on each access, using typeof of this base
                // class rather than the runtime type, so every derived class reports the same
                // table name.
                return
                    DescriptorManager.GetEntityDescriptor(
                        typeof (FinEntityInfoTemplateItemsTableBase)).
                        TableName;
            }
        }

        /// <summary>
        /// Gets the name used to select rows.
        /// </summary>
        /// <value>The name of the view.</value>
        public static string ViewName
        {
            get
            {
                // Uses the same descriptor lookup as DataTableName, so both names always come from
                // the one descriptor registered for this type.
                return
                    DescriptorManager.GetEntityDescriptor(
                        typeof (FinEntityInfoTemplateItemsTableBase)).
                        ViewName;
            }
        }

        #endregion

        #region FinEntityInfoTemplateItemsDataTableRowBase

        /// <summary>
        /// Provides strong typed access to a record within the FinEntityInfoTemplateItems business entity.
        /// </summary>
        public class FinEntityInfoTemplateItemsDataRowBase : DataRowBase
        {
            /// <summary>
            /// Passes a caller-supplied DataRow to DataRowBase, and NewRow builds wrappers this
            /// way. Properties find cells by column name, so the wrapped row's table must contain
            /// every column a property reads.
            /// </summary>
            public
                FinEntityInfoTemplateItemsDataRowBase(System.Data.
                                                      DataRow
                                                      ownerDataRow)
                : base(ownerDataRow)
            {
            }

            public float FinEntityInfoTemplateItemID
            {
                get
                {
                    // Finds the cell by the static column's ColumnName and unboxes it to float. A
                    // DBNull cell, or a number stored as another type such as double or int, makes
                    // the cast throw InvalidCastException instead of returning a default.
                    return
                        (
                            float) (this[
                                        FinEntityInfoTemplateItemsTableBase
                                            .
                                            FinEntityInfoTemplateItemID.
                                            ColumnName]);
                }
                set
                {
                    // Writes the boxed float into the same named cell. ColumnName is read from the
                    // static field at each call, so the values from the latest InitDataColumns run
                    // are the ones used.
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemID.ColumnName] =
                        value;
                }
            }

            public float FinEntityInfoTemplateID
            {
                get
                {
                    return
                        (float) (this[
                                     FinEntityInfoTemplateItemsTableBase.
                                         FinEntityInfoTemplateID.
                                         ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateID.ColumnName] = value;
                }
            }

            public float FinEntityItemID
            {
                get
                {
                    return
                        (float) (this[
                                     FinEntityInfoTemplateItemsTableBase.
                                         FinEntityItemID.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityItemID.ColumnName] = value;
                }
            }

            public long FinEntityInfoTemplateItemAccCodeField
            {
                get
                {
                    // Unboxed as long to match the typeof(long) registration. If the column type
                    // changes in InitDataColumns, this cast and the property type must change with
                    // it.
                    return
                        (long) (this[
                                    FinEntityInfoTemplateItemsTableBase
                                        .
                                        FinEntityInfoTemplateItemAccCodeField
                                        .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemAccCodeField.
                            ColumnName] = value;
                }
            }

            public string FinEntityInfoTemplateItemAccCode
            {
                get
                {
                    // A string cast of the cell. A null reference passes through, but a DBNull
                    // value throws InvalidCastException instead of returning null; the same holds
                    // for every string property in this row class.
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase
                                          .
                                          FinEntityInfoTemplateItemAccCode
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemAccCode.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateItemCenterField
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplateItemsTableBase
                                        .
                                        FinEntityInfoTemplateItemCenterField
                                        .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemCenterField.
                            ColumnName] = value;
                }
            }

            public string FinEntityInfoTemplateItemCenterCode
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase
                                          .
                                          FinEntityInfoTemplateItemCenterCode
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemCenterCode.ColumnName
                        ] = value;
                }
            }

            public string FinEntityInfoTemplateItemPriceFormula
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase
                                          .
                                          FinEntityInfoTemplateItemPriceFormula
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemPriceFormula.ColumnName
                        ] = value;
                }
            }

            public string FinEntityInfoTemplateItemDescFormula
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase
                                          .
                                          FinEntityInfoTemplateItemDescFormula
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemDescFormula.ColumnName
                        ] = value;
                }
            }

            public int FinEntityInfoTemplateItemMode
            {
                get
                {
                    // Unboxed as int, the type registered for this column. A value stored as long
                    // or short would not unbox to int and would throw.
                    return
                        (int) (this[
                                   FinEntityInfoTemplateItemsTableBase.
                                       FinEntityInfoTemplateItemMode.
                                       ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemMode.ColumnName] =
                        value;
                }
            }

            public float FinEntityID
            {
                get
                {
                    return
                        (float) (this[
                                     FinEntityInfoTemplateItemsTableBase.
                                         FinEntityID.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityID.ColumnName] = value;
                }
            }

            public string FinEntityItemName
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityItemName.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityItemName.ColumnName] = value;
                }
            }

            public string FinEntityItemDesc
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityItemDesc.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityItemDesc.ColumnName] = value;
                }
            }

            public string FinEntityItemFkIDField
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityItemFkIDField.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityItemFkIDField.ColumnName] = value;
                }
            }

            public string FinEntityItemSelectBaseTableDetails
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityItemSelectBaseTableDetails
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityItemSelectBaseTableDetails.ColumnName]
                        = value;
                }
            }

            public string AccFinEntityFieldName
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          AccFinEntityFieldName.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            AccFinEntityFieldName.ColumnName] = value;
                }
            }

            public string AccFinEntityFieldDesc
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          AccFinEntityFieldDesc.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            AccFinEntityFieldDesc.ColumnName] = value;
                }
            }

            public string CenterFinEntityFieldName
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          CenterFinEntityFieldName.ColumnName
                                      ]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            CenterFinEntityFieldName.ColumnName] = value;
                }
            }

            public string CenterFinEntityFieldDesc
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          CenterFinEntityFieldDesc.ColumnName
                                      ]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            CenterFinEntityFieldDesc.ColumnName] = value;
                }
            }

            public string FinEntityInfoTemplateItemDescFormulaDesc
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityInfoTemplateItemDescFormulaDesc
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemDescFormulaDesc.
                            ColumnName] = value;
                }
            }

            public string FinEntityInfoTemplateItemPriceFormulaDesc
            {
                get
                {
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityInfoTemplateItemPriceFormulaDesc
                                          .ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemPriceFormulaDesc.
                            ColumnName] = value;
                }
            }

            public string FinEntityInfoTemplateItemModeDesc
            {
                get
                {
                    // The last accessor matches the last column added in AddDataColumnTable.
                    // Adding a column takes a static field, an InitDataColumns line, a Columns.Add
                    // call and a property like this one, all using the same column name.
                    return
                        (string) (this[
                                      FinEntityInfoTemplateItemsTableBase.
                                          FinEntityInfoTemplateItemModeDesc.
                                          ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplateItemsTableBase.
                            FinEntityInfoTemplateItemModeDesc.ColumnName] =
                        value;
                }
            }
        }

        #endregion

    }

		#endregion
	}
}
