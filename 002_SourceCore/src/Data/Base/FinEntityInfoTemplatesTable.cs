/*
 * Wraps the template table in a typed ADO.NET table with thirteen static column descriptors, a
 * primary key on FinEntityInfoTemplateID, and a nested row class with one typed property per
 * column. The static constructor fills the column fields. The public constructor fills them again
 * with InitDataColumns, then AddDataColumnTable adds them to the instance, sets the key and calls
 * CustomizeTable. All instances and row wrappers share the static fields, and each row property
 * finds its cell through a field's ColumnName. Explicit casts convert to and from a plain
 * System.Data.DataTable.
 */
using System.Data.SqlClient;
using MGS.Data;
namespace Dalvonor.Treasury.Data
{
	namespace Base
	{
		#region FinEntityInfoTemplatesTableBase

    /// <summary>
    /// Unlike the template-item table's descriptor, this one sets no ViewName, and the class
    /// exposes only DataTableName.
    /// </summary>
    [EntityDescriptor("FinEntityInfoTemplates", "FinEntityInfoTemplates", "Dalvonor.Treasury", SequenceName = "AutoIncrement")]
    public class FinEntityInfoTemplatesTableBase : DataTableBase
    {
        #region Static

        #region Data Columns

        /// <summary>
        /// The shared static key column. It is the only one registered with true as the last
        /// AddDataColumn argument and the sole member of PrimaryKey, and it is reassigned whenever
        /// InitDataColumns runs.
        /// </summary>
        public static DataColumnBase FinEntityInfoTemplateID;

        public static DataColumnBase FinEntityID;

        public static DataColumnBase FinEntityInfoTemplateFormulaDesc;

        /// <summary>
        /// First of ten group-field columns. Each is registered as typeof(long) and read through a
        /// long property of the same name, so a DBNull cell makes that property throw
        /// InvalidCastException.
        /// </summary>
        public static DataColumnBase FinEntityInfoTemplateGroupField1;

        public static DataColumnBase FinEntityInfoTemplateGroupField2;

        public static DataColumnBase FinEntityInfoTemplateGroupField3;

        public static DataColumnBase FinEntityInfoTemplateGroupField4;

        public static DataColumnBase FinEntityInfoTemplateGroupField5;

        public static DataColumnBase FinEntityInfoTemplateGroupField6;

        public static DataColumnBase FinEntityInfoTemplateGroupField7;

        public static DataColumnBase FinEntityInfoTemplateGroupField8;

        public static DataColumnBase FinEntityInfoTemplateGroupField9;

        public static DataColumnBase FinEntityInfoTemplateGroupField10;

        #endregion

        #endregion

        #region Constuctors and Destructors
        /// <summary>
        ///Initializes a new instance of the <see cref="FinEntityInfoTemplatesTableBase"/> class.
        ///Default constuctor
        ///</summary>
        public FinEntityInfoTemplatesTableBase()
            : base()
        {
            // Runs before AddDataColumnTable so the static fields hold the column objects this
            // instance is about to add.
            InitDataColumns();
            // Adds all thirteen columns, sets the key and calls CustomizeTable. The
            // DataTable-based constructor skips this step.
            AddDataColumnTable();
        }


        /// <summary>
        /// Runs once, before first use of the type, including a row wrapper's first read of a
        /// static column field. The fields are therefore set even when only casts or row wrappers
        /// are used.
        /// </summary>
        static FinEntityInfoTemplatesTableBase()
        {
            InitDataColumns();
        }

