/*
 * Lists the temporary financial documents of one financial entity, shows the items of the selected
 * document, and lets the user delete or group the selected documents through stored procedures. On
 * Load the host first gets the header grid through OnInitHeaderGrid, then the default columns of
 * both grids are added, and if SelectedTempDocID is set the search runs at once for that single
 * document. btnSearch_Click builds a SELECT over FinTempDocs, optionally left-joined to a base
 * table named in the entity's FinEntityInfo row, with a computed boolean column that marks
 * documents already grouped. That flag blocks deleting or grouping such rows, and both actions
 * rerun the search afterwards to refresh the grids. ConnString and FinEntityID must be set before
 * Load, because Load may query the database.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using SqlConnection = Npgsql.NpgsqlConnection;
using SqlDataAdapter = Npgsql.NpgsqlDataAdapter;
using SqlCommand = Npgsql.NpgsqlCommand;
using System.Drawing;
using System.Windows.Forms;
using static Dalvonor.QUARERIO.CLRCommon.FinEntityInfo.Common;
using Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;
using MGS.Infra.Tiers;
using MGS.Infra.UI.Messages;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

namespace Dalvonor.QUARERIO.SharedGeneralLedger.FinTempDocs
{
    public partial class FinTempDocsManager : UserControl
    {
        /// <summary>
        /// Lets the host adjust the header grid; it is raised once in Load, before the default
        /// columns are added, so anything the handler adds comes ahead of them.
        /// </summary>
        public delegate void DlgOnInitHeaderGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid grd);
        public event DlgOnInitHeaderGrid OnInitHeaderGrid;

        /// <summary>
        /// Raised by the "registered documents" button; the control itself does nothing else on
        /// that click, so the host decides what to show.
        /// </summary>
        public delegate void DlgOnShowRegisteredDocs(object sender,EventArgs e);
        public event DlgOnShowRegisteredDocs OnShowRegisteredDocs;

        /// <summary>
        /// Alias of the computed grouped flag: the search query produces it, InitGridHeaderDefaults
        /// binds a checkbox column to it, and the delete and group handlers read it by this key to
        /// refuse grouped rows.
        /// </summary>
        private const string Cnst_HasFinDocColumnName = "Col_HasFinDocColumnName";
        /// <summary>
        /// Zero means no preset document; a value above zero makes Load lock the filters and
        /// restricts every search to that one FinTempDocID.
        /// </summary>
        private decimal _SelectedTempDocID = 0;
        /// <summary>
        /// Filters the search, selects the FinEntityInfo row, and is passed to both stored
        /// procedures.
        /// </summary>
        private decimal _FinEntityID = 0;
        /// <summary>
        /// Sent as the period parameter of the grouping procedure.
        /// </summary>
        private decimal _PeriodID = 0;
        /// <summary>
        /// Sent only to TransferFinTransactionsTemp in the direct-registration branch of grouping.
        /// </summary>
        private long _FinPeriodID=0;
        private object _CurrencyID = DBNull.Value;
        /// <summary>
        /// Each query opens its own Npgsql connection from this string; nothing keeps a connection
        /// between calls.
        /// </summary>
        private string _ConnString = string.Empty;
        /// <summary>
        /// Its SQL is used only when the base-table join is active; in every other case the search
        /// orders by FinTempDocID.
        /// </summary>
        private OrderBy _OrderByCustom = null;
        /// <summary>
        /// SysName and SysDesc are handed unchanged to the grouping procedure.
        /// </summary>
        private string _SysName = string.Empty;
        private string _SysDesc = string.Empty;

        public FinTempDocsManager()
        {
            InitializeComponent();
        }
        #region Properties
        public decimal SelectedTempDocID
        {
            get { return _SelectedTempDocID; }
            set { _SelectedTempDocID = value; }
        }
        public decimal FinEntityID
        {
            get { return _FinEntityID; }
            set { _FinEntityID = value; }
        }
        public decimal PeriodID         {
            get { return _PeriodID; }
            set { _PeriodID = value; }
        }

        public long FinPeriodID
        {
            get { return _FinPeriodID; }
            set { _FinPeriodID = value; }
        }

        /// <summary>
        /// The setter turns null into DBNull.Value, so the property never returns null.
        /// </summary>
        public object CurrencyID
        {
            get { return _CurrencyID; }
            set
            {
                if (value != null)
                    _CurrencyID = value;
                else
                    _CurrencyID = DBNull.Value;
            }
        }

        public string ConnString
        {
            get { return _ConnString; }
            set { _ConnString = value; }
        }
        public OrderBy OrderByCustom
        {
            get { return _OrderByCustom; }
            set { _OrderByCustom = value; }
        }

        public string SysName
        {
            get { return _SysName; }
            set { _SysName = value; }
        }

        public string SysDesc
        {
            get { return _SysDesc; }
            set { _SysDesc = value; }
        }
        #endregion Properties

        #region EventHandler
        /// <summary>
        /// Order matters: the host hook sees the grid before the defaults are built, and the
        /// preset-document search needs both grids' columns to exist first.
        /// </summary>
        private void FinTempDocsManager_Load(object sender, EventArgs e)
        {
            if(OnInitHeaderGrid!=null)
                OnInitHeaderGrid(this.grdHeader);
            InitGridHeaderDefaults();
            InitGridDetails();
            //----------------------------- SelectedTempDocID ---------------------------------
            if (SelectedTempDocID > 0)
            {
                // With a preset document the date filter is unchecked and disabled, and the search
                // button is hidden. The search is therefore run here, since the user has no way to
                // start it.
                chkDateFilter.Checked = false;
                btnSearch.Visible = false;
                chkDateFilter.Enabled = false;
                btnSearch_Click(btnSearch, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The pickers start disabled in the designer. The search adds the date condition and its
        /// parameters only while this box is checked.
        /// </summary>
        private void chkDateFilter_CheckedChanged(object sender, EventArgs e)
        {
            dttFrom.Enabled = chkDateFilter.Checked;
            dttTo.Enabled = chkDateFilter.Checked;
        }
        /// <summary>
        /// Reads FinTempDocID from the current header row. Items are loaded only for an ID above
        /// zero; otherwise the details grid keeps whatever it showed before.
        /// </summary>
        private void grdHeader_SelectionChanged(object sender, EventArgs e)
        {
            decimal finTempDocID = GeneralModules.ConvertObjectToDecimal(grdHeader.GetRow().Cells[FinTempDocsColumns.FinTempDocID.ToString()].Value);
            if (finTempDocID > 0)
            {
                // Splits each item's price by item type: type 1 goes to the debit alias and type 2
                // to the credit alias, and any other type shows 0 in both. For example, type 1
                // with price 500 gives debit 500 and credit 0. The aliases must match the keys in
                // InitGridDetails.
                string selectQuery = string.Format(
                                            "SELECT *, " +
                                            "(CASE {1} WHEN 1 THEN {2} ELSE 0 END) AS {3}, " +
                                            "(CASE {1} WHEN 2 THEN {2} ELSE 0 END) AS {4} " + 
                                            " FROM {0} WHERE {5}={6}",
                                            TableNames.FinTempDocItems.ToString()
                                            , FinTempDocItemsColumns.FinTempDocItemType.ToString()
                                            , FinTempDocItemsColumns.FinTempDocItemPrice.ToString()
                                            , "Col_FinTempDocItemPriceDebitColumnName"
                                            , "Col_FinTempDocItemPriceCreditColumnName"
                                            , FinTempDocItemsColumns.FinTempDocID.ToString()
                                            , finTempDocID
                                            );
                // The connection is never opened here; DataAdapter.Fill opens a closed connection
                // itself and closes it again.
                using(SqlConnection cn = new SqlConnection(this.ConnString))
                {
                    SqlDataAdapter da = new SqlDataAdapter(selectQuery, cn);
                    DataTable tbl = new DataTable();
                    da.Fill(tbl);
                    grdDetails.SetDataSource(tbl);
                }
            }
        }
        /// <summary>
        /// Draws account-code and center-code cells as centered text. These two columns and GRIDROW
        /// are owner-drawn per InitGridDetails; GRIDROW matches neither key, so it keeps default
        /// drawing.
        /// </summary>
        private void grdDetails_DrawGridArea(object sender, Janus.Windows.GridEX.DrawGridAreaEventArgs e)
        {
            if (
                e.Column.Key == FinTempDocItemsColumns.FinTempDocItemAccCode.ToString()
                ||
                e.Column.Key == FinTempDocItemsColumns.FinTempDocItemCenterCode.ToString()
                )
            {
                // Null or DBNull cells leave Handled false, so the grid draws them its own way.
                if (e.Row.Cells[e.Column].Value != null && e.Row.Cells[e.Column].Value != DBNull.Value)
                {
                    StringFormat f = new StringFormat();
                    f.Alignment = StringAlignment.Center;
                    f.LineAlignment = StringAlignment.Center;
                    string str = e.Row.Cells[e.Column].Value.ToString();
                    // The background is painted before the text, and Handled is set afterwards so
                    // the grid does not draw the value a second time on top.
                    e.PaintBackground();
                    e.Graphics.DrawString(str, e.Font, e.ForeBrush, e.Bounds, f);
                    f.Dispose();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Keeps the two grouping options exclusive: program-default grouping disables and clears
        /// all-in-one, and unchecking it enables the all-in-one choice. Both states are sent to the
        /// grouping procedure.
        /// </summary>
        private void chkDefaultGrouping_CheckedChanged(object sender, EventArgs e)
        {
            chkAllInOneDoc.Enabled = !chkDefaultGrouping.Checked;
            if (chkDefaultGrouping.Checked)
                chkAllInOneDoc.Checked = false;
        }

        /// <summary>
        /// Closes the form that hosts this control, not just the control.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }

        /// <summary>
        /// Builds the header query from the entity info and the filter checkboxes, runs it, and
        /// binds the result to grdHeader. It is also the refresh step after delete and group.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //------------------ Clear Grids -----------------
            // for speed
            DataTable t1 = grdHeader.DataSource as DataTable;
            // Clone copies only the schema, so both grids empty out but keep bound columns until
            // the new data arrives.
            DataTable t2 = grdDetails.DataSource as DataTable;
            if (t1 != null) grdHeader.SetDataSource(t1.Clone());
            if (t2 != null) grdDetails.SetDataSource(t2.Clone());
            
            
            //------------------ Base Record Data -------------

            string baseTableName = string.Empty;
            // Stay empty when the entity has no FinEntityInfo row or the row holds null or DBNull
            // in these columns; the join is then skipped.
            string baseTableFK_KeyFieldName = string.Empty;
            
            //-------------------------------------------
            DataRow finEntityInfo = this.GetFinEntityInfo();
           
            if (finEntityInfo != null)
            {
                if (finEntityInfo[FinEntityInfoColumns.FinEntityBaseTableName.ToString()] != null
                    &&
                    finEntityInfo[FinEntityInfoColumns.FinEntityBaseTableName.ToString()] != DBNull.Value
                    )
                {
                    baseTableName = finEntityInfo[FinEntityInfoColumns.FinEntityBaseTableName.ToString()].ToString();
                }
                if (finEntityInfo[FinEntityInfoColumns.FinEntityBaseTableRelatedColumn.ToString()] != null
                    &&
                    finEntityInfo[FinEntityInfoColumns.FinEntityBaseTableRelatedColumn.ToString()] != DBNull.Value
                    )
                {
                    baseTableFK_KeyFieldName = finEntityInfo[FinEntityInfoColumns.FinEntityBaseTableRelatedColumn.ToString()].ToString();
                }
            }
            //------------------------- buildding Query ---------------
            string columsList = string.Format("{0}.*", TableNames.FinTempDocs.ToString());
            string fromList = TableNames.FinTempDocs.ToString();
            // Joins only when both names are known. With base table B and column C the FROM
            // becomes "FinTempDocs LEFT OUTER JOIN B ON FinTempDocs.FinTempDocID=B.C", and B's
            // columns are appended to the select list.
            if (!string.IsNullOrEmpty(baseTableName) && !string.IsNullOrEmpty(baseTableFK_KeyFieldName))
            {
                columsList += string.Format(", {0}.*", baseTableName);
                fromList += string.Format(" LEFT OUTER JOIN {0} ON {1}.{2}={0}.{3}"
                                                                                    , baseTableName
                                                                                    , TableNames.FinTempDocs.ToString()
                                                                                    , FinTempDocsColumns.FinTempDocID.ToString()
                                                                                    , baseTableFK_KeyFieldName
                                                                                    );
            }

            // The flag is true when FinTransactionsTempHID is set and non-zero: null becomes 0 and
            // gives false, while 17 gives true.
            string selectQuery = string.Format("SELECT {0}, (CAST(COALESCE({2}, 0) AS int) <> 0) AS {3} FROM {1} ",
                                                 columsList
                                                , fromList
                                                , FinTempDocsColumns.FinTransactionsTempHID.ToString()
                                                , Cnst_HasFinDocColumnName // Grouping result column
                                                );

            // Every condition is appended with a trailing "AND ", and the clean-up after the last
            // condition strips it.
            selectQuery += "WHERE ";
            // The entity condition is always added, so the WHERE clause always has at least this
            // one test.
            selectQuery += string.Format("{0} = {1} AND ", FinTempDocsColumns.FinEntityID.ToString(), this.FinEntityID);
            if (chkDateFilter.Checked)
            {
                // The upper bound is the day after DateTo, so rows timed at any hour on the To day
                // still match, while the From day counts from its start.
                selectQuery += string.Format("{0} >= @DateFrom AND {0} < @DateTo::date + 1 AND ", 
                    FinTempDocsColumns.FinTempDocDate.ToString());
            }
            if (SelectedTempDocID > 0)
            {
                selectQuery += string.Format("{0}.{1}={2} AND ",
                    TableNames.FinTempDocs.ToString(),
                    FinTempDocsColumns.FinTempDocID.ToString()
                    , SelectedTempDocID
                    );
            }
            // Shown checked by default, so only documents without a grouping header are listed
            // unless the user unticks it.
            if (chkNotGrouped.Checked)
            {
                selectQuery += string.Format("{0}.{1} IS NULL AND ",
                    TableNames.FinTempDocs.ToString(),
                    FinTempDocsColumns.FinTransactionsTempHID.ToString() // Grouping result column
                    );
            }

            // Keeps only documents that have a matching base-table row, which turns the left join
            // into an effective inner match.
            if (!string.IsNullOrEmpty(baseTableName) && !string.IsNullOrEmpty(baseTableFK_KeyFieldName))
            {
                selectQuery += string.Format("{0}.{1} IS NOT NULL AND ", baseTableName, baseTableFK_KeyFieldName);
            }

            // Trim drops the trailing space. Then "WHERE" (5 chars) or "AND" (3 chars) is cut off,
            // in that order. For example "... FinEntityID = 5 AND " becomes "... FinEntityID = 5
            // ", and the space left before the cut separates the ORDER BY that follows.
            selectQuery = selectQuery.Trim();
            if (selectQuery.ToUpper().EndsWith("WHERE")) selectQuery = selectQuery.Substring(0, selectQuery.Length - 5);
            if (selectQuery.ToUpper().EndsWith("AND")) selectQuery = selectQuery.Substring(0, selectQuery.Length - 3);

            if (OrderByCustom != null &&
                !string.IsNullOrEmpty(baseTableName) &&
                !string.IsNullOrEmpty(baseTableFK_KeyFieldName))
            {
                // Custom ordering applies only with the base-table join, since that SQL may refer
                // to base-table columns.
                selectQuery += OrderByCustom.SQL; // زمانی كه هم از جدول پایه استفاده شود
            }
            else
            {
                selectQuery += string.Format("ORDER BY {0}.{1}", TableNames.FinTempDocs.ToString(), FinTempDocsColumns.FinTempDocID.ToString());
            }
            
            // Parameters are added only when the date filter is on, matching the only case in
            // which the placeholders appear in the text.
            using (SqlConnection cn = new SqlConnection(ConnString))
            {
                SqlDataAdapter da = new SqlDataAdapter(selectQuery, cn);
                if (chkDateFilter.Checked)
                {
                    da.SelectCommand.Parameters.AddWithValue("@DateFrom", dttFrom.GregorianValue);
                    da.SelectCommand.Parameters.AddWithValue("@DateTo", dttTo.GregorianValue);
                }
                DataTable tbl = new DataTable();
                da.Fill(tbl);
                grdHeader.SetDataSource(tbl);
            }
        }

        /// <summary>
        /// Needs a selection and a confirmation. If any selected row is flagged as grouped, the
        /// whole delete stops before any database call, so no partial delete happens.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (grdHeader.SelectedItems.Count <= 0)
            {
                MessageBox.ShowMessage("لطفا سطرهای مورد نظر را انتخاب نمایید");
                return;
            }
            if (MessageBox.ShowMessage("آیا مطمئن هستید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            List<decimal> list = new List<decimal>();
            for (int i = 0; i < grdHeader.SelectedItems.Count; i++)
            {
                if (Convert.ToBoolean(grdHeader.SelectedItems[i].GetRow().Cells[Cnst_HasFinDocColumnName].Value))
                {
                    MessageBox.ShowMessage("شما قادر به حذف اسناد گروه بندی شده نمی باشید");
                    return;
                }
                list.Add(Convert.ToDecimal(grdHeader.SelectedItems[i].GetRow().Cells[FinTempDocsColumns.FinTempDocID.ToString()].Value));
            }
            // All selected IDs travel as one serialized string in a single procedure call.
            string serializedFinTempDocIDs = GetParamIDSerialized(list);
            using (SqlConnection cn = new SqlConnection(ConnString))
            {
                try
                {
                    cn.Open();
                    // The procedure takes the entity ID and the ID list. The search is rerun only
                    // after it succeeds; an exception skips the refresh and propagates after the
                    // connection is closed.
                    SqlCommand cmd = new SqlCommand(UserDefunedFunctionAndSps.CLR_DeleteFromTempDoc_Runner.ToString(), cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue(DeleteFromTempDocParams.finEntityID.ToString(), FinEntityID);
                    cmd.Parameters.AddWithValue(DeleteFromTempDocParams.finTempDocIDs.ToString(), serializedFinTempDocIDs);
                    cmd.ExecuteNonQuery();
                    //-------------
                    this.btnSearch_Click(btnSearch, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (cn.State == ConnectionState.Open)
                        cn.Close();
                }
            }
        }
        /// <summary>
        /// Groups the selected ungrouped documents with the grouping procedure. If the hidden
        /// direct-register box is checked, it then transfers the resulting grouping headers and
        /// reports failures. Every path ends with a refresh.
        /// </summary>
        private void btnRegisterAcc_Click(object sender, EventArgs e)
        {
            if (grdHeader.SelectedItems.Count <= 0)
            {
                MessageBox.ShowMessage("لطفا سطرهای مورد نظر را انتخاب نمایید");
                return;
            }
            if (MessageBox.ShowMessage("آیا مطمئن هستید؟", "تایید", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // list holds decimals for the serialized procedure parameter, while tempDocIDArray
            // keeps the raw cell values for the IN criterion used after grouping.
            List<decimal> list = new List<decimal>();
            ArrayList tempDocIDArray= new ArrayList();

            for (int i = 0; i < grdHeader.SelectedItems.Count; i++)
            {
                // One grouped row in the selection aborts the action before anything is sent.
                if (Convert.ToBoolean(grdHeader.SelectedItems[i].GetRow().Cells[Cnst_HasFinDocColumnName].Value))
                {
                    MessageBox.ShowMessage("لطفا سطرهایی را انتخاب كنید كه گروه بندی نشده اند ");
                    return;
                }
                list.Add(Convert.ToDecimal(grdHeader.SelectedItems[i].GetRow().Cells[FinTempDocsColumns.FinTempDocID.ToString()].Value));
                tempDocIDArray.Add(grdHeader.SelectedItems[i].GetRow().Cells[FinTempDocsColumns.FinTempDocID.ToString()].Value);
            }
            string serializedFinTempDocIDs = GetParamIDSerialized(list);
            using (SqlConnection cn = new SqlConnection(ConnString))
            {
                try
                {
                    cn.Open();
                    SqlCommand cmd = new SqlCommand(UserDefunedFunctionAndSps.CLR_InsertToFinTransactionsTemp_Runner.ToString(), cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    // The selection is by ID, so both date bounds go as DBNull; the database-name
                    // parameter is an empty string.
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramTempTransactionsDBName.ToString(), string.Empty);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramSysName.ToString(), this.SysName);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramSysDesc.ToString(), this.SysDesc);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramFinEntityID.ToString(), this.FinEntityID);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramFinTempDocIDs.ToString(), serializedFinTempDocIDs);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramFinTempDocDateFrom.ToString(), DBNull.Value);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramFinTempDocDateTo.ToString(), DBNull.Value);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramFinPeriodID.ToString(), this.PeriodID);
                    // Both checkbox states are sent as booleans; with default grouping on,
                    // all-in-one is always false because of chkDefaultGrouping_CheckedChanged.
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramUseDefaultGrouping.ToString(), this.chkDefaultGrouping.Checked);
                    cmd.Parameters.AddWithValue(InsertToAccTableParams.paramAllItemsInOneDocument.ToString(), this.chkAllInOneDoc.Checked);
                    //----
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (cn.State == ConnectionState.Open)
                        cn.Close();
                }
            }
            //-------------------------
            if (chkRegisterDirect.Checked)
            {
                //------------------- پیدا کردن ردیف های گروه بندی شده
                ArrayList groupedTempHIDs = new ArrayList();
                // Reads back, through the query framework, the FinTransactionsTempHID values that
                // grouping has just set on the selected documents, skipping those still null.
                QueryParameterCollection queryPara = new QueryParameterCollection();
                queryPara.Add(new QueryParameter(FinTempDocsTableBase.FinTransactionsTempHID.ColumnName));
                Criteria cr = Criteria.InCriteria(FinTempDocsTableBase.FinTempDocID.ColumnName, tempDocIDArray.ToArray());
                cr = Criteria.AndCriteria(cr, Criteria.NotCriteria(Criteria.IsNullCriteria(FinTempDocsTableBase.FinTransactionsTempHID.ColumnName)));
                Query queryFinish = Query.SelectQuery(
                                                        FinTempDocsTableBase.DataTableName,
                                                        queryPara,
                                                        cr
                                                        );
                System.Data.DataTable z = (DataTable)new MGS.Infra.Tiers.QueryBFL().ExecuteDataTable(queryFinish);
                foreach (DataRow r in z.Rows)
                    groupedTempHIDs.Add(r[FinTempDocsTableBase.FinTransactionsTempHID.ColumnName]);
                //------------------
                if (groupedTempHIDs.Count > 0)
                {
                    // TransferFinTransactionsTemp returns a table whose rows describe transfers
                    // that failed. Any row opens ErrorForm with that table; an empty table shows
                    // the full-success message.
                    FinTransactionsTempHBFL tmpBfl = new FinTransactionsTempHBFL();
                    string lastErrMsg = string.Empty;
                    DataTable TransferOutDT = tmpBfl.TransferFinTransactionsTemp(groupedTempHIDs, this.FinPeriodID, ref lastErrMsg);
                    if (TransferOutDT.Rows.Count > 0)
                    {
                        ErrorForm errForm = new ErrorForm();
                        errForm.DescText = "عملیات گروه بندی با موفقیت انجام شد ولی صدور اسناد حسابداری به دلیل یافت نشدن کدسرفصلها یا مراکز هزینه انجام نشد";
                        errForm.ErrorType =  new ErrorReportGeneral();
                        errForm.ErrorData = TransferOutDT;
                        errForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.ShowMessage("عملیات گروه بندی و صدور اسناد حسابداری با موفقیت انجام شد");
                    }
                }
                else
                {
                    // No grouping header was found for the selection, so only grouping success is
                    // reported and nothing is transferred.
                    MessageBox.ShowMessage("عملیات گروه بندی اسناد با موفقیت انجام شد");
                }
            }
            else
            {
                MessageBox.ShowMessage("عملیات گروه بندی اسناد با موفقیت انجام شد");
            }
            //-------------------------
            this.btnSearch_Click(btnSearch, EventArgs.Empty);
        }
        #endregion EventHandler
        #region Method
        /// <summary>
        /// Returns the first FinEntityInfo row for FinEntityID, or null when none exists;
        /// btnSearch_Click treats null as having no base table.
        /// </summary>
        private DataRow GetFinEntityInfo()
        {
            string selectQuery = string.Format(
                                                  "SELECT * FROM {0} "
                                                + "WHERE {1}={2}"
                                                , TableNames.FinEntityInfo.ToString()
                                                , FinEntityInfoColumns.FinEntityID.ToString()
                                                , FinEntityID
                                                );
            using (SqlConnection cn = new SqlConnection(this.ConnString))
            {
                SqlDataAdapter da = new SqlDataAdapter(selectQuery, cn);
                DataTable tbl = new DataTable();
                da.Fill(tbl);
                if (tbl.Rows.Count > 0)
                    return tbl.Rows[0];
                else
                    return null;
            }
        }
        #endregion Method
        #region PrivateMethod
        /// <summary>
        /// Adds the fixed header columns: ID, entity, grouping-header and group columns hidden,
        /// plus the visible date and grouped-flag checkbox. Their keys are the names the handlers
        /// read cells by, so renaming a key breaks selection, delete and group.
        /// </summary>
        private void InitGridHeaderDefaults()
        {
            //--------------------- Columns -------------------------------------------
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocID.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocID.ToString();
            column.Visible = false;
            column.Width = 100;
            column.Key = FinTempDocsColumns.FinTempDocID.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinEntityID.ToString();
            column.DataMember = FinTempDocsColumns.FinEntityID.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinEntityID.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTransactionsTempHID.ToString();
            column.DataMember = FinTempDocsColumns.FinTransactionsTempHID.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTransactionsTempHID.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup1.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup1.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup1.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup2.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup2.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup2.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup4.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup4.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup4.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup5.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup5.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup5.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup6.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup6.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup6.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup7.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup7.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup7.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup8.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup8.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup8.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup9.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup9.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup9.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocGroup10.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocGroup10.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocsColumns.FinTempDocGroup10.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ReadOnlyDateEdit;
            column.Caption = "تاریخ سند حسابداری";
            column.Width = 150;
            column.DataMember = FinTempDocsColumns.FinTempDocDate.ToString();
            column.Key = FinTempDocsColumns.FinTempDocDate.ToString();
            grdHeader.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "گروه بندی شده";
            column.DataMember = Cnst_HasFinDocColumnName;
            column.Visible = true;
            column.ColumnType = MGS.Infra.UI.Controls.Ultra.Grid.ColumnType.CheckBox;
            column.Width = 100;
            column.Key = Cnst_HasFinDocColumnName;
            grdHeader.Columns.Add(column);
        }
        /// <summary>
        /// Adds the detail columns: a row-number column, hidden IDs and date, the owner-drawn code
        /// columns, the description, and the debit and credit amounts.
        /// </summary>
        private void InitGridDetails()
        {
            //--------------------- Columns -------------------------------------------
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "رديف";
            // Sized from the header grid's width at load time with integer math: a 706-pixel grid
            // gives 4942 / 100 = 49 pixels.
            column.Width = (grdHeader.Width * 7) / 100;
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.GridRowNumerationOnly;
            column.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            column.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            column.Key = "GRIDROW";
            column.Selectable = false;
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocsColumns.FinTempDocID.ToString();
            column.DataMember = FinTempDocsColumns.FinTempDocID.ToString();
            column.Visible = false;
            column.Width = 100;
            column.Key = FinTempDocsColumns.FinTempDocID.ToString();
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = FinTempDocItemsColumns.FinTempDocItemID.ToString();
            column.DataMember = FinTempDocItemsColumns.FinTempDocItemID.ToString();
            column.Visible = false;
            column.Width = 0;
            column.Key = FinTempDocItemsColumns.FinTempDocItemID.ToString();
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ReadOnlyDateEdit;
            column.Caption = "تاریخ";
            column.Visible = false;
            column.DataMember = FinTempDocsColumns.FinTempDocDate.ToString();
            column.Key = FinTempDocsColumns.FinTempDocDate.ToString();
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "کد سرفصل";
            column.DataMember = FinTempDocItemsColumns.FinTempDocItemAccCode.ToString();
            column.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            column.Visible = true;
            column.Width = 100;
            column.Key = FinTempDocItemsColumns.FinTempDocItemAccCode.ToString();
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "کد مرکز";
            column.DataMember = FinTempDocItemsColumns.FinTempDocItemCenterCode.ToString();
            column.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            column.Visible = true;
            column.Width = 100;
            column.Key = FinTempDocItemsColumns.FinTempDocItemCenterCode.ToString();
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "شرح";
            column.DataMember = FinTempDocItemsColumns.FinTempDocItemDesc.ToString();
            column.Visible = true;
            column.Width = 300;
            column.Key = FinTempDocItemsColumns.FinTempDocItemDesc.ToString();
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "مبلغ بدهکار";
            // Key and DataMember must equal the alias produced in grdHeader_SelectionChanged, or
            // the debit amounts will not bind.
            column.DataMember = "Col_FinTempDocItemPriceDebitColumnName";
            column.Visible = true;
            // Shows the amounts grouped in thousands without decimal places.
            column.FormatString = "###,###";
            column.Width = 100;
            column.Key = "Col_FinTempDocItemPriceDebitColumnName";
            grdDetails.Columns.Add(column);

            column = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            column.Caption = "مبلغ بستانکار";
            column.DataMember = "Col_FinTempDocItemPriceCreditColumnName";
            column.Visible = true;
            column.FormatString = "###,###";
            column.Width = 100;
            column.Key = "Col_FinTempDocItemPriceCreditColumnName";
            grdDetails.Columns.Add(column);
        }

        #endregion PrivateMethod

        /// <summary>
        /// Only forwards the click to the host's handler; with no subscriber the click does
        /// nothing.
        /// </summary>
        private void btnShowRegistered_Click(object sender, EventArgs e)
        {
            if(OnShowRegisteredDocs!=null)             
                OnShowRegisteredDocs(sender,e);
        }
    }//End Class
}
