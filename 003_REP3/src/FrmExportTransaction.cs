/*
 * Lets the user choose a range of transaction numbers and a period in a filter dialog, loads the
 * matching transactions, shows them in a grid and saves the loaded data as an XML file. The grid
 * columns are built when the form loads, before any data is bound, and each column is matched to
 * its data by DataMember. A search replaces the shared _DsMain field, and an export writes that
 * field to disk. Export only goes ahead when the grid has rows, so it needs a successful search
 * first.
 */
#region List of used Namespaces
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using MGS.Infra.UI.Messages;

using MGS.Infra.UI.Controls;
using MGS.Data;
using MGS.Infra.Common.Utils;
using MGS.Infra.UI.Utils;

using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using Dalvonor.Treasury.UI.Reports;



#endregion


namespace Dalvonor.Treasury.UI {
    /// <summary>
    /// Summary description for FrmExportTransaction.
    /// </summary>
    public class FrmExportTransaction : System.Windows.Forms.Form {


        /// <summary>
        /// Shows only the first table of the loaded DataSet; its RowCount decides whether export is
        /// allowed.
        /// </summary>
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridRows;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Holds the full DataSet from the last search, every table and not just the one in the
        /// grid. It starts empty so the field is never null before the first search.
        /// </summary>
        private DataSet _DsMain = new DataSet();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Constructors Section
        public FrmExportTransaction() {

            InitializeComponent();

        }

        #endregion


        #region UI Events Handler Section
        /// <summary>
        /// Builds the grid columns in code, binding each one by the column name from the table base
        /// classes, so the grid layout does not depend on the column order of the query result.
        /// </summary>
        private void InitGridHeaderDetail() {
            // Clearing first means a second call rebuilds the column set instead of adding
            // duplicates.
            gridRows.Columns.Clear();

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "رديف";
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
            columnGridRow.OwnerDrawnMode = ColumnOwnerDrawnMode.DataValue;
            // Multiplying before dividing keeps the integer result usable: with the designer width
            // of 910 this gives 910 * 5 / 100 = 45 pixels, whereas 5 / 100 alone would be 0. The
            // width is read once at load, so later resizing of the anchored grid does not change
            // it.
            columnGridRow.Width = this.gridRows.Width * 5 / 100;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.DataMember = FinTransactionRowTableBase.FinTransactionsDRow.ColumnName;
            // The key gives the column a fixed name for cell lookups such as Cells["TransHID"],
            // separate from its caption.
            columnGridRow.Key = "GRIDROW";
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "مشخصه رديف";
            // The detail and header ID columns are hidden with zero width but stay bound, so each
            // grid row still carries its identifiers.
            columnGridRow.Width = 0;
            columnGridRow.Visible = false;
            columnGridRow.DataMember = FinTransactionRowTableBase.FinTransactionsDID.ColumnName;
            columnGridRow.Key = "TransDID";
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Width = 0;
            columnGridRow.Visible = false;
            columnGridRow.DataMember = FinTransactionsHTableBase.FinTransactionsHID.ColumnName;
            columnGridRow.Key = "TransHID";
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "شماره سند";
            columnGridRow.DataMember = FinTransactionsHTableBase.FinTransactionsNo.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "تاريخ سند";
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.TextBoxWithUpDown;
            columnGridRow.DataMember = FinTransactionsHTableBase.FinTransactionsDate.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "کد سرفصل";
            columnGridRow.DataMember = FinTransactionRowTableBase.FinAccCompleteCode.ColumnName;
            columnGridRow.OwnerDrawnMode = ColumnOwnerDrawnMode.DataValue;
            columnGridRow.Key = "FinAccCode";
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "کد مرکز";
            columnGridRow.DataMember = FinTransactionRowTableBase.FinAccCenterCode.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "مبلغ بدهکار";
            columnGridRow.DataMember = FinTransactionRowTableBase.FinTransactionsDDebitPrice.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            // Both price columns use the application-wide price format, so amounts display the
            // same way here as elsewhere.
            columnGridRow.FormatString = App.finAccSysInfo.PriceValFormat;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "مبلغ بستانکار";
            columnGridRow.DataMember = FinTransactionRowTableBase.FinTransactionsDCreditPrice.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.FormatString = App.finAccSysInfo.PriceValFormat;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.DataMember = FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName;
            columnGridRow.Caption = "شرح سند";
            // Takes 40 percent of the grid width (364 pixels at 910), the widest column, because
            // it holds the description text.
            columnGridRow.Width = this.gridRows.Width * 40 / 100;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "شماره عطف";
            columnGridRow.DataMember = FinTransactionsHTableBase.FinTransactionsHReferNo.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "عنوان سند";
            columnGridRow.DataMember = FinTransactionsHTableBase.FinTransactionsHTitle.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);

            columnGridRow = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            columnGridRow.Caption = "عنوان انگليسي";
            columnGridRow.DataMember = FinTransactionsHTableBase.FinTransactionsHEnglishTitle.ColumnName;
            columnGridRow.HeaderAlignment = TextAlignment.Center;
            columnGridRow.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ComboList;
            gridRows.Columns.Add(columnGridRow);
        }


        #endregion