        /// <summary>
        ///Initializes a new instance of the <see cref="FinEntityInfoTemplatesTableBase"/> class.
        ///Overloaded constuctor which takes a System.Data.DataTable as a basis for the business data table object
        ///</summary>
        protected FinEntityInfoTemplatesTableBase(System.Data.DataTable dt)
            : base(dt)
        {
            // This constructor is called when we typecast a 
            // System.Data.DataTable to a FinEntityInfoTemplatesTable
            // I.e. FinEntityInfoTemplatesTable f = (FinEntityInfoTemplatesTable) myADODataTable;
            InitDataColumns();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Goes through the protected constructor, which refreshes the static fields but adds no
        /// columns, sets no key and does not call CustomizeTable. The wrapper depends on the
        /// columns dt already has and is always of this base type.
        /// </summary>
        public static explicit operator
    FinEntityInfoTemplatesTableBase(System.Data.DataTable dt)
        {
            return new FinEntityInfoTemplatesTableBase(dt);
        }

        public static explicit operator
            System.Data.DataTable(FinEntityInfoTemplatesTableBase
                                      dt)
        {
            // Returns the wrapped ADODataTable. A null argument throws NullReferenceException,
            // because dt is dereferenced without a check.
            return dt.ADODataTable;
        }

        /// <summary>
        ///Init static data columns
        ///</summary>
        private static void InitDataColumns()
        {
            // Each call reassigns all thirteen fields in the order AddDataColumnTable adds them.
            // FinEntityInfoTemplateID and FinEntityID pass false as the first flag, and all the
            // group and description columns pass true.
            FinEntityInfoTemplateID = AddDataColumn(false, "FinEntityInfoTemplateID", typeof(float), null, 9,
                                                    true);
            FinEntityID = AddDataColumn(false, "FinEntityID", typeof(float), null, 9, false);
            FinEntityInfoTemplateFormulaDesc = AddDataColumn(true, "FinEntityInfoTemplateFormulaDesc",
                                                             typeof(string), null, 512, false);
            // GroupField1 to GroupField10 share the same arguments apart from the name. A new
            // group field would follow the same pattern here, in AddDataColumnTable and in the row
            // class.
            FinEntityInfoTemplateGroupField1 = AddDataColumn(true, "FinEntityInfoTemplateGroupField1",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField2 = AddDataColumn(true, "FinEntityInfoTemplateGroupField2",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField3 = AddDataColumn(true, "FinEntityInfoTemplateGroupField3",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField4 = AddDataColumn(true, "FinEntityInfoTemplateGroupField4",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField5 = AddDataColumn(true, "FinEntityInfoTemplateGroupField5",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField6 = AddDataColumn(true, "FinEntityInfoTemplateGroupField6",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField7 = AddDataColumn(true, "FinEntityInfoTemplateGroupField7",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField8 = AddDataColumn(true, "FinEntityInfoTemplateGroupField8",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField9 = AddDataColumn(true, "FinEntityInfoTemplateGroupField9",
                                                             typeof(long), null, 8, false);
            FinEntityInfoTemplateGroupField10 = AddDataColumn(true, "FinEntityInfoTemplateGroupField10",
                                                              typeof(long), null, 8, false);
        }

        /// <summary>
        ///Adds the data columns to the DataTable that describes database schema
        ///</summary>
        private void AddDataColumnTable()
        {
            // Added in the same order the fields are initialised, so the table's column order
            // follows this list.
            Columns.Add(FinEntityInfoTemplateID);
            Columns.Add(FinEntityID);
            Columns.Add(FinEntityInfoTemplateFormulaDesc);
            Columns.Add(FinEntityInfoTemplateGroupField1);
            Columns.Add(FinEntityInfoTemplateGroupField2);
            Columns.Add(FinEntityInfoTemplateGroupField3);
            Columns.Add(FinEntityInfoTemplateGroupField4);
            Columns.Add(FinEntityInfoTemplateGroupField5);
            Columns.Add(FinEntityInfoTemplateGroupField6);
            Columns.Add(FinEntityInfoTemplateGroupField7);
            Columns.Add(FinEntityInfoTemplateGroupField8);
            Columns.Add(FinEntityInfoTemplateGroupField9);
            Columns.Add(FinEntityInfoTemplateGroupField10);
            // Set after the columns are in place, with FinEntityInfoTemplateID as the only key
            // column. Placing it before the Add calls would name a column the table does not hold
            // yet.
            PrimaryKey = new DataColumnBase[] {FinEntityInfoTemplateID};
            // Called last so an override sees all columns and the key. It runs during base
            // construction, so an override executes before any derived constructor body.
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
        public FinEntityInfoTemplatesDataRowBase NewRow()
        {
            // Wraps the base table's new row, cast to System.Data.DataRow, in the typed row class.
            // A call made through a DataTableBase reference reaches the base NewRow and gets no
            // wrapper.
            return new FinEntityInfoTemplatesDataRowBase((System.Data.DataRow) base.NewRow());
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
                // Resolved through DescriptorManager by this base type on each read, so derived
                // classes report the same table name.
                return
                    DescriptorManager.GetEntityDescriptor(
                        typeof (FinEntityInfoTemplatesTableBase)).
                        TableName;
            }
        }

        #endregion

        #region FinEntityInfoTemplatesDataTableRowBase

        /// <summary>
        /// Provides strong typed access to a record within the FinEntityInfoTemplates business entity.
        /// </summary>
        public class FinEntityInfoTemplatesDataRowBase : DataRowBase
        {
            /// <summary>
            /// Wraps a row supplied by the caller. Properties look cells up by column name, so the
            /// row's table must hold every column a property reads.
            /// </summary>
            public
                FinEntityInfoTemplatesDataRowBase(System.Data.
                                                  DataRow
                                                  ownerDataRow)
                : base(ownerDataRow)
            {
            }

            public float FinEntityInfoTemplateID
            {
                get
                {
                    // Unboxes the cell to float to match typeof(float) in InitDataColumns. A
                    // DBNull value or a number stored as another type throws InvalidCastException.
                    return
                        (
                            float) (this[
                                        FinEntityInfoTemplatesTableBase.
                                            FinEntityInfoTemplateID.
                                            ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateID.ColumnName] = value;
                }
            }

            public float FinEntityID
            {
                get
                {
                    return
                        (float) (this[
                                     FinEntityInfoTemplatesTableBase.
                                         FinEntityID.ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityID.ColumnName] = value;
                }
            }

            public string FinEntityInfoTemplateFormulaDesc
            {
                get
                {
                    // A string cast of the cell. A null reference passes through, but a DBNull
                    // value throws InvalidCastException instead of returning null.
                    return
                        (string) (this[
                                      FinEntityInfoTemplatesTableBase.
                                          FinEntityInfoTemplateFormulaDesc.
                                          ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateFormulaDesc.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField1
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField1.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField1.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField2
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField2.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField2.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField3
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField3.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField3.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField4
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField4.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField4.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField5
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField5.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField5.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField6
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField6.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField6.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField7
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField7.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField7.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField8
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField8.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField8.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField9
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField9.
                                        ColumnName]);
                }
                set
                {
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField9.ColumnName] =
                        value;
                }
            }

            public long FinEntityInfoTemplateGroupField10
            {
                get
                {
                    return
                        (long) (this[
                                    FinEntityInfoTemplatesTableBase.
                                        FinEntityInfoTemplateGroupField10.
                                        ColumnName]);
                }
                set
                {
                    // Boxes the long into the named cell. As with every property here, ColumnName
                    // is read from the static field at each call, so the latest InitDataColumns
                    // values apply.
                    this[
                        FinEntityInfoTemplatesTableBase.
                            FinEntityInfoTemplateGroupField10.ColumnName] =
                        value;
                }
            }
        }

        #endregion

    }

		#endregion
	}
}
