/*
 * Lets the user edit a grid of treasury configuration rows, each pairing an operation type with a
 * credit account, a debit account and two check-box flags. On Load, Initialize wires a
 * GridBindManager to the grid, its navigator and a TreasuryConfigBFL service, adds the columns in
 * code, loads the data, then fills the operation-type value list. The two account-code columns are
 * edited through a FinAccCodeMask control: InitCustomEdit creates and seeds it, EndCustomEdit
 * checks the chosen account and writes its ID into a hidden ID column. An unbound hidden
 * "FinAccCodeInfo" cell on each row caches the looked-up account DataRow, and EditingCell and
 * CellEdited fill that cache from the stored IDs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Utils;
using MGS.Data;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using System.Data;


namespace Dalvonor.Treasury.UI
{
    public class ConfigInfo : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created in Initialize, not by the designer, so it stays null until the form's Load event
        /// has run.
        /// </summary>
        private MGS.Infra.UI.Utils.GridBindManager gridBindManager;
        private MGS.Infra.UI.Controls.GroupBox groupBox1;
        /// <summary>
        /// Has no columns after InitializeComponent; initGrid adds every column at Load time.
        /// </summary>
        private MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gridResult;
        private MGS.Infra.UI.Controls.GridEditor gridEditor;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.ImageList imlButtons;
        /// <summary>
        /// Container that owns imlButtons, so disposing it also disposes the image list.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the designer controls; the binding and the columns are set up later, in the
        /// Load handler.
        /// </summary>
        public ConfigInfo()
        {
            InitializeComponent();
        }



        /// <summary>
        /// The order matters: the grid, navigator and service are set before initGrid, the columns
        /// exist before LoadData binds rows to their DataMembers, and FillGridComboe runs last
        /// because it looks up a column that initGrid creates.
        /// </summary>
        private void Initialize()
        {
            // A fresh OrderBy with no terms set here is handed to the service.
            OrderBy order = new OrderBy();

            this.gridBindManager = new GridBindManager();
            this.gridBindManager.Grid = this.gridResult;
            this.gridBindManager.Navigator = this.gridEditor;
            this.gridBindManager.Service = new TreasuryConfigBFL(); 
            this.gridBindManager.Service.OrderBy = order;
            // The handler is empty, so commands run without any pre-check from this form.
            this.gridBindManager.BeforeCommandExec += new CommandExecEventHandler(gridBindManager_BeforeCommandExec);
            initGrid();
            gridBindManager.LoadData();
            initialBankInfoCombo();
            FillGridComboe();

        }

        private void gridBindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
        }

        private void initialBankInfoCombo()
        {
        }

        /// <summary>
        /// Loads the general-table rows whose GeneralType equals the treasury operation-type enum
        /// value. Each row becomes a value-list item, with GeneralCode as the stored value and
        /// GeneralName as the shown text, so the operation-type column stores codes but displays
        /// names.
        /// </summary>
        private void FillGridComboe()
        {
            GeneralTableBFL generalBFL = new GeneralTableBFL();
            // The same equality criteria is also passed straight to GetByCriteria on the next
            // line.
            generalBFL.Criteria =  Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryOprationType);
            DataTable dtOpTypesDescription = (DataTable)generalBFL.GetByCriteria(Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralType.ColumnName, (int)Common.GeneralEnum.TreasuryGeneralType.TreasuryOprationType));

            // Finds the column by the key initGrid gave it (the TreasuryOprationType column name).
            // If initGrid has not run, no column has that key.
            Janus.Windows.GridEX.GridEXValueListItemCollection oprationTypeValueList = gridResult.RootTable.Columns[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryOprationType.ColumnName].ValueList;

            // When the query returns no rows the loop does nothing and the value list is left as
            // it was.
            for (int i = 0; i < dtOpTypesDescription.Rows.Count; i++)
            {
                DataRow dr = dtOpTypesDescription.Rows[i];

                // Item value is the raw GeneralCode cell and the text is GeneralName converted to
                // a string.
                oprationTypeValueList.Add(new Janus.Windows.GridEX.GridEXValueListItem(dr[Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName], dr[Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName].ToString()));
            }
        }

        /// <summary>
        /// Builds all columns in code, sizing each as a percentage of the grid's width at Load
        /// time. With the designer width of 805, 15% gives 805 * 15 / 100 = 12075 / 100 = 120 by
        /// integer division, and 30% gives 241.
        /// </summary>
        private void initGrid()
        {
            UltraGridColumn colRadif = new UltraGridColumn();
            colRadif.Caption = "رديف";
            colRadif.Width = this.gridResult.Width * (15) / 100;
            // Has no DataMember; the grid numbers the rows itself.
            colRadif.EditType = EditType.AutoNumber;
            colRadif.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Default;
            colRadif.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.gridResult.Columns.Add(colRadif);


            // Bound to TreasuryOprationType and marked required; the drop-down maps GeneralCode to
            // GeneralName, and FillGridComboe supplies the value-list entries.
            UltraGridColumn colTreasryOprationType = new UltraGridColumn();
            colTreasryOprationType.EditType = EditType.Combo;
            colTreasryOprationType.DropDown = new Janus.Windows.GridEX.GridEXDropDown();
            colTreasryOprationType.DropDown.DataMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralCode.ColumnName;
            colTreasryOprationType.DropDown.DisplayMember = Dalvonor.Treasury.Data.Base.GeneralTableTableBase.GeneralName.ColumnName;
            colTreasryOprationType.DataMember = Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryOprationType.ColumnName;
            colTreasryOprationType.Key = Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryOprationType.ColumnName;
            colTreasryOprationType.Caption = "نوع عملیات";
            colTreasryOprationType.Width = this.gridResult.Width * (30 ) / 100;
            colTreasryOprationType.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colTreasryOprationType.Required = true;
            this.gridResult.Columns.Add(colTreasryOprationType);

            // Unbound, hidden column with the literal key "FinAccCodeInfo", used as a per-row
            // cache for an account DataRow. The string is repeated in every handler below, so
            // renaming it here means renaming it there too.
            UltraGridColumn colHide = new UltraGridColumn();
            colHide.Caption = "اطلاعات سرفصل";
            colHide.Width = 0;
            colHide.Visible = false;
            colHide.Key = "FinAccCodeInfo";
            this.gridResult.Columns.Add(colHide);

            // Hidden column bound to the credit account ID. EndCustomEdit writes the chosen
            // account's FinID here and clears it when no account is chosen.
            UltraGridColumn colCreditFinAccCodeID = new UltraGridColumn();
            colCreditFinAccCodeID.Caption = "ID سرفصل";
            colCreditFinAccCodeID.Width = 0;
            colCreditFinAccCodeID.Visible = false;
            colCreditFinAccCodeID.Key = Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName;
            colCreditFinAccCodeID.DataMember = Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName;
            this.gridResult.Columns.Add(colCreditFinAccCodeID);



            // Displays the credit account's complete code through a masked editor. Its key
            // "FinAccCodeCredit" must match the literals in InitCustomEdit and EndCustomEdit, or
            // the custom editor is never used.
            UltraGridColumn colCreditFinAccCode = new UltraGridColumn();
            colCreditFinAccCode.EditType = EditType.MaskTextBox;
            colCreditFinAccCode.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Default;
            colCreditFinAccCode.LookupTextDataMember = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            colCreditFinAccCode.DataMember = Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.FinAccCompleteCodeCredit.ColumnName;
            colCreditFinAccCode.Caption = "حساب بستانکار";
            colCreditFinAccCode.Width = this.gridResult.Width * (15) / 100;
            colCreditFinAccCode.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            // The mask comes from App.finAccSysInfo and uses a different GetMask overload from the
            // debit column.
            colCreditFinAccCode.InputMask = App.finAccSysInfo.GetMask(1, 2);
            colCreditFinAccCode.Key = "FinAccCodeCredit";
            colCreditFinAccCode.Required = false;
            this.gridResult.Columns.Add(colCreditFinAccCode);

            // Hidden column bound to the debit account ID, filled by EndCustomEdit in the same way
            // as the credit ID column.
            UltraGridColumn colDebitFinAccCodeID = new UltraGridColumn();
            colDebitFinAccCodeID.DataMember =TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName;
            colDebitFinAccCodeID.Key = TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName;
            colDebitFinAccCodeID.Caption = "حساب بدهکار";
            colDebitFinAccCodeID.Visible = false;
            colDebitFinAccCodeID.Required = false;
            colDebitFinAccCodeID.Width = this.gridResult.Width * (15) / 100;
            colDebitFinAccCodeID.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.gridResult.Columns.Add(colDebitFinAccCodeID);

            // Debit counterpart of the credit code column, with the key "FinAccCodeDebit" that the
            // edit handlers test for.
            UltraGridColumn colDebitFinAccCode = new UltraGridColumn();
            colDebitFinAccCode.EditType = EditType.MaskTextBox;
            colDebitFinAccCode.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Default;
            colDebitFinAccCode.LookupTextDataMember = Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName;
            colDebitFinAccCode.DataMember = TreasuryConfigTableBase.FinAccCompleteCodeDebit.ColumnName;
            colDebitFinAccCode.Caption = "حساب بدهکار";
            colDebitFinAccCode.Width = this.gridResult.Width * (15) / 100;
            colDebitFinAccCode.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            colDebitFinAccCode.InputMask = App.finAccSysInfo.GetMask(1, false);
            colDebitFinAccCode.Key = "FinAccCodeDebit";
            colDebitFinAccCode.Required = false;
            this.gridResult.Columns.Add(colDebitFinAccCode);

            // Check-box column bound to TreasuryBankAssignment.
            UltraGridColumn colSource = new UltraGridColumn();
            colSource.DataMember =TreasuryConfigTableBase.TreasuryBankAssignment.ColumnName;
            colSource.Key = TreasuryConfigTableBase.TreasuryBankAssignment.ColumnName;
            colSource.EditType = EditType.CheckBox;
            colSource.ColumnType = MGS.Infra.UI.Controls.Ultra.Grid.ColumnType.CheckBox;
            colSource.Caption = "واگذاری به بانک";
            colSource.Visible = true;
            colSource.Required = false;
            colSource.Width = this.gridResult.Width * ( 15) / 100;
            colSource.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.gridResult.Columns.Add(colSource);

            // Check-box column bound to TreasuryCustomer.
            UltraGridColumn colCustomer = new UltraGridColumn();
            colCustomer.DataMember =TreasuryConfigTableBase.TreasuryCustomer.ColumnName;
            colCustomer.Key = TreasuryConfigTableBase.TreasuryCustomer.ColumnName;
            colCustomer.EditType = EditType.CheckBox;
            colCustomer.ColumnType = MGS.Infra.UI.Controls.Ultra.Grid.ColumnType.CheckBox;
            colCustomer.Caption = "طرف حساب ";
            colCustomer.Visible = true;
            colCustomer.Required = false;
            colCustomer.Width = this.gridResult.Width * (15) / 100;
            colCustomer.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.gridResult.Columns.Add(colCustomer);

        }

        private void LoadData()
        {
        }

        /// <summary>
        /// Wired to the form's Load event in InitializeComponent; this is the only path into
        /// Initialize.
        /// </summary>
        private void AccountOfBankInfo_Load(object sender, System.EventArgs e)
        {
            Initialize();
        }

        private void gridResult_AddingRecord(object sender, CancelEventArgs e)
        {

        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // btnExit is also the form's CancelButton with DialogResult Cancel, so pressing Escape
            // closes the form the same way.
            this.Close();
        }

        private void cmbBankInfoInfo_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            LoadData();
        }


        /// <summary>
        /// Looks up the account by its complete code and stores the resulting row in the current
        /// grid row's "FinAccCodeInfo" cell. If the lookup returns null, the cache keeps whatever
        /// it already held.
        /// </summary>
        private void SetEditableCols(string strCompleteCode)
        {
            // A negative Row means there is no current row, so there is nothing to write to.
            if (this.gridResult.Row < 0)
                return;

            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            DataRow dr = null;
            Janus.Windows.GridEX.GridEXRow gridRow1 = gridResult.GetRow(this.gridResult.Row);

            dr = finAccCodesBFL.GetFinAccInfoByCompleteCode(strCompleteCode);
            if (dr != null)
            {
                gridRow1.Cells["FinAccCodeInfo"].Value = dr;
            }
        }


        /// <summary>
        /// Attached to each FinAccCodeMask editor. F5 copies the same column's value from the row
        /// above into the editor, but only while the bind manager is adding or updating. For
        /// example, pressing F5 on the third row copies the second row's cell text.
        /// </summary>
        private void finMask_KeyDown(object sender, KeyEventArgs e)
        {

            switch (e.KeyCode)
            {

                case Keys.F5:
                    // The column index is captured first so that the previous row's cell is read
                    // from the same column.
                    int i = gridResult.CurrentColumn.Index;
                    // The row must not be the first one, because the first row has no row above it
                    // to copy from.
                    if ((gridBindManager.EditMode == EditModeStyle.Adding || gridBindManager.EditMode == EditModeStyle.Updation) && gridResult.GetRow().Position > 0)
                    {
                        if (gridResult.Row > 0)
                        {
                            // Reads the previous row by index. The next line turns this value into
                            // text with ToString.
                            object val = gridResult.GetRow(gridResult.Row - 1).Cells[i].Value;

                            ((Controls.FinAccCodeMask)sender).TextWithMask = val.ToString();
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Only the two account-code columns get a custom editor; every other column keeps the
        /// grid's own editing.
        /// </summary>
        private void gridResult_InitCustomEdit(object sender, Janus.Windows.GridEX.InitCustomEditEventArgs e)
        {
            if (e.Column.Key == "FinAccCodeCredit" || e.Column.Key == "FinAccCodeDebit")
            {
                Controls.FinAccCodeMask editControl = new Controls.FinAccCodeMask();
                editControl.HasLastLevelSearchOption = false;
                // Hooks up the F5 copy-from-previous-row behaviour for this editor.
                editControl.KeyDown += new KeyEventHandler(finMask_KeyDown);
                editControl.Width = e.Column.Width;

                // Header, filter and new rows skip seeding from the cache. Only data records can
                // carry a cached account row.
                if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
                {
                    Janus.Windows.GridEX.GridEXRow row = e.Row;
                    // Without a cached account row, the editor gets only the cell's text; with
                    // one, it gets the full DataRow.
                    if (row.Cells["FinAccCodeInfo"].Value == null || row.Cells["FinAccCodeInfo"].Value == System.DBNull.Value)
                    {
                        editControl.TextWithMask = Convert.ToString(e.Value);
                    }
                    else
                    {
                        editControl.FinAccItem.FinAccDataRow = (System.Data.DataRow)row.Cells["FinAccCodeInfo"].Value;
                    }
                }

                // A non-zero EditChar is the key that started the edit. Without it, the editor
                // text comes from the cell value, or an empty string when the value is null.
                // Either branch sets the text after the seeding above.
                if (e.EditChar != '\0')
                {
                    editControl.TextWithOutMask = e.EditChar.ToString();
                    // Moves the caret past the character just placed, so the next keystroke
                    // follows it.
                    SendKeys.Send("{RIGHT}");
                }
                else
                {
                    if (e.Value == null)
                    {
                        editControl.TextWithOutMask = "";
                    }
                    else
                    {
                        editControl.TextWithMask = e.Value.ToString();
                    }
                }


                // Hands the editor to the grid; EndCustomEdit later casts it back to
                // FinAccCodeMask.
                e.EditControl = editControl;
            }
        }

        /// <summary>
        /// Commits an account-code edit. If the editor resolved an account row, the handler rejects
        /// a blocked account. Otherwise it caches the row, copies FinID into the matching hidden ID
        /// column and shows the account's complete code in the cell. If no account row was
        /// resolved, the ID is cleared to DBNull and the cell is set to an empty string.
        /// </summary>
        private void gridResult_EndCustomEdit(object sender, Janus.Windows.GridEX.EndCustomEditEventArgs e)
        {
            if (e.Column.Key == "FinAccCodeCredit" || e.Column.Key == "FinAccCodeDebit")
            {
                // The cast holds because InitCustomEdit creates a FinAccCodeMask for exactly these
                // two keys.
                Controls.FinAccCodeMask finAccMask = (Controls.FinAccCodeMask)e.EditControl;
                if (finAccMask.FinAccItem != null && finAccMask.FinAccItem.FinAccDataRow != null)
                {
                    // FinAccIsBlock is read with Convert.ToBoolean. If it is true, the message is
                    // shown and CancelUpdate is set, which stops the hidden ID and the cache from
                    // being touched.
                    if (Convert.ToBoolean(finAccMask.FinAccItem.FinAccDataRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccIsBlock.ColumnName]) == true)
                    {
                        MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                        e.CancelUpdate = true;
                        return;
                    }

                    e.Row.Cells["FinAccCodeInfo"].Value = finAccMask.FinAccItem.FinAccDataRow;

                    // Chooses the hidden ID column from the edited column's key. For example,
                    // picking an account with FinID 57 in the credit cell writes 57 into
                    // TreasuryCreditFinAccId and leaves the debit ID alone.
                    switch (e.Column.Key)
                    {
                        case "FinAccCodeCredit":
                            e.Row.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value = finAccMask.FinAccItem.FinID;
                            break;
                        case "FinAccCodeDebit":
                            e.Row.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value = finAccMask.FinAccItem.FinID;
                            break;
                    }
                    // The bound cell stores the complete code, while the ID column stores FinID.
                    e.Value = finAccMask.FinAccItem.CompleteCode;
                    // Fetches the account again by its complete code and overwrites the cache set
                    // just above, unless that lookup returns null.
                    SetEditableCols(finAccMask.FinAccItem.CompleteCode);
                }
                else
                {
                    // Clearing the ID keeps it in step with the emptied code cell.
                    switch (e.Column.Key)
                    {
                        case "FinAccCodeCredit":
                            e.Row.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value = System.DBNull.Value;
                            break;
                        case "FinAccCodeDebit":
                            e.Row.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value = System.DBNull.Value;
                            break;
                    }
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// When the current row's account cache is empty, this fills it from the stored IDs so that
        /// InitCustomEdit can seed the editor with a full account row. The credit ID is looked up
        /// first and the debit ID second. When both are set, the cache ends up holding the debit
        /// account's row, because one cell serves both columns.
        /// </summary>
        private void gridResult_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
        {
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            DataRow dr = null;
            // Uses the grid's current row, which is the row being edited.
            Janus.Windows.GridEX.GridEXRow gridRow1 = gridResult.GetRow(this.gridResult.Row);

            if (gridRow1.Cells["FinAccCodeInfo"].Value == null ||
                gridRow1.Cells["FinAccCodeInfo"].Value == System.DBNull.Value)
            {
                if (gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value != null &&
                    gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value != System.DBNull.Value)
                {
                    // Builds a single-column identity on FinAccID and sets the stored credit ID as
                    // its value, for the GetByID lookup.
                    MGS.Data.Identity identity = new MGS.Data.Identity(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID);
                    identity.Columns[0].Value = gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value;

                    dr = (DataRow)finAccCodesBFL.GetByID(identity);
                    if (dr != null)
                    {
                        gridRow1.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }

                if (gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value != null &&
                    gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value != System.DBNull.Value)
                {
                    // Same lookup for the debit ID; a found row replaces the cache written by the
                    // credit lookup.
                    MGS.Data.Identity identity = new MGS.Data.Identity(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID);
                    identity.Columns[0].Value = gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value;

                    dr = (DataRow)finAccCodesBFL.GetByID(identity);
                    if (dr != null)
                    {
                        gridRow1.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
            }


        }

        private void gridResult_KeyDown(object sender, KeyEventArgs e)
        {
            int i = gridResult.CurrentColumn.Index;

            if ((gridBindManager.EditMode == EditModeStyle.Adding || gridBindManager.EditMode == EditModeStyle.Updation) && gridResult.GetRow().Position > 0)
            {
                if (gridResult.Row > 0)
                {
                    object val = gridResult.GetValue(i);
                    if (gridResult.GetRow(gridResult.Row).Cells[i].Column.Key == "FinAccCodeBank"||
                        gridResult.GetRow(gridResult.Row).Cells[i].Column.Key == "FinAccCodePayment" ||
                        gridResult.GetRow(gridResult.Row).Cells[i].Column.Key == "FinAccCodeEntezami" ||
                        gridResult.GetRow(gridResult.Row).Cells[i].Column.Key == "FinAccCodeSecondEntezami" )
                    {
                        Controls.FinAccCodeMask finAccMask = new Controls.FinAccCodeMask();
                        if (finAccMask.FinAccItem != null && finAccMask.FinAccItem.FinAccDataRow != null)
                        {
                            if (Convert.ToBoolean(finAccMask.FinAccItem.FinAccDataRow[Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccIsBlock.ColumnName]) == true)
                            {
                                MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                                gridResult.SetValue(i, val);
                            }
                            else
                            {
                                gridResult.GetRow(gridResult.Row).Cells["FinAccCodeInfo"].Value = finAccMask.FinAccItem.FinAccDataRow;
                                switch (gridResult.GetRow(gridResult.Row).Cells[i].Column.Key)
                                {
                                    case "FinAccCodeCredit":
                                        gridResult.GetRow(gridResult.Row).Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value = finAccMask.FinAccItem.FinID;
                                        break;
                                    case "FinAccCodeDebit":
                                        gridResult.GetRow(gridResult.Row).Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value = finAccMask.FinAccItem.FinID;
                                        break;
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Runs the same cache fill as EditingCell, in the same credit-then-debit order, once a
        /// cell edit is done. A row whose cache was already set, for example by EndCustomEdit, is
        /// left untouched.
        /// </summary>
        private void gridResult_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            DataRow dr = null;
            // Reads the grid's current row; its cached account row is refreshed only when the
            // cache is null or DBNull.
            Janus.Windows.GridEX.GridEXRow gridRow1 = gridResult.GetRow(this.gridResult.Row);

            if (gridRow1.Cells["FinAccCodeInfo"].Value == null ||
                gridRow1.Cells["FinAccCodeInfo"].Value == System.DBNull.Value)
            {
                if (gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value != null &&
                    gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value != System.DBNull.Value)
                {
                    // The credit ID goes into a FinAccID identity and is looked up with GetByID; a
                    // null result leaves the cache empty.
                    MGS.Data.Identity identity = new MGS.Data.Identity(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID);
                    identity.Columns[0].Value = gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryCreditFinAccId.ColumnName].Value;

                    dr = (DataRow)finAccCodesBFL.GetByID(identity);
                    if (dr != null)
                    {
                        gridRow1.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }

                if (gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value != null &&
                    gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value != System.DBNull.Value)
                {
                    // A found debit row replaces any cached credit row, so when both IDs are set
                    // the debit account is the one cached.
                    MGS.Data.Identity identity = new MGS.Data.Identity(Dalvonor.Treasury.Data.Base.FinAccCodesTableBase.FinAccID);
                    identity.Columns[0].Value = gridRow1.Cells[Dalvonor.Treasury.Data.Base.TreasuryConfigTableBase.TreasuryDebitFinAccId.ColumnName].Value;

                    dr = (DataRow)finAccCodesBFL.GetByID(identity);
                    if (dr != null)
                    {
                        gridRow1.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
            }
        }

       

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is null only if InitializeComponent never ran, so the check covers
                // that case.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form then releases its own controls and window handle.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridResult_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigInfo));
            this.groupBox1 = new MGS.Infra.UI.Controls.GroupBox();
            this.gridResult = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid();
            this.gridEditor = new MGS.Infra.UI.Controls.GridEditor();
            this.btnExit = new System.Windows.Forms.Button();
            this.imlButtons = new System.Windows.Forms.ImageList(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.gridResult);
            this.groupBox1.DataMember = "";
            this.groupBox1.DefaultValue = "";
            this.groupBox1.FarsiName = "";
            this.groupBox1.Location = new System.Drawing.Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Resetable = false;
            this.groupBox1.Size = new System.Drawing.Size(823, 327);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // gridResult
            // 
            this.gridResult.AddPermissionName = "";
            this.gridResult.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridResult.AlternatingColors = true;
            this.gridResult.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.Khaki;
            this.gridResult.AlternatingRowFormatStyle.BackColorGradient = System.Drawing.Color.PaleGoldenrod;
            this.gridResult.AlternatingRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridResult.AlternatingRowFormatStyle.BlendGradient = 0F;
            this.gridResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridResult.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>لطفا " +
                "جهت گروه بندی ستون مورد نظر را به این قسمت بکشید.</GroupByBoxInfo></LocalizableData>";
            this.gridResult.DeletePermissionName = "";
            gridResult_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><GroupCondition ID="""" /><RowHeight>23</RowHeight></RootTable></GridEXLayoutData>";
            this.gridResult.DesignTimeLayout = gridResult_DesignTimeLayout;
            this.gridResult.EditLock = true;
            this.gridResult.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.MoveToNextCell;
            this.gridResult.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridResult.FilterRowFormatStyle.Appearance = Janus.Windows.GridEX.Appearance.Flat;
            this.gridResult.FilterRowFormatStyle.BackColor = System.Drawing.Color.Beige;
            this.gridResult.FilterRowFormatStyle.BackColorAlphaMode = Janus.Windows.GridEX.AlphaMode.UseAlpha;
            this.gridResult.FilterRowFormatStyle.BackColorGradient = System.Drawing.Color.Linen;
            this.gridResult.FilterRowFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridResult.FilterRowFormatStyle.BlendGradient = 0F;
            this.gridResult.FrozenColumns = 1;
            this.gridResult.GroupByBoxVisible = false;
            this.gridResult.Location = new System.Drawing.Point(9, 12);
            this.gridResult.Name = "gridResult";
            this.gridResult.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.BottomRow;
            this.gridResult.Relation = null;
            this.gridResult.SelectedFormatStyle.BackColor = System.Drawing.Color.Brown;
            this.gridResult.SelectedFormatStyle.BackColorGradient = System.Drawing.Color.RosyBrown;
            this.gridResult.SelectedFormatStyle.BackgroundGradientMode = Janus.Windows.GridEX.BackgroundGradientMode.Horizontal;
            this.gridResult.SelfSecuritySupport = false;
            this.gridResult.Size = new System.Drawing.Size(805, 307);
            this.gridResult.TabIndex = 6;
            this.gridResult.UpdatePermissionName = "";
            this.gridResult.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.CardsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridResult.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(gridResult_CellEdited);
            this.gridResult.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridResult_EditingCell);
            this.gridResult.AddingRecord += new System.ComponentModel.CancelEventHandler(this.gridResult_AddingRecord);
            this.gridResult.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridResult_InitCustomEdit);
            this.gridResult.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridResult_EndCustomEdit);
            this.gridResult.KeyDown += new KeyEventHandler(this.gridResult_KeyDown);
            // 
            // gridEditor
            // 
            this.gridEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gridEditor.BindingManager = null;
            this.gridEditor.ExtendedNavigator = null;
            this.gridEditor.Location = new System.Drawing.Point(688, 333);
            this.gridEditor.Name = "gridEditor";
            this.gridEditor.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gridEditor.Size = new System.Drawing.Size(140, 29);
            this.gridEditor.TabIndex = 3;
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(236)), ((System.Byte)(233)), ((System.Byte)(216)));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnExit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.btnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExit.ImageIndex = 6;
            this.btnExit.ImageList = this.imlButtons;
            this.btnExit.Location = new System.Drawing.Point(5, 336);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(68, 26);
            this.btnExit.TabIndex = 65;
            this.btnExit.Text = "خروج";
            this.btnExit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // imlButtons
            // 
            this.imlButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlButtons.ImageStream")));
            this.imlButtons.TransparentColor = System.Drawing.Color.Transparent;
            this.imlButtons.Images.SetKeyName(0, "");
            this.imlButtons.Images.SetKeyName(1, "");
            this.imlButtons.Images.SetKeyName(2, "");
            this.imlButtons.Images.SetKeyName(3, "");
            this.imlButtons.Images.SetKeyName(4, "");
            this.imlButtons.Images.SetKeyName(5, "");
            this.imlButtons.Images.SetKeyName(6, "");
            this.imlButtons.Images.SetKeyName(7, "");
            this.imlButtons.Images.SetKeyName(8, "");
            // 
            // ConfigInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(834, 367);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.gridEditor);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
            this.Name = "ConfigInfo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "تنظیمات صدور سند";
            this.Load += new System.EventHandler(this.AccountOfBankInfo_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridResult)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