        /// <summary>
        /// Asks for the transaction range through the shared report filter dialog, then loads the
        /// matching transactions and replaces the grid contents and _DsMain together.
        /// </summary>
        private void btnSearch_Click(object sender, System.EventArgs e) {
            FinReportFilter filterForm = new FinReportFilter(Common.GeneralEnum.TreasuryReportType.ReportPass);
            FinTransBatch report = new FinTransBatch();
      
            // A new FinTransBatch is handed to the dialog, which fills in StartTransNo, EndTransNo
            // and FinPeriod. The values are read back from filterForm.rptClass after it closes.
            filterForm.rptClass = report;
            
            // ShowDialog blocks until the dialog closes, so DialogResult is final when it is
            // checked below.
            filterForm.ShowDialog();

            if (filterForm.DialogResult == DialogResult.OK) {
                // Both bounds must be positive. If either is zero, or the dialog is cancelled,
                // nothing is loaded and the grid keeps its previous rows.
                if (filterForm.rptClass.StartTransNo > 0 && filterForm.rptClass.EndTransNo > 0) {
                    FinTransactionsHBFL objBFL = new FinTransactionsHBFL();
                    // One call returns all data for the range, including the tables written to the
                    // export file.
                    DataSet dataTable = objBFL.GetAllTransDepandedForExport(filterForm.rptClass.StartTransNo, filterForm.rptClass.EndTransNo, filterForm.rptClass.FinPeriod);
                    // A result with fewer than two tables counts as no data. The grid is then
                    // emptied and _DsMain replaced with an empty DataSet, so a later export hits
                    // the zero-row warning instead of writing stale data.
                    if (dataTable.Tables.Count >= 2) {
                        // Only table 0 is shown, but the whole DataSet is kept below for export.
                        gridRows.SetDataSource(dataTable.Tables[0]);
                        this._DsMain = dataTable;
                    }
                    else {
                        DataTable dt = new DataTable();
                        gridRows.DataSource = dt;
                        DataSet ds = new DataSet();
                        this._DsMain = ds;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the last loaded DataSet to a user-chosen .xml file. If the grid has no rows it
        /// shows a warning instead and writes nothing.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e) {

            // The check uses the grid's row count, not _DsMain, so it relies on the search keeping
            // the two in step.
            if (gridRows.RowCount > 0) {

                 // Cancelling the save dialog skips the write and leaves _DsMain unchanged.
                 if (this.saveFileDialog1.ShowDialog() == DialogResult.OK) {
                    // Setting the namespace just before writing gives the XML elements the
                    // application's namespace.
                    this._DsMain.Namespace = App.SoftwareNamespace;                     
                    // WriteXml writes every table in the DataSet, not just the grid's table, to
                    // the chosen path.
                    this._DsMain.WriteXml(saveFileDialog1.FileName);
                }
            } else
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("هیچ سندی برای انتقال ، موجود نیست", "توجه", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        private void GenerateXmlFile(string filePath) {
            FinTransactionsHBFL headerRow = new FinTransactionsHBFL();
            FinTransactionRowBFL detailRow = new FinTransactionRowBFL();
            
            Identity transHID = new Identity(FinTransactionsHTableBase.FinTransactionsHID);
            Hashtable hashFinTransRowDetail = new Hashtable();

            for (int i = 0; i < gridRows.RowCount; i++) {
                transHID.Columns[0].Value = gridRows.GetRow(i).Cells["TransHID"].Value;
                Criteria cr = Criteria.EqualCriteria(FinTransactionRowTableBase.FinTransactionsHID.ColumnName, transHID);
                DataTable dataTable = (DataTable)detailRow.GetByCriteria(cr);
            }
        }
        /// <summary>
        /// The columns must exist before a search binds data, which the Load event ensures because
        /// the buttons are only usable once the form is shown.
        /// </summary>
        private void FrmExportTransaction_Load(object sender, System.EventArgs e) {
            InitGridHeaderDetail();
        }


        #region Windows Forms Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit Dispose and only if the
            // designer created it.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout gridRows_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridRows = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).BeginInit();
            this.SuspendLayout();
            // 
            // gridRows
            // 
            this.gridRows.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridRows.AlternatingColors = true;
            this.gridRows.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.gridRows.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا" +
                " جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            gridRows_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><GroupCondition ID=\"\" /><RowHeight>23</RowHeight></Roo" +
            "tTable></GridEXLayoutData>";
            this.gridRows.DesignTimeLayout = gridRows_DesignTimeLayout;
            this.gridRows.EditLock = true;
            this.gridRows.Location = new System.Drawing.Point(0, 3);
            this.gridRows.Name = "gridRows";
            this.gridRows.Relation = null;
            this.gridRows.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridRows.Size = new System.Drawing.Size(910, 372);
            this.gridRows.TabIndex = 6;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearch.Location = new System.Drawing.Point(785, 389);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(112, 23);
            this.btnSearch.TabIndex = 17;
            this.btnSearch.Text = "جستجوی اسناد";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExport.Location = new System.Drawing.Point(667, 389);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(112, 23);
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "انتقال اسناد";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Xml Files|*.xml";
            // 
            // FrmExportTransaction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(909, 427);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.gridRows);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.KeyPreview = true;
            this.Name = "FrmExportTransaction";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.ShowInTaskbar = false;
            this.Text = "انتقال اسناد";
            this.Load += new System.EventHandler(this.FrmExportTransaction_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridRows)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
