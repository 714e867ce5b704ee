/*
 * Exports configured tables to an XML file for another branch: metadata rows from
 * Transfer_SysTables say which view, filter, order and log rule each table uses. On Load the
 * control checks the current branch, lists the other branches, loads that metadata with its
 * @Query_ placeholders expanded, and offers the non-base tables for preview in grdRows and
 * grdDetails. Save starts a loop that runs one table at a time. timer1_Tick starts
 * backgroundWorker1, DoWork adds that table to _DsExporting, RunWorkerCompleted moves
 * _CurrentTableIndex on and re-enables the timer, and the tick after the last table writes the
 * DataSet to the chosen file. The host must set ConnString, SysName and BranchID before Load,
 * because Load queries the database at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using Janus.Windows.GridEX;
using Dalvonor.QUARERIO.SharedGeneralLedger.ImportExport;
using MGS.Infra.UI.Messages;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.Common.Utils;
namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    public partial class GeneralExportData : UserControl
    {
        #region Properties
        /// <summary>
        /// Metadata rows sorted by Transfer_SysTableSequence; the export loop reads them by
        /// position, so their order is the export order.
        /// </summary>
        private DataTable _DtSysTables = null;
        private string _ConnString = string.Empty;
        public string ConnString
        {
            get { return _ConnString; }
            set { _ConnString = value; }
        }

        private string _SysName = string.Empty;
        public string SysName
        {
            get { return _SysName; }
            set { _SysName = value; }
        }

        /// <summary>
        /// Source branch; it is checked against Transfer_Branchs on Load and left out of the
        /// destination list.
        /// </summary>
        private long _BranchID = 0;
        public long BranchID
        {
            get { return _BranchID; }
            set { _BranchID = value; }
        }

        /// <summary>
        /// Read from the worker thread through ReadOnUi, because it touches a control.
        /// </summary>
        public long DestinationBranchID
        {
            get { return GeneralModules.ConvertObjectToLong(this.cmbDestinationBranch.SelectedValue); }
        }

        private string _UserDesc = string.Empty;
        public string UserDesc
        {
            get { return _UserDesc; }
            set { _UserDesc = value; }
        }

        /// <summary>
        /// Position in _DtSysTables of the table being exported; -1 means no export is running and
        /// makes timer ticks do nothing.
        /// </summary>
        int _CurrentTableIndex = -1;
        /// <summary>
        /// Built fresh on each Save: one metadata table plus one DataTable per exported table,
        /// written out as XML at the end.
        /// </summary>
        DataSet _DsExporting = null;
        string _ExportingFilePath = string.Empty;
        /// <summary>
        /// When empty, every row of Transfer_SysTables is loaded; otherwise only the rows whose
        /// name is in this list.
        /// </summary>
        List<string> _lstShownTables = new List<string>();
        public List<string> ShownTables
        {
            get { return _lstShownTables; }
            set { _lstShownTables = value; }
        }
        #endregion

        #region Constructor
        public GeneralExportData()
        {
            InitializeComponent();
        }
        #endregion

        #region _Private Methods
        private void FetchSysTables()
        {
            // Loads the metadata, expands each stored select query, and keeps the result sorted by
            // sequence; it must run before any lookup helper below.
            string strSelectQuery = string.Format("SELECT * FROM {0}", ImportExportCommon.TableNames.Transfer_SysTables.ToString());

            if (ShownTables.Count > 0)
            {
                string tblsFilter = string.Empty;
                foreach (string item in ShownTables)
                    tblsFilter += string.Format("'{0}', ", item);

                // Example: ShownTables {"A","B"} gives "'A', 'B', "; Trim leaves "'A', 'B'," and
                // the loop strips the trailing comma, giving "'A', 'B'".
                tblsFilter = tblsFilter.Trim();
                for (; tblsFilter.EndsWith(","); tblsFilter = tblsFilter.Substring(0, tblsFilter.Length - 1)) ;
                strSelectQuery += string.Format(" WHERE {0} IN ({1})", ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString(), tblsFilter);
            }

            // Rows are fetched in select-query sequence so that placeholder expansion sees them in
            // that order, then sorted again by table sequence below.
            strSelectQuery += string.Format(" ORDER BY {0}", ImportExportCommon.SysTablesColumns.Transfer_TableSelectQuerySequence.ToString());
            DataTable dt = ImportExportCommon.FetchDataFromDB(this.ConnString, strSelectQuery, ImportExportCommon.TableNames.Transfer_SysTables.ToString());

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string selectQuery = GeneralModules.GetTableCellString(dt, ImportExportCommon.SysTablesColumns.Transfer_TableSelectQuery.ToString(), i);
                int indxOfInclSubQuery = selectQuery.IndexOf("@Query_");
                bool haveAnyMoreSubQuery = true;
                // Expands one placeholder per pass; stops when none are left or MakeSelectQuery
                // reports it could not expand one, so an unknown name leaves its placeholder in
                // the text.
                while (indxOfInclSubQuery >= 0 & haveAnyMoreSubQuery)
                {
                    haveAnyMoreSubQuery = MakeSelectQuery(dt, ref selectQuery);
                    indxOfInclSubQuery = selectQuery.IndexOf("@Query_");
                }

                // The expanded text replaces the stored query in the row, so later reads of
                // Transfer_TableSelectQuery get the full filter.
                dt.Rows[i][ImportExportCommon.SysTablesColumns.Transfer_TableSelectQuery.ToString()] = selectQuery;
            }

            dt.DefaultView.Sort = ImportExportCommon.SysTablesColumns.Transfer_SysTableSequence.ToString();
            this._DtSysTables = dt.DefaultView.ToTable();
        }

        /// <summary>
        /// Builds and runs "SELECT * FROM view where orderBy" for one table and, when the table is
        /// marked for logging, a second statement in the same batch that writes one Transfer_Logs
        /// row per selected row.
        /// </summary>
        private DataTable FetchData(string tableName, string viewName, string where, string orderBy)
        {
            where = where.Replace("@Param_StartDate@", string.Format("'{0}'", ReadOnUi(() => dttFrom.GregorianValue).ToShortDateString()));
            where = where.Replace("@Param_EndDate@", string.Format("'{0}'", ReadOnUi(() => dttTo.GregorianValue).ToShortDateString()));

            // The where argument holds the whole clause text, including its WHERE keyword, not
            // just a condition.
            string strSelectQuery = string.Format("SELECT * FROM {0} {1}", viewName, where);
            if (!string.IsNullOrEmpty(orderBy))
                strSelectQuery += " " + orderBy;

            if (MustAddLog(_DtSysTables, tableName))
            {
                // The PK column name is put in the SELECT list unquoted, so each log row gets that
                // row's key value cast to NUMERIC; the user text has its single quotes doubled so
                // it stays one literal.
                string afterInexColValues = string.Format("'{0}', '{1}', {2}, {3}, CAST({4} AS NUMERIC), {5}, N'{6}', '{7}'",
                    this.SysName, tableName, (short)ImportExportCommon.LogStatus.ToDestination, ReadOnUi(() => this.DestinationBranchID), GetTablePkColumnName(_DtSysTables, tableName),
                    "NULL", (this.UserDesc ?? string.Empty).Replace("'", "''"), DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString());
                strSelectQuery += string.Format("; INSERT INTO {0} SELECT {1} FROM {2} {3}", ImportExportCommon.TableNames.Transfer_Logs.ToString(), afterInexColValues, viewName, where);
            }

            DataTable dt = Dalvonor.QUARERIO.SharedGeneralLedger.ImportExport.ImportExportCommon.FetchDataFromDB(this.ConnString, strSelectQuery, tableName);
            return dt;
        }

        /// <summary>
        /// Runs read on the UI thread through Invoke when called from the worker, and directly
        /// otherwise; FetchData needs this because it reads the date pickers and the destination
        /// combo.
        /// </summary>
        private T ReadOnUi<T>(Func<T> read)
        {
            return this.InvokeRequired ? (T)this.Invoke(read) : read();
        }

        /// <summary>
        /// Returns the detail rows linked to the selected header row, or an empty table when the
        /// row is not a record, the table has no metadata, or the detail grid is hidden.
        /// </summary>
        private DataTable FetchDetailsData(string headerTableName, GridEXRow row)
        {
            if (row != null && row.RowType == RowType.Record)
            {
                DataRow[] drs = this._DtSysTables.Select(string.Format("{0}='{1}'", ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString(), headerTableName));
                if (drs != null && drs.Length > 0 && this.grdDetails.Visible)
                {
                    string detailViewName = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TableDetailView]);
                    string linkingColName = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_DetailLinkingColName]);
                    string headerPKColName = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TablePkColumnName]);
                    // Example: linking column HeaderID and header PK value 42 give "WHERE
                    // HeaderID=42"; the value is inserted without quotes.
                    string where = string.Format("WHERE {0}={1}", linkingColName, row.Cells[headerPKColName].Value.ToString());
                    string orderBy = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_DetailTableSelectQueryOrderBy]);

                    string dStrSelectQuery = string.Format("SELECT * FROM {0} {1}", detailViewName, where);
                    if (!string.IsNullOrEmpty(orderBy))
                        dStrSelectQuery += " " + orderBy;

                    return Dalvonor.QUARERIO.SharedGeneralLedger.ImportExport.ImportExportCommon.FetchDataFromDB(this.ConnString, dStrSelectQuery);
                }
            }

            return new DataTable();
        }

        /// <summary>
        /// Looks up the first metadata row matching both SysName and the table name, and returns
        /// its select query or an empty string when none match.
        /// </summary>
        private string GetTableSelectQuery(DataTable dtSysTables, string tableName)
        {
            DataRow[] drs = dtSysTables.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                ImportExportCommon.SysTablesColumns.Transfer_SysTableSystem.ToString(), this.SysName,
                ImportExportCommon.SysTablesColumns.Transfer_SysTableName, tableName));

            if (drs != null && drs.Length > 0)
            {
                return GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TableSelectQuery]);
            }

            return string.Empty;
        }

        /// <summary>
        /// Same lookup as GetTableSelectQuery, but returns the table's primary key column name.
        /// </summary>
        private string GetTablePkColumnName(DataTable dtSysTables, string tableName)
        {
            DataRow[] drs = dtSysTables.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                ImportExportCommon.SysTablesColumns.Transfer_SysTableSystem.ToString(), this.SysName,
                ImportExportCommon.SysTablesColumns.Transfer_SysTableName, tableName));

            if (drs != null && drs.Length > 0)
            {
                return GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TablePkColumnName]);
            }

            return string.Empty;
        }

        /// <summary>
        /// Same lookup, but returns the Transfer_MustAddLog flag, false when the table has no
        /// metadata row.
        /// </summary>
        private bool MustAddLog(DataTable dtSysTables, string tableName)
        {
            DataRow[] drs = dtSysTables.Select(string.Format("{0}='{1}' AND {2}='{3}'",
                ImportExportCommon.SysTablesColumns.Transfer_SysTableSystem.ToString(), this.SysName,
                ImportExportCommon.SysTablesColumns.Transfer_SysTableName, tableName));

            if (drs != null && drs.Length > 0)
            {
                return GeneralModules.ConvertObjectToBool(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_MustAddLog]);
            }

            return false;
        }

        private bool MakeSelectQuery(DataTable dtSysTables, ref string selectQuery)
        {
            int indxOfInclSubQuery = selectQuery.IndexOf("@Query_");
            bool resultdValue = true;
            if (indxOfInclSubQuery >= 0)
            {
                resultdValue = false;
                string subQryName = string.Empty;
                int subQryNameStartIndx = indxOfInclSubQuery + "@Query_".Length;

                try
                {
                    // A missing closing @ makes IndexOf return -1, the length negative and
                    // Substring throw; the catch turns that into an empty name.
                    subQryName = selectQuery.Substring(subQryNameStartIndx, selectQuery.IndexOf("@", subQryNameStartIndx) - subQryNameStartIndx);
                }
                catch
                {
                    subQryName = string.Empty;
                }

                if (!string.IsNullOrEmpty(subQryName))
                {
                    string subQuery = GetTableSelectQuery(dtSysTables, subQryName);
                    if (!string.IsNullOrEmpty(subQuery))
                    {
                        // Replace changes every copy of this token, not only the first one found.
                        selectQuery = selectQuery.Replace("@Query_%@".Replace("%", subQryName), subQuery);
                        resultdValue = true;
                    }
                }
            }

            return resultdValue;
        }

        /// <summary>
        /// Example with the designer sizes: grpMain 410 and btnSave 23 give grdRows 357 when the
        /// detail grid is hidden, and 410 - 177 - 23 - 30 = 180 when it is shown.
        /// </summary>
        private void SetDetailsGridVisibility(bool visibility)
        {
            this.grdDetails.Visible = visibility;

            if (!visibility)
                this.grdRows.Height = (grpMain.Height - btnSave.Height - 30);
            else
                this.grdRows.Height = grpMain.Height - this.grdDetails.Height - btnSave.Height - 30;
        }

        private void SetStatusLabel()
        {
            // Guards the index so a stale or finished position never reads past the metadata rows.
            if (this._CurrentTableIndex >= 0 && this._CurrentTableIndex < this._DtSysTables.Rows.Count)
            {
                string tblDesc = GeneralModules.GetTableCellString(this._DtSysTables, ImportExportCommon.SysTablesColumns.Transfer_SysTableDesc.ToString(), this._CurrentTableIndex);
                picWait.Visible = true;
                lblStatus.Visible = true;
                lblStatus.Text = "در حال انتقال " + tblDesc + " ...";
            }
        }

        /// <summary>
        /// Reads the current branch's description; an empty result throws, which stops Load before
        /// any other setup. It also fills lblCurrentBranch, which AddExportingMetaData reads later.
        /// </summary>
        private void ValidateBranchID()
        {
            string query = string.Format("SELECT {0} FROM {1} WHERE {2}={3}"
                , ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchDesc.ToString()
                , ImportExportCommon.TableNames.Transfer_Branchs.ToString()
                , ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchID.ToString()
                , this.BranchID);

            string branchName = GeneralModules.ConvertObjectToString(ImportExportCommon.ExecuteQueryScalar(this.ConnString, query));
            if (string.IsNullOrEmpty(branchName))
                throw new Exception("شعبه جاری مشخص نشده است");

            lblCurrentBranch.Text = string.Format("< {0} >", branchName);
        }

        /// <summary>
        /// Binds every branch except the current one, so the destination can never be the source.
        /// </summary>
        private void FilCmbDestinationBranches()
        {
            string query = string.Format("SELECT * FROM {0} WHERE {1} <> {2}"
                , ImportExportCommon.TableNames.Transfer_Branchs.ToString()
                , ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchID.ToString()
                , this.BranchID);

            DataTable dt = ImportExportCommon.FetchDataFromDB(this.ConnString, query);

            this.cmbDestinationBranch.ValueMember = ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchID.ToString();
            this.cmbDestinationBranch.DisplayMember = ImportExportCommon.Transfer_BranchsColumns.Transfer_BranchDesc.ToString();
            this.cmbDestinationBranch.DataSource = dt;
        }

        /// <summary>
        /// Writes a key/value table describing the export (branches, system, user text, creation
        /// time), replacing any earlier one so it appears exactly once.
        /// </summary>
        private void AddExportingMetaData()
        {
            if (_DsExporting.Tables.Contains("DataSetInfoTable"))
                _DsExporting.Tables.Remove("DataSetInfoTable");

            _DsExporting.Tables.Add("DataSetInfoTable");
            _DsExporting.Tables["DataSetInfoTable"].TableName = "DataSetInfoTable";
            _DsExporting.Tables["DataSetInfoTable"].Columns.Add("DataSetInfoColKeyName");
            _DsExporting.Tables["DataSetInfoTable"].Columns.Add("DataSetInfoColKeyValue");

            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "SourceBranchID", this.BranchID });
            // Takes the name back from the label text set by ValidateBranchID, stripping the angle
            // brackets around it.
            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "SourceBranchDesc", lblCurrentBranch.Text.Replace("<", "").Replace(">", "").Trim() });
            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "DestinationBranchID", this.DestinationBranchID });
            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "DestinationBranchDesc", this.cmbDestinationBranch.Text });
            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "SysName", this.SysName });
            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "UserDesc", this.UserDesc });
            _DsExporting.Tables["DataSetInfoTable"].Rows.Add(new object[] { "CreateDateTime", DateTime.Now });
        }
        #endregion

        #region Events

        #region Controls
        private void GeneralExportData_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where nothing is connected and the queries would fail.
            if (!this.DesignMode)
            {
                ValidateBranchID();
                FilCmbDestinationBranches();
                SetDetailsGridVisibility(false);
                FetchSysTables();
                cmbTables.ValueMember = ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString();
                cmbTables.DisplayMember = ImportExportCommon.SysTablesColumns.Transfer_SysTableDesc.ToString();
                // Clone copies the schema only; the non-base rows are copied in, so base tables
                // can be exported but not chosen for preview.
                DataTable dt = _DtSysTables.Clone();
                // Formats the flag as False, which DataTable.Select compares as a boolean literal.
                DataRow[] drs = _DtSysTables.Select(string.Format("{0}={1}", ImportExportCommon.SysTablesColumns.Transfer_TableIsBase.ToString(), false));
                foreach (DataRow item in drs)
                    dt.Rows.Add(item.ItemArray);

                cmbTables.DataSource = dt;

                 Form fm = this.FindForm();
                 if (fm != null)
                 {
                     fm.FormClosed += new FormClosedEventHandler(form_FormClosed);
                 }
            }
        }

        /// <summary>
        /// Stops a running export step and disposes the worker and the hosting form once the form
        /// has closed.
        /// </summary>
        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.backgroundWorker1.CancelAsync();
            this.backgroundWorker1.Dispose();
            (sender as Form).Dispose();
        }

        /// <summary>
        /// Previews the chosen table with the same FetchData call the export uses, so a logged
        /// table also gets log rows from a preview.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string tableName = GeneralModules.ConvertObjectToString(cmbTables.SelectedValue);
            DataRow[] drs = this._DtSysTables.Select(string.Format("{0}='{1}'", ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString(), tableName));
            if (drs != null && drs.Length > 0)
            {
                string viewName = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TableViewName]);
                string where = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TableSelectQuery]);
                string orderBy = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TableSelectQueryOrderBy]);
                string detailViewName = GeneralModules.ConvertObjectToString(drs[0][(int)ImportExportCommon.SysTablesColumns.Transfer_TableDetailView]);

                DataTable dt = FetchData(tableName, viewName, where, orderBy);
                // Raised before binding so the host can set up columns for this table.
                if (InitGrid != null)
                    InitGrid(this.grdRows, tableName);
                this.grdRows.DataSource = dt;
                
                // The detail grid is shown only when the table has a detail view, and
                // FetchDetailsData reads this visibility.
                SetDetailsGridVisibility(!string.IsNullOrEmpty(detailViewName));
                if (!string.IsNullOrEmpty(detailViewName))
                {
                    if (InitDetailGrid != null)
                        InitDetailGrid(this.grdDetails, tableName);
                }
            }
        }

        /// <summary>
        /// Refreshes the detail grid for the header row that is now selected.
        /// </summary>
        private void grdRows_SelectionChanged(object sender, EventArgs e)
        {
            string tableName = GeneralModules.ConvertObjectToString(cmbTables.SelectedValue);
            this.grdDetails.DataSource = FetchDetailsData(tableName, this.grdRows.GetRow());
        }

        /// <summary>
        /// Needs a destination branch and a target file, then resets the export state and starts
        /// the timer loop at the first metadata row.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.DestinationBranchID <= 0)
            {
                MessageBox.ShowMessage("لطفا شعبه مقصد را مشخص کنید");
                return;
            }

            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                _ExportingFilePath = saveFileDialog1.FileName;
                _DsExporting = new DataSet();
                // Runs before any table is fetched, so log rows dated from the From date onward
                // are cleared before the export writes its own.
                DeleteTransferLogsTblBigerDateFrom();
                AddExportingMetaData();
                _CurrentTableIndex = 0;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Deletes log rows whose Transfer_LogDateTime is on or after the From date.
        /// </summary>
        private void DeleteTransferLogsTblBigerDateFrom()
        {
            string strSelectQuery = "DELETE FROM Transfer_Logs where Transfer_LogDateTime >= '" + this.dttFrom.GregorianValue.ToShortDateString() + "'";
            ImportExportCommon.ExecuteQueryScalar(this.ConnString, strSelectQuery);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // While an export runs the timer is paused during the confirmation, so no new table
            // starts; any answer but Yes resumes it.
            if (timer1.Enabled)
            {
                timer1.Enabled = false;
                if (MessageBox.ShowMessage("آیا مطمئن هستید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    timer1.Enabled = true;
                    return;
                }
                this.backgroundWorker1.CancelAsync();
            }

            this.FindForm().Close();
        }
        #endregion

        #region Delegates & Events
        /// <summary>
        /// Raised by btnSearch_Click so the host can set up grdRows for the chosen table.
        /// </summary>
        public delegate void OnInitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grd, string tableName);
        public event OnInitGrid InitGrid;

        /// <summary>
        /// Raised only when the chosen table has a detail view.
        /// </summary>
        public delegate void OnInitDetailGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grdDetail, string tableName);
        public event OnInitDetailGrid InitDetailGrid;
        #endregion
        #endregion

        /// <summary>
        /// Disabling the timer first makes sure only one table is in flight; RunWorkerCompleted
        /// turns it on again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            // Past the last row: the DataSet is written to the chosen file and the index goes back
            // to -1.
            if (_CurrentTableIndex >= this._DtSysTables.Rows.Count)
            {
                _CurrentTableIndex = -1;
                _DsExporting.WriteXml(_ExportingFilePath);
                MessageBox.ShowMessage("عملیات مورد نظر ، انجام شد");
                picWait.Visible = false;
                lblStatus.Visible = false;
            }
            else if (_CurrentTableIndex >= 0)
            {
                SetStatusLabel();
                // The DoWork handler is attached here and removed in RunWorkerCompleted, so each
                // run has exactly one.
                this.backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
                this.backgroundWorker1.RunWorkerAsync();
            }
        }
        
        /// <summary>
        /// Runs off the UI thread; the table is added under its metadata name because FetchData
        /// names the DataTable after it.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (_CurrentTableIndex >= 0 && _CurrentTableIndex < this._DtSysTables.Rows.Count)
            {
                string tableName = GeneralModules.GetTableCellString(this._DtSysTables, ImportExportCommon.SysTablesColumns.Transfer_SysTableName.ToString(), _CurrentTableIndex);
                // The export reads the Transfer_SysTableViewName column, while the preview in
                // btnSearch_Click reads Transfer_TableViewName.
                string viewName = GeneralModules.GetTableCellString(this._DtSysTables, ImportExportCommon.SysTablesColumns.Transfer_SysTableViewName.ToString(), _CurrentTableIndex);
                string orderBy = GeneralModules.GetTableCellString(this._DtSysTables, ImportExportCommon.SysTablesColumns.Transfer_TableSelectQueryOrderBy.ToString(), _CurrentTableIndex);
                string where = GeneralModules.GetTableCellString(this._DtSysTables, ImportExportCommon.SysTablesColumns.Transfer_TableSelectQuery.ToString(), _CurrentTableIndex);
                _DsExporting.Tables.Add(FetchData(tableName, viewName, where, orderBy));
            }
        }

        /// <summary>
        /// On error the loop stops with the index at -1 and nothing is written; on success it moves
        /// to the next row and restarts the timer.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.backgroundWorker1.DoWork -= new DoWorkEventHandler(backgroundWorker1_DoWork);
            if (e.Error != null)
            {
                _CurrentTableIndex = -1;
                picWait.Visible = false;
                lblStatus.Visible = false;
                MessageBox.ShowMessage(e.Error.Message);
                return;
            }
            _CurrentTableIndex++;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Shows a notice, reads the latest Transfer_LogDateTime as text, deletes log rows on or
        /// after the From date through DeleteTransferLogsTblBigerDateFrom, then shows the read
        /// value followed by the shamsi text of date.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string text = "اطلاعات تغييرات دوم در تاريخ 90/06/29 براي حذف اطلاعات اضافي";
            MessageBox.ShowMessage(text, "انتقال اطلاعات");

            string queryStr = "select MAX(Transfer_LogDateTime) As MaxDate from Transfer_Logs ";
            string maxDate = ImportExportCommon.ExecuteQueryScalar(this.ConnString, queryStr);


            DateTime date = new DateTime();

            DeleteTransferLogsTblBigerDateFrom();

            text = "اخرين تاريخ ساخته شده " + maxDate;
            maxDate = DateHelper.ConvertMiladiToShamsi(date);
            text = text + maxDate;
            MessageBox.ShowMessage(text, "انتقال اطلاعات");
        }
    }
}
