/*
 * Loads an exported XML data set, shows its tables in two grids, and imports them one record at a
 * time into a PostgreSQL database through a single Npgsql transaction. Per-table metadata from
 * Transfer_SysTables supplies exist, insert, update and message query templates whose @name@
 * placeholders are filled from each record. Transfer_RelationInfo marks foreign-key columns, whose
 * source ids are swapped for destination ids held in _DsMatch or read back from Transfer_Logs. The
 * control must be set up in order: Load reads the metadata, btnPath reads the file, btnSave opens
 * the work panel, and btnStart arms timer1. Each tick then calls PrepareToImport, which advances
 * the table and record indexes and calls Transfer; Transfer re-arms the timer or pauses for a
 * Yes/No answer. Host code can hook the public events to set up grids, change parameter values,
 * rewrite or cancel queries, or run extra SQL after each write.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using Dalvonor.QUARERIO.SharedGeneralLedger.ImportExport;
using MGS.Infra.UI.Messages;
using Janus.Windows.GridEX;
using Microsoft.Reporting.WinForms;
using System.Resources;
using System.Collections.Generic;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Controls.Ultra.Grid;
using System.IO;
using System.Xml;
using System.Data.Common;
using SqlConnection = Npgsql.NpgsqlConnection;
using SqlCommand = Npgsql.NpgsqlCommand;
using SqlTransaction = Npgsql.NpgsqlTransaction;
using SHSaramadLock.Schema;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    public partial class GeneralImportData : UserControl
    {
        #region Variables ...

        #region "Enums Variables"

        #endregion

        #region "General Variables"

        /// <summary>
        /// Column names of the in-memory tables built by SetMatchData and SetSkippedMasterData, one
        /// table per imported table name.
        /// </summary>
        private const string _CnstMatchOldFieldName = "MatchOldFieldName";
        private const string _CnstMatchNewFieldName = "MatchNewFieldName";
        private const string _CnstSkipFieldName = "SkipFieldName";
        private const string _Cnst_MessageInvalidMatchData = "رکورد وابسته یافت نشد";
        private const string _Cnst_MessageInvalidFormat = "فرمت فایل مورد نظر معتبر نیست";
        /// <summary>
        /// The % is replaced by the destination branch description read from the file in
        /// ReadExportingMetaData.
        /// </summary>
        private const string _Cnst_MessageInvalidBranch = "فایل مورد نظر برای % می باشد";
        /// <summary>
        /// Position of the import in _DsMain: the table index and the row index within that table.
        /// -1 means no record has been taken yet. SetConnectionObjects resets both to -1 when it
        /// disposes.
        /// </summary>
        private int _ImportingTableIndex = -1;
        private int _ImportingRecordIndex = -1;
        /// <summary>
        /// Connection, command and transaction shared by every statement of one import run, so that
        /// a commit or rollback covers the whole run. They are created lazily by PrepareToImport on
        /// the first record.
        /// </summary>
        private SqlConnection _ImportConnection = null;
        private SqlCommand _ImportCommand = null;
        private SqlTransaction _ImportTransaction = null;
        /// <summary>
        /// Per-table answers from the Yes-to-all / No-to-all buttons, keyed by table name with a
        /// bool value. Transfer reads them only for tables in Confirm write mode.
        /// </summary>
        private Hashtable _HashConfirmation = null;
        /// <summary>
        /// When this is non-empty, Transfer uses it as the destination id instead of running the
        /// exist query. A fresh call with confirm null clears it.
        /// </summary>
        private string _ConfirmID = String.Empty;
        /// <summary>
        /// Metadata rows read by FetchSysTables, ordered by the sequence column. Most lookups below
        /// take the first row whose table name matches.
        /// </summary>
        private DataTable _DtSysTables = null;
        private DataTable _DtRelationTables = null;
        /// <summary>
        /// Data set read from the chosen XML file. It holds one DataTable per exported table plus
        /// the key/value table DataSetInfoTable.
        /// </summary>
        private DataSet _DsMain = null;
        /// <summary>
        /// Per table name, pairs of source id to destination id. Foreign keys of later records are
        /// translated through these pairs.
        /// </summary>
        private DataSet _DsMatch = null;
        /// <summary>
        /// Per table name, destination ids of master rows whose overwrite was declined. Their
        /// detail rows are then left untouched.
        /// </summary>
        private DataSet _DsSkipMasters = null;

        #endregion

        #region "Settings Variables"

        /// <summary>
        /// Settings the host sets before the control loads. Load queries the database with
        /// ConnString and checks BranchID, so both must be valid by then.
        /// </summary>
        private string _ConnString = String.Empty;
        private string _SysName = String.Empty;
        private Int64 _BranchID = 0;
        /// <summary>
        /// Source branch id read from the file's DataSetInfoTable.
        /// </summary>
        private Int64 SourceBranchID = 0;
        private string _UserDesc = String.Empty;

        #endregion

        #endregion

        #region Constructor ...

        public GeneralImportData()
        {
            InitializeComponent();
        }

        #endregion

        #region Properties

        public string ConnString
        {
            get { return _ConnString; }
            set { _ConnString = value; }
        }

        public string SysName
        {
            get { return _SysName; }
            set { _SysName = value; }
        }

        /// <summary>
        /// Id of the branch running the import. It must exist in Transfer_Branchs and must equal
        /// the destination branch stored in the file. It is also written into Transfer_Logs rows.
        /// </summary>
        public Int64 BranchID
        {
            get { return _BranchID; }
            set { _BranchID = value; }
        }

        /// <summary>
        /// Written into each Transfer_Logs row, with single quotes doubled.
        /// </summary>
        public string UserDesc
        {
            get { return _UserDesc; }
            set { _UserDesc = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Loads every row of Transfer_SysTables, sorted by its sequence column, into _DtSysTables.
        /// Nearly every other method reads its settings from this table.
        /// </summary>
        private void FetchSysTables()
        {
            string query = string.Format("SELECT * FROM {0} ORDER BY {1}"
                , ImportExportCommon.TableNames.Transfer_SysTables.ToString()
                , ImportExportCommon.SysTablesColumns.Transfer_SysTableSequence.ToString());

            _DtSysTables = ImportExportCommon.FetchDataFromDB(ConnString, query, ImportExportCommon.TableNames.Transfer_SysTables.ToString());
        }

        /// <summary>
        /// Finds the metadata row for the current SysName and the given table. It returns the flag
        /// stored at column position 19 of the first match, or false when there is no row. Both
        /// GetMatchData and SetMatchData check it before using Transfer_Logs.
        /// </summary>
        private bool MustAddLog(DataTable dtSysTables, string tableName)
        {
            DataRow[] drSysTables = dtSysTables.Select(string.Format("{0}='{1}' AND {2}='{3}'"
                                       , ImportExportCommon.SysTablesColumns.Transfer_SysTableSystem.ToString(), SysName
                                       , ImportExportCommon.SysTablesColumns.Transfer_SysTableName, tableName));

            if (drSysTables != null && drSysTables.Length > 0)
            {
                return GeneralModules.ConvertObjectToBool(drSysTables[0][19]);
            }

            return false;
        }

        /// <summary>
        /// Loads every relation row into _DtRelationTables. GetRelatedTable later uses it to tell
        /// which record columns hold ids of other tables.
        /// </summary>
        private void FetchRelationTables()
        {
            string query = string.Format("SELECT * FROM {0}"
                , ImportExportCommon.TableNames.Transfer_RelationInfo.ToString());

            _DtRelationTables = ImportExportCommon.FetchDataFromDB(ConnString, query, ImportExportCommon.TableNames.Transfer_RelationInfo.ToString());
        }

        /// <summary>
        /// Builds the detail rows for one header row of the selected table. It returns an empty
        /// table when the row is not a data record, when the table has no metadata row, or when the
        /// detail grid is hidden.
        /// </summary>
        private DataTable FetchDetailsData(string headerTableName, GridEXRow row)
        {
            if (row != null && row.RowType == RowType.Record)
            {
                DataRow[] sysTableRows = _DtSysTables.Select(string.Format("{0}='{1}'"
                                            , ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString()
                                            , headerTableName));

                if (sysTableRows != null && sysTableRows.Length > 0 && grdDetails.Visible)
                {
                    string fk = GeneralModules.ConvertObjectToString(sysTableRows[0][13]);	                //Transfer_TableDetailFK
                    string pkCellName = GeneralModules.ConvertObjectToString(sysTableRows[0][10]);          //Transfer_TablePK
                    string criteria = string.Format("WHERE {0}={1}", fk, row.Cells[pkCellName].Value.ToString());
                    string sort = GeneralModules.ConvertObjectToString(sysTableRows[0][14]);                //Transfer_DetailTableSortExpression
                    string detailsTableName = GeneralModules.ConvertObjectToString(sysTableRows[0][11]);    //Transfer_TableDetailTableName

                    // Matches detail rows whose FK column equals the header's PK value, compared
                    // as text, from the file's own detail table.
                    DataRow[] masterRows = _DsMain.Tables[detailsTableName].Select(string.Format("{0}='{1}'"
                                            , fk, row.Cells[pkCellName].Value.ToString()));

                    // Copies the matches into a clone so the grid never binds to the shared
                    // _DsMain table.
                    DataTable ret = _DsMain.Tables[detailsTableName].Clone();

                    foreach (DataRow item in masterRows)
                        ret.Rows.Add(item.ItemArray);

                    // The stored sort may start with ORDER BY, which DataView does not accept. For
                    // example "ORDER BY LineNo" becomes " LineNo".
                    if (!string.IsNullOrEmpty(sort))
                        ret.DefaultView.Sort = sort.Replace("ORDER BY", "");

                    return ret.DefaultView.ToTable();
                }
            }

            return new DataTable();
        }

        /// <summary>
        /// Resizes grdRows to fill grpMain above the buttons. With the designer sizes (group 388,
        /// detail grid 184, button 23), hidden gives 388-23-30 = 335, and shown gives 388-184-23-30
        /// = 151, which is grdRows' designer height.
        /// </summary>
        private void SetDetailsGridVisibility(bool visibility)
        {
            grdDetails.Visible = visibility;

            if (!visibility)
                grdRows.Height = grpMain.Height - btnSave.Height - 30;
            else
                grdRows.Height = grpMain.Height - grdDetails.Height - btnSave.Height - 30;
        }

        /// <summary>
        /// Translates a source id of tableName into its destination id. It first looks in _DsMatch,
        /// then, if searchDB is set and the table is logged, in Transfer_Logs for this branch and
        /// system. It returns an empty string when nothing is found, unless throwException is set.
        /// </summary>
        private string GetMatchData(string tableName, string oldValue, bool searchDB, bool throwException)
        {
            string newValue = String.Empty;

            if (_DsMatch != null)
            {
                if (_DsMatch.Tables.Contains(tableName))
                {
                    try
                    {
                        // A filter that DataTable.Select cannot parse lands in the catch below and
                        // counts as not found.
                        DataRow[] rows = _DsMatch.Tables[tableName].Select(string.Format("{0}='{1}'", _CnstMatchOldFieldName, oldValue));

                        if (rows != null && rows.Length > 0)
                        {
                            newValue = GeneralModules.ConvertObjectToString(rows[0][_CnstMatchNewFieldName]);
                        }
                    }
                    catch
                    {
                        newValue = String.Empty;
                    }
                }
            }

            if (String.IsNullOrEmpty(newValue) && searchDB)
            {
                // The log query is sorted by log date descending so the most recent entry for this
                // id comes first. It runs through ConnString, not through the open import
                // transaction.
                if (MustAddLog(_DtSysTables, tableName))
                {
                    string query = string.Format("SELECT {0} FROM {1} WHERE {2}={3} AND {4}='{5}' AND {6}='{7}' AND {8}='{9}' Order By {10} Desc"
                                            , ImportExportCommon.Transfer_LogsColumns.Transfer_LogPkMatchID.ToString()
                                            , ImportExportCommon.TableNames.Transfer_Logs.ToString()
                                            , ImportExportCommon.Transfer_LogsColumns.Transfer_BranchID.ToString(), BranchID
                                            , ImportExportCommon.Transfer_LogsColumns.Transfer_SysTableSystem.ToString(), SysName.Replace("'", "''")
                                            , ImportExportCommon.Transfer_LogsColumns.Transfer_SysTableName.ToString(), tableName.Replace("'", "''")
                                            , ImportExportCommon.Transfer_LogsColumns.Transfer_LogPkID.ToString(), (oldValue ?? String.Empty).Replace("'", "''")
                                            , ImportExportCommon.Transfer_LogsColumns.Transfer_LogDateTime);

                    newValue = GeneralModules.ConvertObjectToString(ImportExportCommon.ExecuteQueryScalar(ConnString, query));
                }
            }

            if (String.IsNullOrEmpty(newValue) && throwException)
            {
                // The message carries the table and the source id so the missing dependency can be
                // traced.
                throw new Exception(string.Format("{0} \n <Table Name = '{1}', RecordID = '{2}'> ", _Cnst_MessageInvalidMatchData, tableName, oldValue));
            }

            return newValue;
        }

        /// <summary>
        /// The form used for foreign keys: it searches the logs and throws when no destination id
        /// is known.
        /// </summary>
        private string GetMatchData(string tableName, string oldValue)
        {
            return GetMatchData(tableName, oldValue, true, true);
        }

        /// <summary>
        /// Records a source-to-destination id pair in memory and, for logged tables, inserts a
        /// Transfer_Logs row. Only the first pair for a given source id is kept; later calls with
        /// the same old value return at once.
        /// </summary>
        private void SetMatchData(string tableName, string oldValue, string newValue)
        {
            // Only memory is checked here (searchDB false), so a pair found only in the logs is
            // logged again.
            if (!String.IsNullOrEmpty(GetMatchData(tableName, oldValue, false, false)))
                return;

            if (_DsMatch == null)
                _DsMatch = new DataSet();

            if (!_DsMatch.Tables.Contains(tableName))
            {
                _DsMatch.Tables.Add(tableName);
                _DsMatch.Tables[tableName].Columns.Add(_CnstMatchOldFieldName, typeof(string));
                _DsMatch.Tables[tableName].Columns.Add(_CnstMatchNewFieldName, typeof(string));
            }

            _DsMatch.Tables[tableName].Rows.Add(new object[] { oldValue, newValue });

            // The log INSERT runs on the import connection and transaction, so a rollback of the
            // import also removes these log rows.
            if (MustAddLog(_DtSysTables, tableName))
            {
                string values = string.Format("'{0}', '{1}', {2}, {3}, CAST('{4}' AS NUMERIC), {5}, N'{6}', '{7}'"
                                    , SysName.Replace("'", "''"), tableName.Replace("'", "''"), (short)2, BranchID, (oldValue ?? String.Empty).Replace("'", "''"), String.IsNullOrEmpty(newValue) ? "NULL" : "'" + newValue.Replace("'", "''") + "'"
                                    , (UserDesc ?? String.Empty).Replace("'", "''"), DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());

                string query = string.Format("INSERT INTO {0} VALUES ({1})"
                                    , ImportExportCommon.TableNames.Transfer_Logs.ToString(), values);

                using (SqlCommand logCommand = new SqlCommand(query, _ImportConnection, _ImportTransaction))
                    logCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Tells whether a destination id of tableName is in the skip list. It returns false when
        /// the table has no list or the filter cannot be evaluated.
        /// </summary>
        private bool IsSkippedMasterData(string tableName, string value)
        {
            if (_DsSkipMasters != null)
            {
                if (_DsSkipMasters.Tables.Contains(tableName))
                {
                    try
                    {
                        DataRow[] rows = _DsSkipMasters.Tables[tableName].Select(string.Format("{0}='{1}'", _CnstSkipFieldName, value));

                        if (rows != null && rows.Length > 0)
                        {
                            return true;
                        }
                    }
                    catch
                    {
                        return false;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Adds a value to the table's skip list once, creating the data set and the per-table
        /// table on first use.
        /// </summary>
        private void SetSkippedMasterData(string tableName, string value)
        {
            if (IsSkippedMasterData(tableName, value))
                return;

            if (_DsSkipMasters == null)
                _DsSkipMasters = new DataSet();

            if (!_DsSkipMasters.Tables.Contains(tableName))
            {
                _DsSkipMasters.Tables.Add(tableName);
                _DsSkipMasters.Tables[tableName].Columns.Add(_CnstSkipFieldName, typeof(string));
            }

            _DsSkipMasters.Tables[tableName].Rows.Add(new object[] { value });
        }

        private List<string> GetQueryParams(string str)
        {
            List<string> ret = new List<string>();

            int startIndex = str.IndexOf("@");

            for (int endIndex = str.IndexOf("@", startIndex + 1);
                    startIndex >= 0 && endIndex >= 0;
                    startIndex = str.IndexOf("@", endIndex + 1),
                    endIndex = str.IndexOf("@", startIndex + 1))
            {
                ret.Add(str.Substring(startIndex, endIndex - startIndex + 1));
            }

            return ret;
        }

        /// <summary>
        /// Returns the table referenced by the given column of the owner table, or an empty string
        /// when the column has no relation row. A non-empty result makes GetRecordFieldValue
        /// translate the column's value through GetMatchData.
        /// </summary>
        private string GetRelatedTable(string ownerTableName, string fkColumnName)
        {
            if (_DtRelationTables != null)
            {
                DataRow[] drRelation = _DtRelationTables.Select(string.Format("{0}='{1}' AND {2}='{3}'"
                                            , "Transfer_RelationOwnerTableName"
                                            , ownerTableName
                                            , "Transfer_RalationOwnerColumnName"
                                            , fkColumnName));

                if (drRelation != null && drRelation.Length > 0)
                {
                    return GeneralModules.ConvertObjectToString(drRelation[0]["Transfer_RalationReferTableName"]);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reverse lookup: finds the metadata row whose detail table is detailsTableName and
        /// returns that row's own table name. It returns an empty string when the table is nobody's
        /// detail.
        /// </summary>
        private string GetMasterTable(string detailsTableName)
        {
            if (_DtSysTables != null)
            {
                DataRow[] drSysTables = _DtSysTables.Select(string.Format("{0}='{1}'"
                                            , ImportExportCommon.SysTablesColumns.Transfer_TableDetailTableName
                                            , detailsTableName));

                if (drSysTables != null && drSysTables.Length > 0)
                {
                    return GeneralModules.ConvertObjectToString(drSysTables[0][ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString()]);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Reads one metadata column of the first row for tableName. It returns an empty string
        /// when there is no row; a column name missing from _DtSysTables throws from the DataRow
        /// indexer.
        /// </summary>
        private string GetSysTableCellValue(string tableName, string fieldName)
        {
            if (_DtSysTables != null)
            {
                DataRow[] drSysTables = _DtSysTables.Select(string.Format("{0}='{1}'"
                                            , ImportExportCommon.SysTablesColumns.Transfer_SysTableName
                                            , tableName));

                if (drSysTables != null && drSysTables.Length > 0)
                {
                    return GeneralModules.ConvertObjectToString(drSysTables[0][fieldName]);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Produces the text that replaces one placeholder. It returns null when the record lacks
        /// the column or holds DBNull. Values of relation columns are turned into destination ids,
        /// and with convertBoolean the texts True and False become 1 and 0.
        /// </summary>
        private string GetRecordFieldValue(ImportExportCommon.QueryTypes queryType, DataRow record, string fieldName, bool convertBoolean)
        {
            string ret = String.Empty;
            string tableName = record.Table.TableName;
            string relatedTable = GetRelatedTable(tableName, fieldName);
            // Null, not empty, marks a missing value; ReplaceQueryParams turns null into SQL NULL.
            ret = null;
            Exception error = null;


            try
            {
                object val = null;
                try
                {

                    val = record[fieldName];
                }
                catch
                {
                    val = null;
                }
                if (val != null && val != DBNull.Value)
                {
                    ret = GeneralModules.ConvertObjectToString(val);

                    if (!String.IsNullOrEmpty(relatedTable))
                    {
                        ret = GetMatchData(relatedTable, ret);
                    }

                    if (convertBoolean)
                    {
                        if (ret.ToLower() == "true")
                            ret = "1";
                        if (ret.ToLower() == "false")
                            ret = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors, mainly a missing id mapping from GetMatchData, are kept so the hook
                // below can handle them.
                error = ex;
            }

            // A subscribed AfterInitParam gets the error and can set the final value, and the
            // error is then not rethrown. Without a subscriber, the error propagates and stops
            // Transfer.
            if (AfterInitParam != null)
                AfterInitParam(error, queryType, tableName, fieldName, ref ret);
            else if (error != null)
                throw error;

            return ret;
        }

        /// <summary>
        /// Reads the record's primary key through the same path as placeholders. It returns an
        /// empty string when no PK column is configured for the table.
        /// </summary>
        private string GetRecordPkValue(ImportExportCommon.QueryTypes queryType, string tableName, DataRow record)
        {
            string pkFieldName = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TablePK.ToString());

            if (!String.IsNullOrEmpty(pkFieldName))
            {
                return GetRecordFieldValue(queryType, record, pkFieldName, true);
            }

            return string.Empty;
        }

        private string ReplaceQueryParams(ImportExportCommon.QueryTypes queryType, string query, DataRow record)
        {
            List<string> mParams = GetQueryParams(query);

            for (int i = 0; i < mParams.Count; i++)
            {
                string fieldValue = GetRecordFieldValue(queryType, record, mParams[i].Replace("@", ""), true);

                if (fieldValue != null)
                {
                    if (String.IsNullOrEmpty(fieldValue))
                    {
                        // String.Replace changes every occurrence, so once a quoted form exists,
                        // unquoted uses of the same placeholder also become empty.
                        if (query.IndexOf(string.Format("'{0}'", mParams[i])) >= 0)
                            query = query.Replace(mParams[i], fieldValue);
                        else
                            query = query.Replace(mParams[i], "NULL");
                    }
                    else
                    {
                        query = query.Replace(mParams[i], fieldValue.Replace("'", "''"));
                    }
                }
                else
                {
                    query = query.Replace(string.Format("N'{0}'", mParams[i]), "NULL");
                    query = query.Replace(string.Format("'{0}'", mParams[i]), "NULL");
                    query = query.Replace(mParams[i], "NULL");
                }
            }

            return query;
        }

        /// <summary>
        /// The exist query is expected to return the destination id of a matching row, or nothing.
        /// </summary>
        private string GetExistQuery(string tableName, DataRow record)
        {
            string query = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableExistQuery.ToString());
            return ReplaceQueryParams(ImportExportCommon.QueryTypes.Exist, query, record);
        }

        private string GetInsertQuery(string tableName, DataRow record)
        {
            string query = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableInsertQuery.ToString());
            return ReplaceQueryParams(ImportExportCommon.QueryTypes.Insert, query, record);
        }

        /// <summary>
        /// Writes the destination id into the record's PK column before filling the template, so
        /// the update targets the existing row. This changes the loaded DataRow itself, so later
        /// reads of this record see the destination id.
        /// </summary>
        private string GetUpdateQuery(string tableName, DataRow record, string updatedID)
        {
            string pkFieldName = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TablePK.ToString());
            record[pkFieldName] = updatedID;

            string query = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableUpdateQuery.ToString());
            return ReplaceQueryParams(ImportExportCommon.QueryTypes.Update, query, record);
        }

        private ImportExportCommon.WriteModes GetTableWriteMode(string tableName)
        {
            // The stored number is cast to WriteModes as it is. Transfer treats Confirm, Cancel
            // and OverWrite differently.
            int writeType = GeneralModules.ConvertObjectToInt(GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_SysTableWriteMode.ToString()));

            try
            {
                return (ImportExportCommon.WriteModes)writeType;
            }
            catch
            {
                return ImportExportCommon.WriteModes.Confirm;
            }
        }

        /// <summary>
        /// Resets the work panel to its starting state: no title, empty progress, confirm buttons
        /// hidden, and Start and Cancel shown and enabled. With doWork true it shows the panel and
        /// disables both groups so the file and table cannot change during an import.
        /// </summary>
        private void SetPanelWork(bool doWork)
        {
            lblWorkTitle.Text = String.Empty;
            txtConfirm.Text = String.Empty;
            prgWork.Value = 0;
            prgWork.Minimum = 0;
            prgWork.Maximum = 0;

            btnConfirmNo.Visible = false;
            btnConfirmNoAll.Visible = false;
            btnConfirmOK.Visible = false;
            btnConfirmOKAll.Visible = false;

            btnStart.Visible = true;
            btnCancel.Visible = true;

            btnStart.Enabled = true;
            btnCancel.Enabled = true;

            grpHeader.Enabled = !doWork;
            grpMain.Enabled = !doWork;
            pnlWork.Visible = doWork;
        }

        /// <summary>
        /// The two All buttons show only when showConfirm and showConfirmAll are both set. The text
        /// box is made visible on every call, even with empty text.
        /// </summary>
        private void SetConfirmation(string text, bool showConfirm, bool showConfirmAll, bool showStart, bool showCancel)
        {
            btnConfirmNo.Visible = showConfirm;
            btnConfirmOK.Visible = showConfirm;
            btnConfirmNoAll.Visible = showConfirm & showConfirmAll;
            btnConfirmOKAll.Visible = showConfirm & showConfirmAll;
            txtConfirm.Visible = true;
            txtConfirm.Text = text;

            btnStart.Visible = showStart;
            btnCancel.Visible = showCancel;
        }

        /// <summary>
        /// New opens the connection, begins the transaction and binds one command to both. Any
        /// other mode commits (DisposeAndCommit) or rolls back, closes the connection, and clears
        /// the objects and both indexes so the next run starts clean.
        /// </summary>
        private void SetConnectionObjects(ImportExportCommon.ConnectionModes mode)
        {
            if (mode == ImportExportCommon.ConnectionModes.New)
            {
                _ImportConnection = new SqlConnection(ConnString);
                _ImportConnection.Open();

                _ImportTransaction = _ImportConnection.BeginTransaction();

                _ImportCommand = new SqlCommand("", _ImportConnection, _ImportTransaction);
            }
            else
            {
                if (_ImportTransaction != null)
                {
                    if (mode == ImportExportCommon.ConnectionModes.DisposeAndCommit)
                        _ImportTransaction.Commit();
                    else
                        _ImportTransaction.Rollback();
                }

                if (_ImportConnection != null && _ImportConnection.State != ConnectionState.Closed)
                    _ImportConnection.Close();

                _ImportConnection = null;
                _ImportTransaction = null;
                _ImportCommand = null;
                _ImportingTableIndex = -1;
                _ImportingRecordIndex = -1;
            }
        }

        /// <summary>
        /// Shows which table and which record, via the table's message template, is being moved.
        /// </summary>
        private void SetMesageInfo(string tableName, DataRow record)
        {
            string tableDesc = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_SysTableDesc.ToString());
            string message = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableMessageQuery.ToString());
            message = ReplaceQueryParams(ImportExportCommon.QueryTypes.None, message, record);

            lblWorkTitle.Text = "در حال انتقال " + tableDesc;
            lblWorkTitle.Text += " - " + message + " ...";
        }

        /// <summary>
        /// The bar is sized per table. With 10 rows and record index 3, it shows 3 of 10 and
        /// restarts at the next table.
        /// </summary>
        private void SetProgressInfo()
        {
            prgWork.Minimum = 0;
            prgWork.Maximum = _DsMain.Tables[_ImportingTableIndex].Rows.Count;
            prgWork.Value = _ImportingRecordIndex;
        }

        /// <summary>
        /// Builds the message thrown when an insert returns no id or an update changes no row. It
        /// names the operation, the table description and the record's message text.
        /// </summary>
        private string GetErrorMessage(ImportExportCommon.QueryTypes queryType, string tableName, DataRow record)
        {
            string message = GetSysTableCellValue(tableName, "Transfer_TableMessageQuery");
            message = ReplaceQueryParams(queryType, message, record);

            string text = "سیستم در ";

            if (queryType == ImportExportCommon.QueryTypes.Insert)
                text += "انتقال ";
            else if (queryType == ImportExportCommon.QueryTypes.Update)
                text += "به روزرسانی ";
            else
                text += "انجام عملیات - ";

            text += GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_SysTableDesc.ToString());
            text += " >";
            text += message;
            text += " < دچار مشکل شد";

            return text;
        }

        /// <summary>
        /// Question shown when a record already exists in a Confirm-mode table.
        /// </summary>
        private string GetConfirmMessage(string tableName, DataRow record)
        {
            string message = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableMessageQuery.ToString());

            message = ReplaceQueryParams(ImportExportCommon.QueryTypes.None, message, record);
            message += " در سیستم وجود دارد\r\n";
            message += "آیا مایل به جایگزینی آن می باشید؟";

            return message;
        }

        /// <summary>
        /// One step of the import state machine, called by each timer tick. It moves to the next
        /// record and, at the end of a table, to the next table. After the last table it commits
        /// and reports success; otherwise it calls Transfer for the current record.
        /// </summary>
        private void PrepareToImport()
        {
            // Stops ticks until Transfer decides whether to resume.
            timer1.Enabled = false;

            // No data: any open transaction is rolled back and the timer stays off.
            if (_DsMain == null || _DsMain.Tables.Count == 0)
            {
                SetConnectionObjects(ImportExportCommon.ConnectionModes.DisposeAndRollBack);
                return;
            }

            if (_HashConfirmation == null)
                _HashConfirmation = new Hashtable();

            // Any negative index is clamped to -1 before the increment below.
            if (_ImportingTableIndex < 0)
                _ImportingTableIndex = -1;

            if (_ImportingRecordIndex < 0)
                _ImportingRecordIndex = -1;

            // btnStart leaves the record index at -1, so the first tick handles record 0.
            _ImportingRecordIndex++;

            if (_ImportingTableIndex >= _DsMain.Tables.Count)
            {
                SetConnectionObjects(ImportExportCommon.ConnectionModes.DisposeAndCommit);
                SetPanelWork(false);
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("عملیات انتقال اطلاعات با موفقیت انجام شد.");
            }
            else if (_ImportingRecordIndex >= _DsMain.Tables[_ImportingTableIndex].Rows.Count)
            {
                _ImportingTableIndex++;
                _ImportingRecordIndex = -1;
                PrepareToImport();
            }
            else
            {
                // The connection is opened on the first record, not when Start is pressed.
                if (_ImportConnection == null || _ImportTransaction == null || _ImportCommand == null)
                {
                    SetConnectionObjects(ImportExportCommon.ConnectionModes.New);
                }

                // null means no user answer exists yet for this record.
                Transfer(null);
            }
        }

        /// <summary>
        /// Imports the current record. It looks up an existing destination row; if there is none,
        /// it inserts. If there is one, the write mode and any answer decide whether to skip,
        /// overwrite or ask. confirm is null on a normal step, and true or false when a confirm
        /// button answers.
        /// </summary>
        private void Transfer(bool? confirm)
        {
            // The timer is turned back on only on paths that should continue with the next record.
            // It stays off while waiting for an answer and after an exception.
            timer1.Enabled = false;

            string mRelID = String.Empty;
            string tableName = _DsMain.Tables[_ImportingTableIndex].TableName;
            // The metadata table is not imported. The index moves to the next table and the same
            // record index is used there.
            if (tableName == "DataSetInfoTable")
            {
                _ImportingTableIndex++;
                tableName = _DsMain.Tables[_ImportingTableIndex].TableName;
            }

            DataRow record = _DsMain.Tables[_ImportingTableIndex].Rows[_ImportingRecordIndex];
            // Read before GetUpdateQuery overwrites the PK column, so the id map is keyed by the
            // source id.
            string recordPkValue = GetRecordPkValue(ImportExportCommon.QueryTypes.None, tableName, record);

            SetMesageInfo(tableName, record);
            SetProgressInfo();

            // A normal step clears any id kept from an earlier confirmation; answer calls keep it.
            if (confirm == null)
                _ConfirmID = String.Empty;

            if (!String.IsNullOrEmpty(_ConfirmID))
            {
                mRelID = _ConfirmID;
            }
            else
            {
                string existQuery = GetExistQuery(tableName, record);

                // The hook can rewrite the query, skip this record (cancel, with the import going
                // on), or abort with its own message (throwException).
                if (BeforeExecuteQuery != null)
                {
                    bool cancel = false;
                    bool throwException = false;
                    string exceptionMessage = string.Empty;

                    BeforeExecuteQuery(ImportExportCommon.QueryTypes.Exist, tableName, ref existQuery, ref cancel, ref throwException, ref exceptionMessage);

                    if (throwException)
                        throw new Exception(exceptionMessage);

                    if (cancel)
                    {
                        timer1.Enabled = true;
                        return;
                    }
                }

                _ImportCommand.CommandText = existQuery;
                // The exist query runs inside the import transaction, so rows inserted earlier in
                // this run are visible to it.
                mRelID = GeneralModules.ConvertObjectToString(_ImportCommand.ExecuteScalar());
            }

            // No existing row: insert. The insert template must return the new id as its scalar
            // result.
            if (String.IsNullOrEmpty(mRelID))
            {
                string insertQuery = GetInsertQuery(tableName, record);

                if (BeforeExecuteQuery != null)
                {
                    bool cancel = false;
                    bool throwException = false;
                    string exceptionMessage = string.Empty;

                    BeforeExecuteQuery(ImportExportCommon.QueryTypes.Insert, tableName, ref insertQuery, ref cancel, ref throwException, ref exceptionMessage);

                    if (throwException)
                        throw new Exception(exceptionMessage);

                    if (cancel)
                    {
                        timer1.Enabled = true;
                        return;
                    }
                }

                _ImportCommand.CommandText = insertQuery;
                string newID = GeneralModules.ConvertObjectToString(_ImportCommand.ExecuteScalar());
                // The pair is stored before the check below, so a log row written here is undone
                // by the rollback when the id is empty.
                SetMatchData(tableName, recordPkValue, newID);

                // An empty id rolls back the whole import and closes the panel before the error is
                // thrown.
                if (String.IsNullOrEmpty(newID))
                {
                    SetConnectionObjects(ImportExportCommon.ConnectionModes.DisposeAndRollBack);
                    SetPanelWork(false);

                    throw new Exception(GetErrorMessage(ImportExportCommon.QueryTypes.Insert, tableName, record));
                }

                // Extra SQL from the hook runs in the same transaction, right after the write it
                // follows.
                if (AfterModifyDB != null)
                {
                    string customQuery = string.Empty;

                    AfterModifyDB(ImportExportCommon.QueryTypes.Insert, tableName, newID, ref customQuery);

                    if (!String.IsNullOrEmpty(customQuery))
                    {
                        _ImportCommand.CommandText = customQuery;
                        _ImportCommand.ExecuteNonQuery();
                    }
                }
            }
            else
            {
                // The record exists: its source id is mapped to the existing destination id, so
                // records that point at it still resolve even when it is skipped.
                SetMatchData(tableName, recordPkValue, mRelID);

                ImportExportCommon.WriteModes tableWriteMode = GetTableWriteMode(tableName);

                // A stored Yes-to-all or No-to-all answer for this table replaces the current
                // answer, but only in Confirm mode.
                bool? hashConfirm = GeneralModules.ConvertObjectToNullableBool(_HashConfirmation[tableName]);
                if (tableWriteMode == ImportExportCommon.WriteModes.Confirm)
                    if (hashConfirm != null)
                        confirm = hashConfirm;

                // Declined or Cancel mode: the row is left as is. When this table has a detail
                // table configured, its destination id joins the skip list.
                if (confirm == false || tableWriteMode == ImportExportCommon.WriteModes.Cancel)
                {
                    string masterTable = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableDetailTableName.ToString());

                    if (!String.IsNullOrEmpty(masterTable))
                        SetSkippedMasterData(tableName, mRelID);

                    timer1.Enabled = true;
                    return;
                }
                else if (confirm == true || tableWriteMode == ImportExportCommon.WriteModes.OverWrite)
                {
                    // For a detail table, the record's FK is mapped to its master's destination
                    // id. If that master was skipped, this detail row is left alone. For example,
                    // FK 15 mapped to 40, with 40 in the master's skip list, returns here.
                    string masterTable = GetMasterTable(tableName);

                    if (!String.IsNullOrEmpty(masterTable))
                    {
                        string masterField = GetSysTableCellValue(masterTable, ImportExportCommon.SysTablesColumns.Transfer_TableDetailFK.ToString());
                        string masterRecordID = GetMatchData(masterTable, GeneralModules.ConvertObjectToString(record[masterField]));

                        if (IsSkippedMasterData(masterTable, masterRecordID))
                        {
                            timer1.Enabled = true;
                            return;
                        }
                    }

                    string update = GetUpdateQuery(tableName, record, mRelID);

                    if (BeforeExecuteQuery != null)
                    {
                        bool cancel = false;
                        bool throwException = false;
                        string exceptionMessage = string.Empty;

                        BeforeExecuteQuery(ImportExportCommon.QueryTypes.Update, tableName, ref update, ref cancel, ref throwException, ref exceptionMessage);

                        if (throwException)
                            throw new Exception(exceptionMessage);

                        if (cancel)
                        {
                            timer1.Enabled = true;
                            return;
                        }
                    }

                    // Any @Param_ID text still in the update query becomes the existing row's id.
                    update = update.Replace("@Param_ID", mRelID);
                    _ImportCommand.CommandText = update;
                    int rowAffected = _ImportCommand.ExecuteNonQuery();

                    // The same pair was stored at the start of this branch, so this call returns
                    // early.
                    SetMatchData(tableName, recordPkValue, mRelID);

                    // An update that touches no row rolls back the whole import and throws.
                    if (rowAffected <= 0)
                    {
                        SetConnectionObjects(ImportExportCommon.ConnectionModes.DisposeAndRollBack);
                        SetPanelWork(false);

                        throw new Exception(GetErrorMessage(ImportExportCommon.QueryTypes.Update, tableName, record));
                    }

                    // After a master row is overwritten, its detail rows in the destination are
                    // deleted by FK, inside the same transaction.
                    string detailsTable = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableDetailTableName.ToString());
                    string fk = GetSysTableCellValue(tableName, ImportExportCommon.SysTablesColumns.Transfer_TableDetailFK.ToString());

                    if (!String.IsNullOrEmpty(detailsTable) && !String.IsNullOrEmpty(fk))
                    {
                        string deleteOldDetails = string.Format("DELETE FROM {0} WHERE {1}={2}"
                                                    , detailsTable, fk, mRelID);

                        _ImportCommand.CommandText = deleteOldDetails;
                        _ImportCommand.ExecuteNonQuery();
                    }

                    if (AfterModifyDB != null)
                    {
                        string customQuery = string.Empty;

                        AfterModifyDB(ImportExportCommon.QueryTypes.Update, tableName, mRelID, ref customQuery);

                        if (!String.IsNullOrEmpty(customQuery))
                        {
                            _ImportCommand.CommandText = customQuery;
                            _ImportCommand.ExecuteNonQuery();
                        }
                    }
                }
                else
                {
                    // Confirm mode with no answer yet: the question is shown and the method
                    // returns with the timer off. A confirm button then calls Transfer again with
                    // true or false for this same record.
                    if (tableWriteMode == ImportExportCommon.WriteModes.Confirm)
                    {
                        SetConfirmation(GetConfirmMessage(tableName, record), true, true, false, false);
                        return;
                    }
                }
            }

            // Resumes ticking so PrepareToImport moves to the next record.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Looks up the description of BranchID and shows it. If the branch is unknown, it throws,
        /// which stops Load before any metadata is read.
        /// </summary>
        private void ValidateBranchID()
        {
            string query = string.Format("SELECT {0} FROM {1} WHERE {2}={3}"
                                , ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchDesc
                                , ImportExportCommon.TableNames.Transfer_Branchs, ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchID, BranchID);

            string branchDesc = GeneralModules.ConvertObjectToString(ImportExportCommon.ExecuteQueryScalar(ConnString, query));

            if (string.IsNullOrEmpty(branchDesc))
                throw new Exception("شعبه جاری مشخص نشده است");

            lblCurrentBranch.Text = string.Format("< {0} >", branchDesc);
        }

        /// <summary>
        /// Reads the key/value rows of DataSetInfoTable. Failures before the source branch is shown
        /// (missing table or keys, a non-numeric id) become the invalid-format message. After that
        /// point, errors such as a destination branch other than BranchID are rethrown as they are.
        /// </summary>
        private void ReadExportingMetaData()
        {
            bool throwInvalidFormatException = true;

            try
            {
                DataRow[] sourceBranchIDRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "SourceBranchID"));
                DataRow[] sourceBranchDescRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "SourceBranchDesc"));
                DataRow[] destinationBranchIDRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "DestinationBranchID"));
                DataRow[] destinationBranchDescRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "DestinationBranchDesc"));
                DataRow[] sysNameRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "SysName"));
                DataRow[] userDescRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "UserDesc"));
                DataRow[] createDateTimeRows = _DsMain.Tables["DataSetInfoTable"].Select(string.Format("{0}='{1}'", "DataSetInfoColKeyName", "CreateDateTime"));

                SourceBranchID = Convert.ToInt64(sourceBranchIDRows[0]["DataSetInfoColKeyValue"]);
                lblSourceBranch.Text = string.Format("< {0} : {1} >", "شعبه مبداء", sourceBranchDescRows[0]["DataSetInfoColKeyValue"]);

                // From here on, errors come from the file's content, not its format.
                throwInvalidFormatException = false;

                if (Convert.ToInt64(destinationBranchIDRows[0]["DataSetInfoColKeyValue"]) != this.BranchID)
                    throw new Exception(_Cnst_MessageInvalidBranch.Replace("%", destinationBranchDescRows[0]["DataSetInfoColKeyValue"].ToString()));
            }
            catch (Exception ex)
            {
                if (throwInvalidFormatException)
                    throw new Exception(_Cnst_MessageInvalidFormat);

                throw ex;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Does nothing in the designer, which has no database to query. At run time it checks the
        /// branch, hides the detail grid, loads both metadata tables, and fills cmbTables.
        /// </summary>
        private void GeneralImportData_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                ValidateBranchID();

                lblSourceBranch.Text = String.Empty;
                SetDetailsGridVisibility(false);
                FetchSysTables();
                FetchRelationTables();

                cmbTables.ValueMember = ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString();
                cmbTables.DisplayMember = ImportExportCommon.SysTablesColumns.Transfer_SysTableDesc.ToString();

                // The combo lists only metadata rows whose Transfer_TableIsBase is false. The
                // filter text comes from false.ToString(), giving "=False".
                DataTable dtBase = _DtSysTables.Clone();
                DataRow[] drs = _DtSysTables.Select(String.Format("{0}={1}"
                                                        , ImportExportCommon.SysTablesColumns.Transfer_TableIsBase
                                                        , false));

                foreach (DataRow item in drs)
                    dtBase.Rows.Add(item.ItemArray);

                cmbTables.DataSource = dtBase;
            }
        }

        /// <summary>
        /// Reads the chosen XML file into a new _DsMain with DTD processing prohibited and no
        /// resolver, then shows the selected table and checks the file's branch data. On any error,
        /// both data sets and the path are cleared before the exception is rethrown.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A new file also starts a new id map.
                    _DsMatch = new DataSet();
                    _DsMain = new DataSet();

                    XmlReaderSettings readerSettings = new XmlReaderSettings();
                    readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                    readerSettings.XmlResolver = null;

                    using (XmlReader reader = XmlReader.Create(openFileDialog1.FileName, readerSettings))
                        _DsMain.ReadXml(reader);

                    txtPath.Text = openFileDialog1.FileName;

                    // Rebinds the grids to the newly loaded tables without waiting for the combo
                    // to change.
                    cmbTables_SelectedIndexChanged(cmbTables, EventArgs.Empty);

                    ReadExportingMetaData();
                }
                catch (Exception ex)
                {
                    _DsMatch = null;
                    _DsMain = null;
                    txtPath.Text = string.Empty;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Closes the form that hosts this control.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }

        /// <summary>
        /// InitGrid and InitDetailGrid are raised when the selected table changes, before data is
        /// bound, so the host can set up columns.
        /// </summary>
        public delegate void OnInitGrid(UltraGrid grd, string tableName);
        public delegate void OnInitDetailGrid(UltraGrid grdDetail, string tableName);
        /// <summary>
        /// Raised for every placeholder value. ex is the error met while reading it, or null.
        /// Setting paramValue changes what goes into the query, and a subscriber also keeps the
        /// error from being rethrown.
        /// </summary>
        public delegate void OnAfterInitParam(Exception ex, ImportExportCommon.QueryTypes queryType, string tableName, string paramName, ref string paramValue);
        /// <summary>
        /// Raised before each exist, insert and update query. The handler can edit the query, skip
        /// the record with cancel, or stop the import by setting throwException with a message.
        /// </summary>
        public delegate void OnBeforeExecuteQuery(ImportExportCommon.QueryTypes queryType, string tableName, ref string query, ref bool cancel, ref bool throwException, ref string exceptionMessage);
        /// <summary>
        /// Raised after each insert or update, with the destination id. A non-empty
        /// executeCustomQuery is run on the import transaction.
        /// </summary>
        public delegate void OnAfterModifyDB(ImportExportCommon.QueryTypes queryType, string tableName, string modifiedID, ref string executeCustomQuery);

        public event OnInitGrid InitGrid;
        public event OnInitDetailGrid InitDetailGrid;
        public event OnAfterInitParam AfterInitParam;
        public event OnBeforeExecuteQuery BeforeExecuteQuery;
        public event OnAfterModifyDB AfterModifyDB;

        private void btnSearch_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Refills the detail grid from the selected header row, using the table chosen in the
        /// combo.
        /// </summary>
        private void grdRows_SelectionChanged(object sender, EventArgs e)
        {
            string tableName = GeneralModules.ConvertObjectToString(cmbTables.SelectedValue);
            grdDetails.DataSource = FetchDetailsData(tableName, grdRows.GetRow());
        }

        /// <summary>
        /// Checks that a file with tables is loaded, then opens the work panel with a continue
        /// question. The import itself starts only from btnStart.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(txtPath.Text))
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("لطفا فایل مورد نظر را مشخص کنید");
                return;
            }

            if (_DsMain.Tables.Count == 0)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("هیچ اطلاعاتی برای انتقال ، یافت نشد");
                return;
            }

            SetPanelWork(true);
            SetConfirmation("آیا مایل به ادامه کار می باشید؟", false, false, true, true);
        }

        /// <summary>
        /// The timer is held while the question is open, and No resumes it. Yes rolls back
        /// everything done in this run and closes the panel. With no connection open yet, the
        /// dispose path only clears state.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (MGS.Infra.UI.Messages.MessageBox.ShowMessage("آیا مطمئن هستید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                timer1.Enabled = true;
                return;
            }

            SetConnectionObjects(ImportExportCommon.ConnectionModes.DisposeAndRollBack);
            SetPanelWork(false);

            timer1.Enabled = false;
        }

        /// <summary>
        /// Clears all per-run state and points at table 0, record -1. The first tick then processes
        /// the first record. The designer sets no Interval, so the WinForms default of 100 ms
        /// applies between steps.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            _DsMatch = null;
            _DsSkipMasters = null;
            _HashConfirmation = null;
            _ConfirmID = String.Empty;

            // Start is disabled so a second click cannot restart an import that is running.
            btnStart.Enabled = false;
            _ImportingRecordIndex = -1;
            _ImportingTableIndex = 0;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stores Yes for every later existing row of the current table, then continues like a
        /// single Yes. _HashConfirmation was created by PrepareToImport, so it is set by the time a
        /// confirm button is visible.
        /// </summary>
        private void btnConfirmOKAll_Click(object sender, EventArgs e)
        {
            if (!_HashConfirmation.ContainsKey(_DsMain.Tables[_ImportingTableIndex].TableName))
                _HashConfirmation.Add(_DsMain.Tables[_ImportingTableIndex].TableName, true);
            else
                _HashConfirmation[_DsMain.Tables[_ImportingTableIndex].TableName] = true;

            btnConfirmOK_Click(btnConfirmOK, EventArgs.Empty);
        }

        /// <summary>
        /// Stores No for the current table, then continues like a single No.
        /// </summary>
        private void btnConfirmNoAll_Click(object sender, EventArgs e)
        {
            if (!_HashConfirmation.ContainsKey(_DsMain.Tables[_ImportingTableIndex].TableName))
                _HashConfirmation.Add(_DsMain.Tables[_ImportingTableIndex].TableName, false);
            else
                _HashConfirmation[_DsMain.Tables[_ImportingTableIndex].TableName] = false;

            btnConfirmNo_Click(btnConfirmNo, EventArgs.Empty);
        }

        /// <summary>
        /// Hides the question, keeps Cancel available, and reruns Transfer for the same record with
        /// the answer.
        /// </summary>
        private void btnConfirmOK_Click(object sender, EventArgs e)
        {
            SetConfirmation(String.Empty, false, false, false, true);
            Transfer(true);
        }

        private void btnConfirmNo_Click(object sender, EventArgs e)
        {
            SetConfirmation(String.Empty, false, false, false, true);
            Transfer(false);
        }

        /// <summary>
        /// Each tick handles at most one record, plus any empty tables passed by PrepareToImport's
        /// recursion.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            PrepareToImport();
        }

        /// <summary>
        /// Shows the detail grid only when the selected table has a detail table. The init events
        /// are raised before binding. When a file is loaded and contains a table of that name,
        /// grdRows is bound to it.
        /// </summary>
        private void cmbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            string tableName = GeneralModules.ConvertObjectToString(cmbTables.SelectedValue);

            DataRow[] drSysTables = _DtSysTables.Select(
                                        String.Format(
                                        "{0}='{1}'"
                                        , ImportExportCommon.SysTablesColumns.Transfer_SysTableName
                                        , tableName));

            if (drSysTables != null && drSysTables.Length > 0)
            {
                string detailsTableName = GeneralModules.ConvertObjectToString(drSysTables[0][11]);    //Transfer_TableDetailTableName

                SetDetailsGridVisibility(!String.IsNullOrEmpty(detailsTableName));

                if (!String.IsNullOrEmpty(detailsTableName))
                {
                    if (InitDetailGrid != null) { InitDetailGrid(grdDetails, tableName); }
                }

                if (InitGrid != null) { InitGrid(grdRows, tableName); }

                if (!String.IsNullOrEmpty(tableName) && _DsMain != null)
                {
                    if (_DsMain.Tables.Contains(tableName))
                        grdRows.DataSource = _DsMain.Tables[tableName];
                }
            }
        }

        #endregion

    }
}
