/*
 * Loads a two-table XML export into a grid, lets the user drop whole documents from it, and then
 * saves it to the treasury. btnImport_Click reads the file, checks its table count and namespace,
 * copies both tables into _DsMain and binds the first one to gridRows. btnSave_Click goes through
 * RaiseImporting, which starts backgroundWorker1. backgroundWorker1_DoWork writes _DsMain to the
 * network export folder and passes the same file name to FinTransactionsHBFL for import.
 * backgroundWorker1_RunWorkerCompleted restores the UI and reports the outcome. _DsMain, _HasSaved
 * and the status flag are shared across these handlers, and a file must be loaded before saving
 * does anything.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Dalvonor.Treasury.Data.Base;
using System.Configuration;
using Dalvonor.Treasury.BizFacadeLayer;
using Janus.Windows.GridEX;
using Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom;
using Dalvonor.Treasury.UI.ErrorReport;

namespace Dalvonor.Treasury.UI
{
    public partial class FrmImportTransaction : Form
    {
        #region Enums
        /// <summary>
        /// Positions of the tables in the loaded XML. They are copied in this order, so _DsMain
        /// keeps the same indexes: 0 holds the rows shown in the grid and 1 holds the account info.
        /// </summary>
        private enum TableTypes
        {
            Tbl_Transaction = 0,
            Tbl_AccInfo = 1
        }

        /// <summary>
        /// Set by backgroundWorker1_DoWork and read by backgroundWorker1_RunWorkerCompleted. Only
        /// Success produces a message there; for Error, DoWork has already shown its own message or
        /// the error form.
        /// </summary>
        private enum BackgroundWorkerExecuteStatus
        {
            None,
            Success,
            Error
        }
        #endregion

        #region Fields
        private BackgroundWorkerExecuteStatus _BackgroundWorkerExecuteStatus = BackgroundWorkerExecuteStatus.None;
        /// <summary>
        /// Holds exactly two tables after a successful load. RaiseImporting uses a count of two as
        /// its test that a file has been loaded.
        /// </summary>
        private DataSet _DsMain = new DataSet();
        /// <summary>
        /// Becomes true once the network write succeeds and then blocks a second save. Loading a
        /// new file or deleting rows sets it back to false.
        /// </summary>
        private bool _HasSaved = false;
        #endregion

        #region Constructor Functions
        public FrmImportTransaction()
        {
            InitializeComponent();
        }
        #endregion

        #region UltraGrid Properties
        /// <summary>
        /// Rebuilds the grid columns on load. btnDelete_Click reads the "TransNo" key, and the two
        /// hidden ID columns keep their values bound without showing them.
        /// </summary>
        private void InitGridHeaderDetail()
        {
            gridRows.Columns.Clear();
            UltraGridColumn uc = new UltraGridColumn();
            uc.Caption = "رديف";
            uc.EditType = EditType.CurrencyDecimal;
            uc.OwnerDrawnMode = ColumnOwnerDrawnMode.Value;
            // Widths are a percentage of the grid width using integer arithmetic. With the
            // designer width of 910, this column gets 910*5/100 = 45 and the description column
            // gets 364.
            uc.Width = (gridRows.Width) * 5 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.DataMember = FinTransactionRowTableBase.FinTransactionsDRow.ColumnName;
            uc.Key = "GRIDROW";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "مشخصه رديف";
            uc.Width = 0;
            uc.Visible = false;
            uc.DataMember = FinTransactionRowTableBase.FinTransactionsDID.ColumnName;
            uc.Key = "TransDID";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Width = 0;
            uc.Visible = false;
            uc.DataMember = FinTransactionsHTableBase.FinTransactionsHID.ColumnName;
            uc.Key = "TransHID";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "شماره سند";
            uc.DataMember = FinTransactionsHTableBase.FinTransactionsNo.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "TransNo";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "تاريخ سند";
            uc.EditType = EditType.Date;
            uc.DataMember = FinTransactionsHTableBase.FinTransactionsDate.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.Key = "TransDate";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "کد سرفصل";
            uc.DataMember = FinTransactionRowTableBase.FinAccCompleteCode.ColumnName;
            uc.OwnerDrawnMode = ColumnOwnerDrawnMode.Value;
            uc.Key = "FinAccCode";
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "AccCode";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "کد مرکز";
            uc.DataMember = FinTransactionRowTableBase.FinAccCenterCode.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "CenterCode";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "مبلغ بدهکار";
            uc.DataMember = FinTransactionRowTableBase.FinTransactionsDDebitPrice.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // Debit and credit amounts use the application's price format string.
            uc.FormatString = App.finAccSysInfo.PriceValFormat;
            uc.EditType = EditType.NoEdit;
            uc.Key = "DebitPrice";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "مبلغ بستانکار";
            uc.DataMember = FinTransactionRowTableBase.FinTransactionsDCreditPrice.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.FormatString = App.finAccSysInfo.PriceValFormat;
            uc.EditType = EditType.NoEdit;
            uc.Key = "CreditPrice";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.DataMember = FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName;
            uc.Caption = "شرح سند";
            uc.Width = (gridRows.Width) * 40 / 100;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "TransDesc";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "شماره عطف";
            uc.DataMember = FinTransactionsHTableBase.FinTransactionsHReferNo.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "ReferNo";
            gridRows.Columns.Add(uc);            
            uc = new UltraGridColumn();
            uc.Caption = "عنوان سند";
            uc.DataMember = FinTransactionsHTableBase.FinTransactionsHTitle.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "PersianTitle";
            gridRows.Columns.Add(uc);
            uc = new UltraGridColumn();
            uc.Caption = "عنوان انگليسي";
            uc.DataMember = FinTransactionsHTableBase.FinTransactionsHEnglishTitle.ColumnName;
            uc.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            uc.EditType = EditType.NoEdit;
            uc.Key = "EnglishTitle";
            gridRows.Columns.Add(uc);
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Pass true while the worker runs and false when it completes. It shows the wait image and
        /// disables save, import and the grid.
        /// </summary>
        private void SetUI(bool waiting)
        {
            picWait.Visible = waiting;
            btnSave.Enabled = !waiting;
            btnImport.Enabled = !waiting;
            gridRows.Enabled = !waiting;
        }

        /// <summary>
        /// Returns true only when the worker was started, so the caller switches the UI to waiting
        /// only then. The DoWork handler is attached here and detached in RunWorkerCompleted, so
        /// each run has one handler.
        /// </summary>
        private bool RaiseImporting()
        {
            if (_HasSaved)
            {
                MessageBox.ShowMessage("فایل مورد نظر قبلا انتقال داده شده است.\nلطفا از طریق گزینه دریافت اسناد ، فایل جدید را معرفی کنید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }

            if (_DsMain.Tables.Count == 2)
            {
                backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);
                backgroundWorker1.RunWorkerAsync();
                return true;
            }
            else
            {
                MessageBox.ShowMessage("لطفا از طریق گزینه دریافت اسناد ، فایل مورد نظر را معرفی کنید", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
        }
        #endregion

        #region Events
        /// <summary>
        /// Shows the XML file dialog and replaces the loaded data only if the file passes
        /// validation. Any exception while reading shows the same error as a failed check.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    DataSet ds = new DataSet();
                    ds.ReadXml(openFileDialog1.FileName);
                    // The file must contain two tables and its dataset namespace must equal
                    // App.SoftwareNamespace.
                    if (ds.Tables.Count == 2 && ds.Namespace == App.SoftwareNamespace)
                    {
                        // Clears the old tables first so the count becomes two again. The tables
                        // are copied because a DataTable that already belongs to another DataSet
                        // cannot be added.
                        _DsMain.Tables.Clear();
                        _DsMain.Tables.Add(ds.Tables[(Int32)TableTypes.Tbl_Transaction].Copy());
                        _DsMain.Tables.Add(ds.Tables[(Int32)TableTypes.Tbl_AccInfo].Copy());
                        gridRows.DataSource = _DsMain.Tables[0];
                        // A newly loaded file can be saved even if the previous one was already
                        // saved.
                        _HasSaved = false;
                    }
                    else
                        MessageBox.ShowMessage("فایل مورد نظر ، ایراد دارد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);                    
                }
                catch
                {
                    MessageBox.ShowMessage("فایل مورد نظر ، ایراد دارد", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void FrmImportTransaction_Load(object sender, EventArgs e)
        {
            InitGridHeaderDetail();
        }       

        /// <summary>
        /// Only switches to waiting when RaiseImporting actually started the worker.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (RaiseImporting())
                SetUI(true);
        }

        /// <summary>
        /// Runs on the worker thread. The file name is "/ExportTransactions" followed by a 14-digit
        /// yyyyMMddHHmmss timestamp, with no extension. The file is written under the
        /// ExportFilesPathNetwork setting, and the import reads the same name under
        /// ExportFilesPathLocalServer.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            string Network_filepath = ConfigurationManager.AppSettings["ExportFilesPathNetwork"];
            string Local_filepath = ConfigurationManager.AppSettings["ExportFilesPathLocalServer"];
            string filename = "/ExportTransactions" + DateTime.Now.ToString("yyyyMMddHHmmss");

            try
            {
                // If the write fails, the status becomes Error and the method returns with
                // _HasSaved still false, so the user can try again.
                _DsMain.WriteXml(Network_filepath + filename);
            }
            catch
            {
                MessageBox.ShowMessage("سیستم قادر به انتقال فایل ، روی سرور نیست\nلطفا از درست بودن تنظیمات برنامه ، مطمئن شوید", "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _BackgroundWorkerExecuteStatus = BackgroundWorkerExecuteStatus.Error;
                return;
            }

            // Set before the import call, so even an import that reports errors blocks saving the
            // same data again until it is reloaded or edited.
            _HasSaved = true;
            FinTransactionsHBFL oFinTransactionsHBFL = new FinTransactionsHBFL();
            // Passes the account level count and the current financial period along with the file
            // path. A null or empty table counts as success.
            DataTable ErrorData = oFinTransactionsHBFL.ImportTransactionsFromXmlFile(Local_filepath + filename,
                App.finAccSysInfo.LevelCount, App.finAccSysInfo.CurrentFinPeriodID);

            if (ErrorData != null && ErrorData.Rows.Count > 0)
            {
                _BackgroundWorkerExecuteStatus = BackgroundWorkerExecuteStatus.Error;

                ErrorForm oErrorForm = new ErrorForm();
                oErrorForm.ErrorType = new ErrorReportImportTransactions();
                oErrorForm.ErrorData = ErrorData;
                // Invoke runs the dialog on the UI thread. The worker waits until the call
                // returns, so it stays busy until the dialog is closed.
                this.Invoke(new Action(() => oErrorForm.ShowDialog(this)));
            }
            else
            {
                _BackgroundWorkerExecuteStatus = BackgroundWorkerExecuteStatus.Success;
            }
        }

        /// <summary>
        /// While the worker is busy, answering Yes requests cancellation and lets the form close;
        /// answering No keeps the form open.
        /// </summary>
        private void FrmImportTransaction_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (backgroundWorker1.IsBusy)
            {
                if (MessageBox.ShowMessage("سیستم ، در حال ذخیره کردن اسناد است\nآیا از قطع عملیات ، اطمینان دارید؟", "هشدار", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    backgroundWorker1.CancelAsync();
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// e.Error is set when DoWork threw, for example from the import call. That message takes
        /// precedence over the status flag.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            SetUI(false);
            backgroundWorker1.DoWork -= new System.ComponentModel.DoWorkEventHandler(backgroundWorker1_DoWork);

            if (e.Error != null)
                MessageBox.ShowMessage(e.Error.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else if (_BackgroundWorkerExecuteStatus == BackgroundWorkerExecuteStatus.Success)
                MessageBox.ShowMessage("عملیات انتقال اسناد ، با موفقیت انجام شد", "", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Removes every row of each selected document, not just the selected rows. For example,
        /// selecting two rows of document 15 and one of document 20 gives the distinct list {15,
        /// 20}, and all rows with those numbers are removed from table 0.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            ArrayList transabthdno = new ArrayList(); //all selected trans to be deleted distinct
            foreach (GridEXSelectedItem row in gridRows.SelectedItems) //all selected trans to be deleted
            {
                object transno = row.GetRow().Cells["TransNo"].Value;
                if (!transabthdno.Contains(transno)) transabthdno.Add(transno);
            }

            for (int i = 0; i < transabthdno.Count; i++)
            {
                // Quotes inside the value are doubled so it stays a single string literal in the
                // Select filter.
                DataRow[] drs = _DsMain.Tables[0].Select("FinTransactionsNo = '" + transabthdno[i].ToString().Replace("'", "''") + "'");
                foreach (DataRow dr in drs)
                {
                    _DsMain.Tables[0].Rows.Remove(dr);
                }
                // Rebinding makes the grid show the table after the removals.
                gridRows.DataSource = _DsMain.Tables[0];
            }
            // The edited data counts as unsaved, so it can be saved again.
            _HasSaved = false;
        }

        /// <summary>
        /// The Delete key in the grid runs the same removal as the delete button.
        /// </summary>
        private void gridRows_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                btnDelete_Click(btnDelete, EventArgs.Empty);
        }
        #endregion
    }
}
