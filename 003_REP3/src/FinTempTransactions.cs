/*
 * Lists temporary accounting documents still pending in an external ODBC table and copies them,
 * one at a time or all in a row, into the application's own transaction header and row tables. The
 * pending list, made of distinct number and date pairs with ExpStatus '0', is loaded into
 * dtTemptransNo; CurrentRow indexes it, and the lines of the document at that index go into
 * dtTemptransInfo, the grid and the header text boxes. Navigation buttons move CurrentRow and
 * reload the lines. A move inserts a header, then one row per line, then sets the external status
 * to '2' and reloads through Initializ, while delete sets the status to '1'; either way the
 * document leaves the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OleDbConnection = System.Data.Odbc.OdbcConnection;
using OleDbDataAdapter = System.Data.Odbc.OdbcDataAdapter;
using OleDbCommand = System.Data.Odbc.OdbcCommand;
using System.Globalization;
using System.Configuration;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;

using MGS.Infra.UI;
using MGS.Infra.UI.Messages;
using MGS.Data;

namespace Dalvonor.Treasury.UI
{
    public class FinTempTransactions : Form
    {
        /// <summary>
        /// Pending documents as distinct (SanadNum, SanadDate) pairs ordered by date then number;
        /// Initializ replaces a null result with an empty table, so it is non-null after loading.
        /// </summary>
        public DataTable dtTemptransNo = null;
        /// <summary>
        /// Lines of the document currently shown, re-read from the external table on every
        /// navigation; MoveTempTrans copies exactly these rows.
        /// </summary>
        public DataTable dtTemptransInfo = null;
        /// <summary>
        /// Zero-based index into dtTemptransNo for the document on screen; the navigation buttons
        /// change it and Initializ resets it to 0.
        /// </summary>
        public int CurrentRow = 0;

        private GroupBox grpHeader;
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridRows;
        private Label label2;
        private Label label1;
        private MGS.Infra.UI.Controls.TextBox txtTempTransactionNo;
        private MGS.Infra.UI.Controls.TextBox txtTempTransFrom;
        private Label label3;
        private Button btnMoveTempTrans;
        private MGS.Infra.UI.Controls.TextBox txtTempTransDate;
        private System.Windows.Forms.CheckBox chkMoveAll;
        private GroupBox groupBox1;
        private Label lblNavigator;
        private Button btnDelete;
        private Button btnPreviousRec;
        private Button btnFirstRec;
        private Button btnNextRec;
        private Button btnLastRec;
        private Button btnExit;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the data is loaded later, in the Load handler.
        /// </summary>
        public FinTempTransactions()
        {
            InitializeComponent();
        }


        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// KeyPreview is set in the designer, so the form sees Escape even while a child control
        /// has focus.
        /// </summary>
        private void FinTempTransactions_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }


        //کانکشن به پایگاه دیتایی اکسس
        private OleDbConnection ConnectionSet()
        {
            // Returns the connection unopened; every caller opens it and closes it itself, and a
            // fresh one is built for each query.
            OleDbConnection acsConnection = new OleDbConnection();
            acsConnection.ConnectionString =
              ConfigurationManager.AppSettings["ConnectionStringToAccess"];
            return acsConnection;
        }

        //برگرداندن حرکت موقت از جدول اکسس
        private DataTable GetTempTransFromAccess(string TempTransDate, string TempTransNo)
        {
            // Unlike GetTempTransNo, an open failure here is not caught and propagates to the
            // caller.
            OleDbConnection acsConnection = ConnectionSet();
            acsConnection.Open();

            DataTable dtTempTrans = new DataTable();
            // Only lines still marked '0' are returned, ordered by Row, so a moved or deleted
            // document comes back empty.
            string strSql = "SELECT Sanad.SanadNum,Sanad.Row,Sanad.SanadDate ,Sanad.KolCode, Sanad.MoeenCode, Sanad.TafziliCode,Sanad.SanadDescription, Sanad.SanadCondition, Sanad.BedehAmount, Sanad.BestanAmount,Sanad.[From] " +
                            ",CodeItem1,CodeItem2,Sanad.Param1,Sanad.Param2 " +
                            "FROM Sanad " +
                            "WHERE ExpStatus='0' AND Sanad.SanadDate=? AND Sanad.SanadNum=?" +
                           "  ORDER BY  Sanad.SanadDate,Sanad.SanadNum, Sanad.Row";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(strSql, acsConnection);
            // ODBC parameters are positional: the date must be added first and the number second
            // to match SanadDate=? then SanadNum=?.
            dataAdapter.SelectCommand.Parameters.AddWithValue("?", TempTransDate);
            dataAdapter.SelectCommand.Parameters.AddWithValue("?", TempTransNo);
            dataAdapter.Fill(dtTempTrans);
            acsConnection.Close();
            return dtTempTrans;
        }


        //برگرداندن شماره حرکت های موقت از جدول اکسس
        private DataTable GetTempTransNo()
        {
            // This is the first query the form runs, so a bad connection setting surfaces here as
            // a message and a null result instead of an exception.
            OleDbConnection acsConnection = ConnectionSet();

            try
            {
                acsConnection.Open();
            }
            catch
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("تنظیمات برنامه ، ایراد دارد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Initializ turns this null into an empty table, which leads to the "nothing to
                // move" path.
                return null;
            }

            DataTable dtTempTransNo = new DataTable();
            // DISTINCT collapses the many lines of one document into one entry per number and
            // date, giving the list the navigator walks through.
            string strSql = "SELECT DISTINCT Sanad.SanadNum,Sanad.SanadDate FROM Sanad " +
                            "WHERE ExpStatus='0' ORDER BY  Sanad.SanadDate,Sanad.SanadNum";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(strSql, acsConnection);
            dataAdapter.Fill(dtTempTransNo);
            acsConnection.Close();
            return dtTempTransNo;
        }

        //بررسی اینکه آیا این حرکت موقت قبلا منتقل شده است یا خیر؟
        private bool MovedBeforeThisTrans(string TempTransNo, string TempTransDate)
        {
            // Returns true when the document still has lines with ExpStatus '0', that is, when it
            // has not yet been moved or deleted; MoveTempTrans refuses to move it when this
            // returns false.
            OleDbConnection acsConnection = ConnectionSet();
            acsConnection.Open();

            DataTable dtTempTrans = new DataTable();
            string strSql = "SELECT *  FROM Sanad " +
                               "WHERE ExpStatus='0' AND Sanad.SanadNum=? AND Sanad.SanadDate=?";
            OleDbDataAdapter dataAdapter = new OleDbDataAdapter(strSql, acsConnection);
            // Number first, then date, matching the placeholder order in this query, which is the
            // reverse of GetTempTransFromAccess.
            dataAdapter.SelectCommand.Parameters.AddWithValue("?", TempTransNo);
            dataAdapter.SelectCommand.Parameters.AddWithValue("?", TempTransDate);
            dataAdapter.Fill(dtTempTrans);

            acsConnection.Close();

            if (dtTempTrans.Rows.Count > 0) return true;
            else return false;
        }

        /// <summary>
        /// Marks every line of one document as '2' after a successful move, so the listing query no
        /// longer returns it.
        /// </summary>
        private void UpdateTemptransTable(string TempTransNo, string TempTransDate)
        {
            OleDbConnection acsConnection = ConnectionSet();
            acsConnection.Open();
            string strUpdateTransaction = "UPDATE sanad SET ExpStatus = '2' WHERE (((sanad.SanadNum)=?) AND ((sanad.SanadDate)=?))";

            OleDbCommand dbCommand = new OleDbCommand(strUpdateTransaction, acsConnection);
            dbCommand.Parameters.AddWithValue("?", TempTransNo);
            dbCommand.Parameters.AddWithValue("?", TempTransDate);
            try
            {
                dbCommand.ExecuteNonQuery();
            }
            catch
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("عمليات به روز رساني با اشکال روبرو شده است.");
                // Rethrown after the message so that the catch in MoveTempTrans sees the failure
                // and deletes the header it just inserted.
                throw;
            }
            finally
            {
                if (acsConnection.State == ConnectionState.Open)
                    acsConnection.Close();
            }
        }

        /// <summary>
        /// Reloads the pending list and shows its first document; it is called at load and again
        /// after every move or delete, which is how the screen advances to the next pending
        /// document.
        /// </summary>
        private void Initializ()
        {
            dtTemptransNo = GetTempTransNo();
            if (dtTemptransNo == null)
                dtTemptransNo = new DataTable();

            // Example: with pending pairs (5, 99/01/10) and (7, 99/01/12), this loads the lines of
            // document 5, the first by date and number.
            if (dtTemptransNo.Rows.Count > 0)
                dtTemptransInfo = GetTempTransFromAccess(dtTemptransNo.Rows[0]["SanadDate"].ToString(), dtTemptransNo.Rows[0]["SanadNum"].ToString());

            // The count check is needed because dtTemptransInfo can still hold lines from an
            // earlier call when the list has just become empty.
            if (dtTemptransInfo != null && dtTemptransNo.Rows.Count > 0)
            {
                gridRows.SetDataSource(dtTemptransInfo);
                CurrentRow = 0;
                SetBtnEnables(0, dtTemptransNo.Rows.Count);
                // Header fields come from the first line of the document, so the number and date
                // in the text boxes always match the rows MoveTempTrans will copy.
                FillControls(dtTemptransInfo.Rows[0]["SanadNum"].ToString(), dtTemptransInfo.Rows[0]["SanadDate"].ToString(),
                             dtTemptransInfo.Rows[0]["From"].ToString(), CurrentRow,dtTemptransNo.Rows.Count);
            }
            else
            {
                // Binding an empty table clears the lines of a document that was just moved or
                // deleted.
                DataTable dtEmptytable=new DataTable();
                gridRows.SetDataSource(dtEmptytable);
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("سند موقت انتقال نيافته اي وجود ندارد.");
                btnMoveTempTrans.Enabled = false;
                // With a count of 0 every navigation button is disabled.
                SetBtnEnables(0,0);
                return;
            }
            SetBtnEnables(0, dtTemptransNo.Rows.Count);
            btnMoveTempTrans.Focus();
        }

        /// <summary>
        /// Columns must be built before Initializ binds data, otherwise the grid would have no
        /// column layout for the rows.
        /// </summary>
        private void FinTempTransactions_Load(object sender, EventArgs e)
        {
            GeneralModules.LoadFormPos(this);
            InitGrid();
            Initializ();

    }

        /// <summary>
        /// Puts a document's number, origin and date into the read-only header boxes; MoveTempTrans
        /// and delete later read number and date back from these boxes.
        /// </summary>
        private void FillControls(string TemptransNo, string TemptransDate, string TemptransFrom,int CurrentRow,int RowsCount)
        {
            txtTempTransactionNo.Text = TemptransNo;
            txtTempTransFrom.Text = TemptransFrom;
            txtTempTransDate.Text = TemptransDate;
            // The label is one-based unless the list is empty: CurrentRow 2 of 5 shows 3 and 5,
            // and an empty list shows 0 and 0.
            if (RowsCount == 0)
                lblNavigator.Text = CurrentRow.ToString() + "  از  " + RowsCount.ToString();
            else
                lblNavigator.Text = (CurrentRow + 1).ToString() + "  از  " + RowsCount.ToString();


        }



        /// <summary>
        /// Defines the grid columns by hand, each bound by DataMember to a column of the external
        /// query; number, date and origin are hidden because the header boxes show them.
        /// </summary>
        private void InitGrid()
        {
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn col;


            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "رديف";
            col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.FreeForm;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Both;
            // Integer arithmetic: a grid 537 pixels wide gives 5370 / 100 = 53 pixels.
            col.Width = gridRows.Width * 10 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // Bound to the column name from the transaction-row table definition rather than to a
            // column of the external query.
            col.DataMember = FinTransactionRowTableBase.FinTransactionsDRow.ColumnName;
            col.Key = "GRIDROW";
            gridRows.Columns.Add(col);
            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "شماره سند";
            col.DataMember = "SanadNum";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Visible = false;

            gridRows.Columns.Add(col);


            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "تاريخ سند";
            col.DataMember = "SanadDate";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Visible = false;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " شماره خط سند";
            col.DataMember = "Row";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " کد کل";
            col.DataMember = "KolCode";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " کد معين";
            col.DataMember = "MoeenCode";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " کد تفصيلي";
            col.DataMember = "TafziliCode";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " شرح سند";
            col.DataMember = "SanadDescription";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " وضعيت سند";
            col.DataMember = "SanadCondition";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " بدهکار";
            col.DataMember = "BedehAmount";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " بستانکار";
            col.DataMember = "BestanAmount";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " مبدا";
            col.DataMember = "From";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.Visible = false;
            gridRows.Columns.Add(col);


            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " کد مرکز 1";
            col.DataMember = "CodeItem1";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " کد مرکز 2";
            col.DataMember = "CodeItem2";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " شماره مدرک ";
            col.DataMember = "Param1";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = " تاريخ مدرک ";
            col.DataMember = "Param2";
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            gridRows.Columns.Add(col);
        }

        /// <summary>
        /// Enables navigation from a zero-based position and a count; the cases are tested in
        /// order, so a count of 0 or 1 disables all four buttons before the position is looked at.
        /// </summary>
        private void SetBtnEnables(int CurrentRecNo, int CountRecords)
        {

            if (CountRecords <= 1)
            {
                btnNextRec.Enabled = false;
                btnLastRec.Enabled = false;
                btnPreviousRec.Enabled = false;
                btnFirstRec.Enabled = false;
            }
            else if (CurrentRecNo == (CountRecords - 1))
            {
                btnNextRec.Enabled = false;
                btnLastRec.Enabled = false;
                btnPreviousRec.Enabled = true;
                btnFirstRec.Enabled = true;
            }
            else if (CurrentRecNo == 0)
            {
                btnPreviousRec.Enabled = false;
                btnFirstRec.Enabled = false;
                btnNextRec.Enabled = true;
                btnLastRec.Enabled = true;
            }
            else
            {
                btnNextRec.Enabled = true;
                btnLastRec.Enabled = true;
                btnPreviousRec.Enabled = true;
                btnFirstRec.Enabled = true;
            }
        }

        /// <summary>
        /// Does no bounds check of its own; it relies on SetBtnEnables having disabled Next at the
        /// last document.
        /// </summary>
        private void btnNextRec_Click(object sender, EventArgs e)
        {
            CurrentRow += 1;
            dtTemptransInfo = GetTempTransFromAccess(dtTemptransNo.Rows[CurrentRow]["SanadDate"].ToString(), dtTemptransNo.Rows[CurrentRow]["SanadNum"].ToString());
            gridRows.SetDataSource(dtTemptransInfo);
            // The grid is rebound even when no lines come back, but the header boxes and the
            // counter change only when at least one line exists, so they may still show the
            // previous document.
            if ((dtTemptransInfo.Rows.Count > 0))
                FillControls(dtTemptransInfo.Rows[0]["SanadNum"].ToString(),
                   dtTemptransInfo.Rows[0]["SanadDate"].ToString(),
                   dtTemptransInfo.Rows[0]["From"].ToString(), 
                   CurrentRow,dtTemptransNo.Rows.Count);                           
            SetBtnEnables(CurrentRow, dtTemptransNo.Rows.Count);
        }

        private void btnLastRec_Click(object sender, EventArgs e)
        {
            // Example: with 5 pending documents this jumps to index 4.
            CurrentRow = dtTemptransNo.Rows.Count - 1;
            dtTemptransInfo = GetTempTransFromAccess(dtTemptransNo.Rows[CurrentRow]["SanadDate"].ToString(), dtTemptransNo.Rows[CurrentRow]["SanadNum"].ToString());
            gridRows.SetDataSource(dtTemptransInfo);
            if ((dtTemptransInfo.Rows.Count > 0))
                FillControls(dtTemptransInfo.Rows[0]["SanadNum"].ToString(),
                   dtTemptransInfo.Rows[0]["SanadDate"].ToString(),
                   dtTemptransInfo.Rows[0]["From"].ToString(),
                   CurrentRow,dtTemptransNo.Rows.Count);
            SetBtnEnables(CurrentRow, dtTemptransNo.Rows.Count);
        }

        private void btnFirstRec_Click(object sender, EventArgs e)
        {
            CurrentRow = 0;
            dtTemptransInfo = GetTempTransFromAccess(dtTemptransNo.Rows[0]["SanadDate"].ToString(), dtTemptransNo.Rows[0]["SanadNum"].ToString());
            gridRows.SetDataSource(dtTemptransInfo);
            if ((dtTemptransInfo.Rows.Count > 0))
                FillControls(dtTemptransInfo.Rows[0]["SanadNum"].ToString(),
                   dtTemptransInfo.Rows[0]["SanadDate"].ToString(),
                   dtTemptransInfo.Rows[0]["From"].ToString(),
                   CurrentRow,dtTemptransNo.Rows.Count);
            // Passes 0 directly because CurrentRow has just been set to 0.
            SetBtnEnables(0, dtTemptransNo.Rows.Count);
        }

        private void btnPreviousRec_Click(object sender, EventArgs e)
        {
            // Like Next, it relies on Previous being disabled at index 0 to keep the index from
            // going negative.
            CurrentRow -= 1;
            dtTemptransInfo = GetTempTransFromAccess(dtTemptransNo.Rows[CurrentRow]["SanadDate"].ToString(), dtTemptransNo.Rows[CurrentRow]["SanadNum"].ToString());
            gridRows.SetDataSource(dtTemptransInfo);
            if ((dtTemptransInfo.Rows.Count > 0))
                FillControls(dtTemptransInfo.Rows[0]["SanadNum"].ToString(),
                    dtTemptransInfo.Rows[0]["SanadDate"].ToString(),
                    dtTemptransInfo.Rows[0]["From"].ToString(),
                    CurrentRow,dtTemptransNo.Rows.Count);
            SetBtnEnables(CurrentRow, dtTemptransNo.Rows.Count);
        }

        /// <summary>
        /// Copies the document shown into the transaction tables and returns 1 on success, 0 on
        /// failure, or 2 when it is no longer pending; the calling button handler shows the outcome
        /// and resets the cursor after failures.
        /// </summary>
        private int MoveTempTrans()
        {
            Cursor = Cursors.WaitCursor;
            // Every header is created in the financial period that is current in the application.
            long finPeriodId = App.finAccSysInfo.CurrentFinPeriodID;
            FinTransactionsHTable dtParent = new FinTransactionsHTable();
            FinTransactionsHBFL finTransactionsHBFL = new FinTransactionsHBFL();
            FinTransactionRowBFL finTransactionRowBFL = new FinTransactionRowBFL();
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            FinAccCentersBFL finAccCentersBFL = new FinAccCentersBFL();
            PersianCalendar pc = new PersianCalendar();

            int MYear;
            int MMonth;
            int MDay;
            // Stays -1 until the header is inserted; the catch block uses it to decide whether a
            // header needs deleting.
            long parenId = -1;
            long finAccId;
            // Declared as object so that it can hold either a long ID or DBNull.Value for lines
            // without a center.
            object finAccCenterId;

            // Number and date are read from the header text boxes, which FillControls filled from
            // the first line of dtTemptransInfo.
            if (!MovedBeforeThisTrans(txtTempTransactionNo.Text, txtTempTransDate.Text))
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("اين سند قبلا منتقل شده است.");
                Cursor = Cursors.Default;
                return 2;
            }

            // Receives the generated key of the new header from Insert and is passed to
            // DeleteTrans when the copy has to be undone.
            Identity id = new Identity(FinTransactionsHTableBase.FinTransactionsHID);
            try
            {
                // The date text is read by fixed positions: characters 0-1 give the year after
                // "13" is prefixed, 3-4 the month and 6-7 the day; for "99/05/12" this yields
                // 1399, 5 and 12.
                MYear = System.Convert.ToInt32("13" + txtTempTransDate.Text.Substring(0, 2));
                MMonth = System.Convert.ToInt32(txtTempTransDate.Text.Substring(3, 2));
                MDay = System.Convert.ToInt32(txtTempTransDate.Text.Substring(6, 2));
                // Builds the DateTime from a date in the Persian calendar; an out-of-range month
                // or day throws and is handled by the catch below.
                DateTime transDate = new DateTime(MYear, MMonth, MDay, pc);

                //ایجاد سطر هدر سند حسابداری
                DataRow dr = finTransactionsHBFL.Data.NewRow();
                // The header starts with number, type and status all set to 0.
                dr["FinPeriodID"] = finPeriodId;
                dr["FinTransactionsNo"] = 0;
                dr["FintransactionsDate"] = transDate;
                dr["FinTransactiontype"] = 0;
                dr["FintransactionsHStatus"] = 0;
                FreeDataRow idRow = new FreeDataRow(dr);
                finTransactionsHBFL.Insert(idRow,ref id);

                //دریافت ای دی هدر سند حسابداری
                parenId = System.Convert.ToInt64(id.Columns[0].Value);

                //درج سطرهای سند
                DataRow drTrans = finTransactionRowBFL.Data.NewRow();

                // The single drTrans row is reused on every pass, and every column is assigned
                // again before it is wrapped and inserted, so no value carries over from the
                // previous line.
                foreach (DataRow tempTransRow in dtTemptransInfo.Rows)
                {
                    //اگر کد تفصیلی وارد شده است باید با کد کامل دریافت شود
                    DataRow dataRow;
                    // With a detail code the lookup key has three trimmed parts, for example
                    // "1-2-3"; otherwise it has two parts, built without trimming.
                    if (tempTransRow["TafziliCode"].ToString() != "")
                        dataRow = finAccCodesBFL.GetFinAccInfoByCompleteCode(tempTransRow["KolCode"].ToString().Trim() + "-"
                                                + tempTransRow["MoeenCode"].ToString().Trim() + "-" + tempTransRow["TafziliCode"].ToString().Trim());
                    //اگر فقط کد معین وارد شده باشد باید با این حالت دریافت شود
                    else
                        dataRow = finAccCodesBFL.GetFinAccInfoByCompleteCode(tempTransRow["KolCode"].ToString() + "-"
                                                + tempTransRow["MoeenCode"].ToString());

                    //در صورت عدم وجود ، نمایش پیام و بازگشت
                    if (dataRow == null)
                    {
                        // The message lists all three codes even when the detail code is empty.
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage(" سرفصل با کد " + tempTransRow["KolCode"].ToString().Trim() + "-"
                                                + tempTransRow["MoeenCode"].ToString().Trim() + "-" + tempTransRow["TafziliCode"].ToString().Trim()
                         + "در سيستم تعريف نشده است.");
                        //-------------------------- حذف ای دی ثبت شده
                        finTransactionsHBFL.DeleteTrans(id);
                        // The header is already inserted, so it is deleted before returning; this
                        // return skips the catch, leaving the wait cursor for the caller to reset.
                        return 0;
                    }

                    //دریافت ای دی سرفصل
                    finAccId = System.Convert.ToInt64(dataRow[FinAccCodesTableBase.FinAccID.ColumnName].ToString());
                    // CodeItem1 wins when both center codes are filled; a code that matches no
                    // center makes Rows[0] throw, and the catch then deletes the header.
                    DataRow dataRowCenter;

                    //دریافت ای دی مرکز هزینه
                    if (tempTransRow["CodeItem1"].ToString() != "")
                        dataRowCenter = finAccCentersBFL.GetByCriteria(MGS.Data.Criteria.EqualCriteria
                                                (FinAccCentersTableBase.FinAccCenterCode.ColumnName,
                                                tempTransRow["CodeItem1"])).Rows[0];
                    else if (tempTransRow["CodeItem2"].ToString() != "")
                        dataRowCenter = finAccCentersBFL.GetByCriteria(MGS.Data.Criteria.EqualCriteria
                                                (FinAccCentersTableBase.FinAccCenterCode.ColumnName,
                                                tempTransRow["CodeItem2"])).Rows[0];
                    else
                        dataRowCenter = null;

                    // A line with neither center code is stored with a null center.
                    if (dataRowCenter != null)
                        finAccCenterId = System.Convert.ToInt64(dataRowCenter[FinAccCentersTableBase.FinAccCenterID.ColumnName].ToString());
                    else
                        finAccCenterId = DBNull.Value;


                    //ایجاد سطر تراکنش حسابداری ...
                    drTrans["FinAccID"] = finAccId;
                    // Every line is linked to the header created above.
                    drTrans["FintransactionsHID"] = parenId;
                    drTrans["FinTransactionsDRow"] = System.Convert.ToDouble(tempTransRow["Row"].ToString());
                    drTrans["FinTransactionsDDesc"] = tempTransRow["SanadDescription"].ToString();

                    // Empty amount text is stored as 0; any other text is parsed as a double and a
                    // non-numeric value throws into the catch.
                    double debitprice;
                    if (tempTransRow["BedehAmount"].ToString() != "")
                    {
                        debitprice = System.Convert.ToDouble(tempTransRow["BedehAmount"].ToString());
                        drTrans["FinTransactionsDDebitPrice"] = debitprice;
                    }
                    else
                        drTrans["FinTransactionsDDebitPrice"] = 0;
                    // The same variable is reused for the credit amount.
                    if (tempTransRow["BestanAmount"].ToString() != "")
                    {
                        debitprice = System.Convert.ToDouble(tempTransRow["BestanAmount"].ToString());
                        drTrans["FinTransactionsDCreditPrice"] = debitprice;
                    }
                    else
                        drTrans["FinTransactionsDCreditPrice"] = 0;
                    drTrans["FinAccCenterID"] = finAccCenterId;
                    drTrans["FinTransactionsDDocNo"] = tempTransRow["Param1"].ToString();
                    // The line date uses the same fixed-position parsing as the header date; when
                    // empty it is stored as null.
                    if (tempTransRow["Param2"].ToString() != "")
                    {
                        MYear = System.Convert.ToInt32("13" + tempTransRow["Param2"].ToString().Substring(0, 2));
                        MMonth = System.Convert.ToInt32(tempTransRow["Param2"].ToString().Substring(3, 2));
                        MDay = System.Convert.ToInt32(tempTransRow["Param2"].ToString().Substring(6, 2));
                        DateTime transDateTrans = new DateTime(MYear, MMonth, MDay, pc);
                        drTrans["FinTransactionsDDate"] = transDateTrans;
                    }
                    else
                        drTrans["FinTransactionsDDate"] = DBNull.Value;
                    idRow = new FreeDataRow(drTrans);
                    finTransactionRowBFL.Insert(idRow);
                }

                //به روز رسانی وضعیت سند
                UpdateTemptransTable(txtTempTransactionNo.Text, txtTempTransDate.Text);
                // Reset once the status update has succeeded, so an exception thrown afterwards,
                // from Initializ for example, does not delete a header whose lines are already
                // stored and marked.
                parenId = -1;

                //فراخوانی محیط اولیه برای انتقال سند موقت بعدی در صورت وجود
                Initializ();

                // Reached only on success; Initializ has already moved the screen to the next
                // pending document, if any.
                Cursor = Cursors.Default;
                return 1;
            }
            catch (Exception ex)
            {
                // The header is deleted only if it was actually inserted; the failure may come
                // from the date parsing before the insert.
                if (parenId != -1)
                    finTransactionsHBFL.DeleteTrans(id);
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Without the check box only the shown document is moved; a result of 2 produces no extra
        /// message because MoveTempTrans has already shown one.
        /// </summary>
        private void btnMoveTempTrans_Click(object sender, EventArgs e)
        {
            if (!chkMoveAll.Checked)
            {
                int result = MoveTempTrans();
                if (result == 1)
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("انتقال سند با موفقيت انجام شد.");
                else if (result == 0)
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("انتقال سند با اشکال روبرو شده است.");
                    Cursor = Cursors.Default;
                }

            }
            else
            {
                int result = 0;
                // Each successful move calls Initializ, which reloads dtTemptransNo without the
                // moved document, so the loop works through the list until it is empty or a move
                // returns 0.
                while (dtTemptransNo.Rows.Count > 0)
                {
                    result = MoveTempTrans();
                    if (result == 0)
                    {                        
                        break;
                    }
                }
                // Only the result of the last move decides which message is shown.
                if (result == 1)
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("انتقال اسناد با موفقيت انجام شد.");
                else
                {
                    Cursor = Cursors.Default;
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("انقال اسناد با اشکال روبرو شده است.");
                }
            }

        }

        /// <summary>
        /// Saves the window position, which the Load handler restores through LoadFormPos.
        /// </summary>
        private void FinTempTransactions_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralModules.SaveFormPos(this);
        }

        /// <summary>
        /// Marks a document's lines as '1' so it drops out of the pending list; unlike
        /// UpdateTemptransTable, a failure here is only reported and not rethrown.
        /// </summary>
        private void DeleteTemptransTable(string TempTransNo, string TempTransDate)
        {
            OleDbConnection acsConnection = ConnectionSet();
            acsConnection.Open();
            string strUpdateTransaction = "UPDATE sanad SET ExpStatus = '1' WHERE (((sanad.SanadNum)=?) AND ((sanad.SanadDate)=?))";

            OleDbCommand dbCommand = new OleDbCommand(strUpdateTransaction, acsConnection);
            dbCommand.Parameters.AddWithValue("?", TempTransNo);
            dbCommand.Parameters.AddWithValue("?", TempTransDate);
            try
            {
                dbCommand.ExecuteNonQuery();
            }
            catch
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("عمليات به روز رساني با اشکال روبرو شده است.");
            }
            finally
            {
                if (acsConnection.State == ConnectionState.Open)
                    acsConnection.Close();
            }

        }



        /// <summary>
        /// The confirmation defaults to its second button, so pressing Enter does not delete; the
        /// number and date come from the header boxes, and Initializ then shows the next pending
        /// document.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MGS.Infra.UI.Messages.MessageBox.ShowMessage("آیا نسبت به حذف سند انتخاب شده اطمينان داريد؟.", "پيغام",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                DeleteTemptransTable(txtTempTransactionNo.Text, txtTempTransDate.Text);
                Initializ();
            }

        }





        /// <summary>
        /// Standard designer disposal: releases the component container when disposing, then calls
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridRows_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.grpHeader = new System.Windows.Forms.GroupBox();
            this.txtTempTransDate = new MGS.Infra.UI.Controls.TextBox();
            this.txtTempTransFrom = new MGS.Infra.UI.Controls.TextBox();
            this.txtTempTransactionNo = new MGS.Infra.UI.Controls.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gridRows = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.btnMoveTempTrans = new System.Windows.Forms.Button();
            this.chkMoveAll = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblNavigator = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnPreviousRec = new System.Windows.Forms.Button();
            this.btnFirstRec = new System.Windows.Forms.Button();
            this.btnNextRec = new System.Windows.Forms.Button();
            this.btnLastRec = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.grpHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpHeader
            // 
            this.grpHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grpHeader.Controls.Add(this.txtTempTransDate);
            this.grpHeader.Controls.Add(this.txtTempTransFrom);
            this.grpHeader.Controls.Add(this.txtTempTransactionNo);
            this.grpHeader.Controls.Add(this.label3);
            this.grpHeader.Controls.Add(this.label2);
            this.grpHeader.Controls.Add(this.label1);
            this.grpHeader.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grpHeader.Location = new System.Drawing.Point(2, 3);
            this.grpHeader.Name = "grpHeader";
            this.grpHeader.Size = new System.Drawing.Size(537, 76);
            this.grpHeader.TabIndex = 0;
            this.grpHeader.TabStop = false;
            // 
            // txtTempTransDate
            // 
            this.txtTempTransDate.BackColor = System.Drawing.SystemColors.Control;
            this.txtTempTransDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempTransDate.DataMember = "";
            this.txtTempTransDate.DefaultValue = "";
            this.txtTempTransDate.FarsiName = "عنوان سند";
            this.txtTempTransDate.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Standard;
            this.txtTempTransDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtTempTransDate.Location = new System.Drawing.Point(14, 20);
            this.txtTempTransDate.Name = "txtTempTransDate";
            this.txtTempTransDate.ReadOnly = true;
            this.txtTempTransDate.Resetable = true;
            this.txtTempTransDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTempTransDate.Size = new System.Drawing.Size(100, 21);
            this.txtTempTransDate.TabIndex = 114;
            // 
            // txtTempTransFrom
            // 
            this.txtTempTransFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempTransFrom.BackColor = System.Drawing.SystemColors.Control;
            this.txtTempTransFrom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempTransFrom.DataMember = "";
            this.txtTempTransFrom.DefaultValue = "";
            this.txtTempTransFrom.FarsiName = "عنوان سند";
            this.txtTempTransFrom.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Standard;
            this.txtTempTransFrom.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtTempTransFrom.Location = new System.Drawing.Point(323, 47);
            this.txtTempTransFrom.Name = "txtTempTransFrom";
            this.txtTempTransFrom.ReadOnly = true;
            this.txtTempTransFrom.Resetable = true;
            this.txtTempTransFrom.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTempTransFrom.Size = new System.Drawing.Size(100, 21);
            this.txtTempTransFrom.TabIndex = 114;
            // 
            // txtTempTransactionNo
            // 
            this.txtTempTransactionNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempTransactionNo.BackColor = System.Drawing.SystemColors.Control;
            this.txtTempTransactionNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempTransactionNo.DataMember = "";
            this.txtTempTransactionNo.DefaultValue = "";
            this.txtTempTransactionNo.FarsiName = "شماره سند از";
            this.txtTempTransactionNo.FocusStyle = MGS.Infra.UI.ControlFocusStyle.Standard;
            this.txtTempTransactionNo.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtTempTransactionNo.Location = new System.Drawing.Point(323, 20);
            this.txtTempTransactionNo.Name = "txtTempTransactionNo";
            this.txtTempTransactionNo.ReadOnly = true;
            this.txtTempTransactionNo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtTempTransactionNo.Size = new System.Drawing.Size(100, 21);
            this.txtTempTransactionNo.TabIndex = 113;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label3.Location = new System.Drawing.Point(469, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "مبدا سند:";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(429, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 13);
            this.label2.TabIndex = 112;
            this.label2.Text = "شماره موقت سند:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(120, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 112;
            this.label1.Text = "تاريخ سند:";
            // 
            // gridRows
            // 
            this.gridRows.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridRows.AlternatingColors = true;
            this.gridRows.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            gridRows_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></" +
                "RootTable></GridEXLayoutData>";
            this.gridRows.EditLock = true;
            this.gridRows.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridRows.GroupByBoxVisible = false;
            this.gridRows.Location = new System.Drawing.Point(2, 85);
            this.gridRows.Name = "gridRows";
            this.gridRows.RecordNavigator = true;
            this.gridRows.Relation = null;
            this.gridRows.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridRows.SelectionMode = Janus.Windows.GridEX.SelectionMode.SingleSelection;
            this.gridRows.Size = new System.Drawing.Size(537, 254);
            this.gridRows.TabIndex = 6;
            // 
            // btnMoveTempTrans
            // 
            this.btnMoveTempTrans.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveTempTrans.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnMoveTempTrans.Location = new System.Drawing.Point(464, 345);
            this.btnMoveTempTrans.Name = "btnMoveTempTrans";
            this.btnMoveTempTrans.Size = new System.Drawing.Size(75, 23);
            this.btnMoveTempTrans.TabIndex = 7;
            this.btnMoveTempTrans.Text = "انتقال";
            this.btnMoveTempTrans.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnMoveTempTrans.UseVisualStyleBackColor = true;
            this.btnMoveTempTrans.Click += new System.EventHandler(this.btnMoveTempTrans_Click);
            // 
            // chkMoveAll
            // 
            this.chkMoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chkMoveAll.AutoSize = true;
            this.chkMoveAll.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.chkMoveAll.Location = new System.Drawing.Point(369, 351);
            this.chkMoveAll.Name = "chkMoveAll";
            this.chkMoveAll.Size = new System.Drawing.Size(91, 17);
            this.chkMoveAll.TabIndex = 10;
            this.chkMoveAll.Text = "انتخاب تمامي ";
            this.chkMoveAll.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.lblNavigator);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnPreviousRec);
            this.groupBox1.Controls.Add(this.btnFirstRec);
            this.groupBox1.Controls.Add(this.btnNextRec);
            this.groupBox1.Controls.Add(this.btnLastRec);
            this.groupBox1.Controls.Add(this.btnExit);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(1, 336);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(360, 35);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            // 
            // lblNavigator
            // 
            this.lblNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblNavigator.AutoSize = true;
            this.lblNavigator.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblNavigator.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.lblNavigator.Location = new System.Drawing.Point(216, 12);
            this.lblNavigator.Name = "lblNavigator";
            this.lblNavigator.Size = new System.Drawing.Size(35, 13);
            this.lblNavigator.TabIndex = 18;
            this.lblNavigator.Text = "label4";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnDelete.Location = new System.Drawing.Point(64, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(53, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "حذف";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnPreviousRec
            // 
            this.btnPreviousRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPreviousRec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnPreviousRec.Location = new System.Drawing.Point(278, 9);
            this.btnPreviousRec.Name = "btnPreviousRec";
            this.btnPreviousRec.Size = new System.Drawing.Size(36, 23);
            this.btnPreviousRec.TabIndex = 16;
            this.btnPreviousRec.Text = "<";
            this.btnPreviousRec.UseVisualStyleBackColor = true;
            this.btnPreviousRec.Click += new System.EventHandler(this.btnPreviousRec_Click);
            // 
            // btnFirstRec
            // 
            this.btnFirstRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFirstRec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnFirstRec.Location = new System.Drawing.Point(313, 9);
            this.btnFirstRec.Name = "btnFirstRec";
            this.btnFirstRec.Size = new System.Drawing.Size(36, 23);
            this.btnFirstRec.TabIndex = 17;
            this.btnFirstRec.Text = "<<";
            this.btnFirstRec.UseVisualStyleBackColor = true;
            this.btnFirstRec.Click += new System.EventHandler(this.btnFirstRec_Click);
            // 
            // btnNextRec
            // 
            this.btnNextRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNextRec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnNextRec.Location = new System.Drawing.Point(164, 9);
            this.btnNextRec.Name = "btnNextRec";
            this.btnNextRec.Size = new System.Drawing.Size(36, 23);
            this.btnNextRec.TabIndex = 14;
            this.btnNextRec.Text = ">";
            this.btnNextRec.UseVisualStyleBackColor = true;
            this.btnNextRec.Click += new System.EventHandler(this.btnNextRec_Click);
            // 
            // btnLastRec
            // 
            this.btnLastRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLastRec.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnLastRec.Location = new System.Drawing.Point(129, 9);
            this.btnLastRec.Name = "btnLastRec";
            this.btnLastRec.Size = new System.Drawing.Size(36, 23);
            this.btnLastRec.TabIndex = 15;
            this.btnLastRec.Text = ">>";
            this.btnLastRec.UseVisualStyleBackColor = true;
            this.btnLastRec.Click += new System.EventHandler(this.btnLastRec_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnExit.Location = new System.Drawing.Point(6, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(58, 23);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "خروج";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // FinTempTransactions
            // 
            this.AcceptButton = this.btnMoveTempTrans;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(544, 373);
            this.Controls.Add(this.chkMoveAll);
            this.Controls.Add(this.btnMoveTempTrans);
            this.Controls.Add(this.gridRows);
            this.Controls.Add(this.grpHeader);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "FinTempTransactions";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "اسناد موقت";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FinTempTransactions_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FinTempTransactions_KeyDown);
            this.Load += new System.EventHandler(this.FinTempTransactions_Load);
            this.grpHeader.ResumeLayout(false);
            this.grpHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion





    }
}
