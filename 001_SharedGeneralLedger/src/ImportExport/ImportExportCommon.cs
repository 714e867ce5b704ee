/*
 * Shared names and enums for import and export, plus two helpers that run a SQL command against
 * PostgreSQL through Npgsql. Each helper opens its own connection from the given string, gives the
 * command the connection's timeout, disposes the connection before returning, and shows any
 * exception's message in a message box instead of throwing. Callers therefore cannot detect a
 * failed query by catching exceptions and must judge what comes back.
 */
using System;
using System.Reflection.Emit;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.ImportExport
{
    public class ImportExportCommon
    {
        /// <summary>
        /// By declaration order, None = 0, Exist = 1, Insert = 2 and Update = 3.
        /// </summary>
        public enum QueryTypes
        {
            None,
            Exist,
            Insert,
            Update
        }
        public const string CnstParamStartDate = "@Param_StartDate@";
        public const string CnstParamEndDate = "@Param_EndDate@";
        /// <summary>
        /// CnstParamQuerySelect is the leading part of CnstParamQuerySelectComplete, so searching
        /// for the shorter prefix also finds the complete form.
        /// </summary>
        public const string CnstParamQuerySelect = "@Query_";
        public const string CnstParamQuerySelectComplete = "@Query_%@";
        public const string CnstParamID = "@Param_ID";
        public const string CnstProtocolDataSetInfoTableName = "DataSetInfoTable";
        public const string CnstProtocolDataSetInfoColKeyName = "DataSetInfoColKeyName";
        public const string CnstProtocolDataSetInfoColKeyValue = "DataSetInfoColKeyValue";
        public const string CnstProtocolDataSetSourceBranchID = "SourceBranchID";
        public const string CnstProtocolDataSetSourceBranchDesc = "SourceBranchDesc";
        public const string CnstProtocolDataSetDestinationBranchID = "DestinationBranchID";
        public const string CnstProtocolDataSetDestinationBranchDesc = "DestinationBranchDesc";
        public const string CnstProtocolDataSetSysName = "SysName";
        public const string CnstProtocolDataSetUserDesc = "UserDesc";
        public const string CnstProtocolDataSetCreateDateTime = "CreateDateTime";
        public enum TableNames
        {
            Transfer_SysTables,
            Transfer_RelationInfo,
            Transfer_Branchs,
            Transfer_Logs
        }
        public enum RelationTableColumns
        {
            Transfer_RelationOwnerTableName,
            Transfer_RalationOwnerColumnName,
            Transfer_RelationSequence,
            Transfer_RalationReferTableName,
            Transfer_RalationReferColumnName
        }
        /// <summary>
        /// Twenty-six members numbered 0 to 25 by order, so inserting one mid-list renumbers every
        /// member after it.
        /// </summary>
        public enum SysTablesColumns
        {
            Transfer_SysTableName,
            Transfer_SysTableSystem,
            Transfer_SysTableViewName,
            Transfer_SysTableDesc,
            Transfer_SysTableSequence,
            Transfer_SysTableWriteMode,
            Transfer_TableSelectQuery,
            Transfer_TableSelectQueryOrderBy,
            Transfer_TableSelectQuerySequence,
            Transfer_TableIsBase,
            Transfer_TablePK,
            Transfer_TableDetailTableName,
            Transfer_TableDetailViewName,
            Transfer_TableDetailFK,
            Transfer_TableDetailOrderBy,
            Transfer_TableExistQuery,
            Transfer_TableInsertQuery,
            Transfer_TableUpdateQuery,
            Transfer_TableMessageQuery,
            Transfer_SysTableAddLog,
            Transfer_TableDetailView,
            Transfer_DetailLinkingColName,
            Transfer_TablePkColumnName,
            Transfer_DetailTableSelectQueryOrderBy,
            Transfer_MustAddLog,
            Transfer_TableViewName,
        }
        /// <summary>
        /// Starts at 1 (OverWrite = 1, Cancel = 2, Confirm = 3), so the default value 0 matches no
        /// member.
        /// </summary>
        public enum WriteModes
        {
            OverWrite = 1,
            Cancel,
            Confirm
        }
        public enum LogStatus
        {
            ToDestination = 1
        }
        /// <summary>
        /// Export = 1 and Import = 2; as with WriteModes, zero matches no member.
        /// </summary>
        public enum LogModes
        {
            Export = 1,
            Import
        }
        public enum ConnectionModes
        {
            New,
            DisposeAndCommit,
            DisposeAndRollBack
        }
        /// <summary>
        /// Transfer_SysTableSystem and Transfer_SysTableName are 1 and 2 here but 1 and 0 in
        /// SysTablesColumns, so the same name does not mean the same value.
        /// </summary>
        public enum Transfer_LogsColumns
        {
            Transfer_LogID,
            Transfer_SysTableSystem,
            Transfer_SysTableName,
            Transfer_LogMode,
            Transfer_BranchID,
            Transfer_LogPkID,
            Transfer_LogPkMatchID,
            Transfer_LogUserDesc,
            Transfer_LogDateTime,
        }
        public enum Transfer_BranchsColumns
        {
            Transfer_BranchID,
            Transfer_BranchDesc
        }
        #region DataBase

        /// <summary>
        /// No explicit Open is needed, because Fill opens a closed connection and closes it again.
        /// On failure the message is shown and the table is returned with whatever Fill loaded,
        /// possibly no rows or columns.
        /// </summary>
        public static System.Data.DataTable FetchDataFromDB(string connectionString, string command, string returnTableName)
        {
            Npgsql.NpgsqlConnection sqlConnection = new Npgsql.NpgsqlConnection(connectionString);
            Npgsql.NpgsqlDataAdapter sqlDataAdapter = new Npgsql.NpgsqlDataAdapter(command, sqlConnection);
            System.Data.DataTable dtReturn = null;
            sqlDataAdapter.SelectCommand.CommandTimeout = sqlConnection.ConnectionTimeout;
            // A null or empty name gives an unnamed table.
            if (!string.IsNullOrEmpty(returnTableName))
                dtReturn = new System.Data.DataTable(returnTableName);
            else
                dtReturn = new System.Data.DataTable();
            try
            {
                sqlDataAdapter.Fill(dtReturn);
            }
            catch (Exception exp)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(exp.Message);
            }

            if (sqlConnection.State != System.Data.ConnectionState.Closed)
                sqlConnection.Close();
            sqlConnection.Dispose();
            return dtReturn;
        }
        public static System.Data.DataTable FetchDataFromDB(string connectionString, string command)
        {
            return FetchDataFromDB(connectionString, command, string.Empty);
        }

        /// <summary>
        /// Returns the first column of the first row converted to a string; if opening or executing
        /// fails, the initial empty string is what gets converted.
        /// </summary>
        public static string ExecuteQueryScalar(string connectionString, string command)
        {
            Npgsql.NpgsqlConnection sqlConnection = new Npgsql.NpgsqlConnection(connectionString);
            Npgsql.NpgsqlCommand sqlCommand = new Npgsql.NpgsqlCommand(command, sqlConnection);
            object objReturn = string.Empty;
            sqlCommand.CommandTimeout = sqlConnection.ConnectionTimeout;
            try
            {
                sqlConnection.Open();
                objReturn = sqlCommand.ExecuteScalar();
                sqlConnection.Close();
            }
            catch (Exception exp)
            {
                // The exception may come after Open succeeded, so the connection is closed on this
                // path too.
                if (sqlConnection.State != System.Data.ConnectionState.Closed)
                    sqlConnection.Close();
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(exp.Message);
            }
            sqlConnection.Dispose();
            return GeneralModules.ConvertObjectToString(objReturn);
        } 
        #endregion
    }
}
