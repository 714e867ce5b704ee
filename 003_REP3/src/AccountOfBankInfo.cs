/*
 * Maintains the treasury accounts of one bank at a time in an editable grid. On Load, Initialize
 * wires a GridBindManager to gridResult, gridEditor and a TreasuryAccountBFL service, builds the
 * grid columns and sets the bank combo's members; FillBankInfoCombo then gives the combo its own
 * service. Each change of the combo's selection reloads the grid, filtered by that bank id. Four
 * account-head columns are edited through a FinAccCodeMask custom editor, and each visible code
 * column is paired with a hidden id column that the end-of-edit handler keeps in step. A hidden,
 * unbound "FinAccCodeInfo" cell on each row caches a looked-up account DataRow, which the edit and
 * key handlers read and refill. While the bind manager is in edit mode the combo is disabled, so
 * the bank filter cannot change under pending edits.
 */
#region Using

using System;
using System.Data;
using System.Windows.Forms;
using MGS.Infra.UI;
using MGS.Infra.UI.Utils;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.Tiers.Interfaces;
using MGS.Data;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;
using EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType;

#endregion



namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// Dalvonor.Treasury.UI - public partial class AccountOfBankInfo : Form
    /// </summary>
    public partial class AccountOfBankInfo : Form
    {
        #region initialize

        /// <summary>
        /// Only builds the designer controls. Binding, columns and the combo's service are set up
        /// later by the Load handler, so nothing that needs gridBindManager can run before Load.
        /// </summary>
        public AccountOfBankInfo()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Must run before the combo gets a selection, because LoadData and gridResult_KeyDown
        /// dereference gridBindManager and it is created only here. The OrderBy handed to the
        /// service is constructed with no settings.
        /// </summary>
        private void Initialize()
        {
            OrderBy order = new OrderBy();

            gridBindManager = new GridBindManager();
            gridBindManager.Grid = gridResult;
            gridBindManager.Navigator = gridEditor;
            gridBindManager.Service = new TreasuryAccountBFL();
            gridBindManager.Service.OrderBy = order;
            // This hook lets the form refuse an add and lock the bank filter while the navigator
            // switches into or out of edit mode.
            gridBindManager.BeforeCommandExec += new CommandExecEventHandler(gridBindManager_BeforeCommandExec);

            // Columns are added before the combo's display and value members are set, and both
            // happen before the Load handler assigns the combo's service.
            initGrid();
            initialBankInfoCombo();
        }

        /// <summary>
        /// Runs before each navigator command. An AddNew is cancelled when the combo's value is
        /// null or DBNull, because gridResult_AddingRecord copies that value into the new row's
        /// hidden bank id. Any other command, or an AddNew with a bank selected, falls to the else
        /// branch, which only reacts to the two edit-mode switches.
        /// </summary>
        private void gridBindManager_BeforeCommandExec(object sender, CommandExecEventArgs e)
        {
            if ((cmbBankInfo.SelectedValue == DBNull.Value || cmbBankInfo.SelectedValue == null) &&
                e.Command == CommandExecTypes.AddNew)
            {
                MessageBox.ShowMessage("هیچ بانکی وجود ندارد.");
                e.Cancel = true;
            }
            else
            {
                // Disabling the combo during editing keeps its SelectedIndexChanged from reloading
                // the grid over unsaved rows. EditModeOff turns it back on.
                if (e.Command == CommandExecTypes.EditModeOn)
                {
                    cmbBankInfo.Enabled = false;
                }
                if (e.Command == CommandExecTypes.EditModeOff)
                {
                    cmbBankInfo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Shows the bank description as the text and uses the bank id as the value, so
        /// SelectedValue is a bank id that LoadData and gridResult_AddingRecord use directly.
        /// </summary>
        private void initialBankInfoCombo()
        {
            cmbBankInfo.DisplayMember = TreasuryBankTable.TreasuryBankDesc.ColumnName;
            cmbBankInfo.DataMember = TreasuryBankTable.TreasuryBankId.ColumnName;
            cmbBankInfo.ValueMember = TreasuryBankTable.TreasuryBankId.ColumnName;
        }

        /// <summary>
        /// Assigning the Service is the only step here. It runs after Initialize, so
        /// gridBindManager already exists if the combo raises SelectedIndexChanged while it fills.
        /// </summary>
        private void FillBankInfoCombo()
        {
            cmbBankInfo.Service = new TreasuryBankBFL();
        }




        /// <summary>
        /// Builds every column in code, in display order. Widths are percentages of the grid's
        /// width at Load time, using integer division. At the designer width of 805, 15% gives
        /// 805*15/100 = 120, 12% gives 96 and 10% gives 80. Helper columns use zero width together
        /// with Visible = false. The Key strings set here are matched by literal text in the edit
        /// and key handlers, so renaming one means renaming it there too.
        /// </summary>
        private void initGrid()
        {
            //================= C 1
            UltraGridColumn clmRadif = new UltraGridColumn();
            // Row-number column. It has no DataMember, so no field stands behind it.
            clmRadif.Caption = "رديف";
            clmRadif.Width = ((this.gridResult.Width) * 15) / 100;
            clmRadif.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.AutoNumber;
            clmRadif.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
            clmRadif.HeaderAlignment = TextAlignment.Center;

            gridResult.Columns.Add(clmRadif);
            //========================


            //================= C 4
            UltraGridColumn clmLetter = new UltraGridColumn();
            // Branch code, bound to TreasuryBranchCode and marked Required.
            clmLetter.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.DropDown;
            clmLetter.DataMember = TreasuryAccountTable.TreasuryBranchCode.ColumnName;
            clmLetter.Key = TreasuryAccountTable.TreasuryBranchCode.ColumnName;
            clmLetter.Caption = "کد شعبه";
            clmLetter.Width = ((this.gridResult.Width) * 10) / 100;
            clmLetter.HeaderAlignment = TextAlignment.Center;
            clmLetter.Required = true;

            gridResult.Columns.Add(clmLetter);
            //========================


            //================= C 3
            UltraGridColumn clmBankId = new UltraGridColumn();
            // Hidden bank id column. gridResult_AddingRecord fills it with
            // cmbBankInfo.SelectedValue, which ties each new account to the bank being shown.
            clmBankId.EditType = EditType.DropDown;
            clmBankId.DataMember = TreasuryAccountTable.TreasuryBankId.ColumnName;
            clmBankId.Key = TreasuryAccountTable.TreasuryBankId.ColumnName;
            clmBankId.Caption = "بانک";
            clmBankId.Width = 0;
            clmBankId.HeaderAlignment = TextAlignment.Center;
            clmBankId.Visible = false;

            gridResult.Columns.Add(clmBankId);
            //========================

            //================= C 2
            UltraGridColumn clmFromSerial = new UltraGridColumn();
            // Account number, bound to AccountNumber and also marked Required.
            clmFromSerial.EditType = EditType.DropDown;
            clmFromSerial.DataMember = TreasuryAccountTable.AccountNumber.ColumnName;
            clmFromSerial.Key = TreasuryAccountTable.AccountNumber.ColumnName;
            clmFromSerial.Caption = "شماره حساب";
            clmFromSerial.Width = ((this.gridResult.Width) * 10) / 100;
            clmFromSerial.HeaderAlignment = TextAlignment.Center;
            clmFromSerial.Required = true;

            gridResult.Columns.Add(clmFromSerial);
            //========================

            //================= Sheba 1
            UltraGridColumn clmSheDescription = new UltraGridColumn();
            // Sheba number, edited through a mask. Its FormatString is the app-wide currency
            // format taken from App.finAccSysInfo.
            clmSheDescription.DataMember = TreasuryAccountTable.AccountSheba.ColumnName;
            clmSheDescription.Key = TreasuryAccountTable.AccountSheba.ColumnName;
            clmSheDescription.Caption = "شماره شبا";
            clmSheDescription.EditType = EditType.MaskEdit;
            clmSheDescription.FormatString = App.finAccSysInfo.CurrencyFormat;
            clmSheDescription.Width = ((this.gridResult.Width) * 10) / 100;
            clmSheDescription.Required = false;
            clmSheDescription.HeaderAlignment = TextAlignment.Center;

            gridResult.Columns.Add(clmSheDescription);
            //========================           

            //================= C 6
            UltraGridColumn clmAccountNameCode = new UltraGridColumn();
            // Unbound, invisible cache cell with no DataMember that holds a DataRow of
            // account-head info for its row. All four account-head columns share this one cell per
            // row. InitCustomEdit reads it, and EndCustomEdit, SetEditableCols,
            // gridResult_EditingCell, gridResult_CellEdited and gridResult_KeyDown write it.
            clmAccountNameCode.Caption = "اطلاعات سرفصل";
            clmAccountNameCode.Width = 0;
            clmAccountNameCode.Visible = false;
            clmAccountNameCode.Key = "FinAccCodeInfo";
            gridResult.Columns.Add(clmAccountNameCode);
            //========================


            //================= C 6
            UltraGridColumn clmAccountNameId = new UltraGridColumn();
            // Hidden id of the account chosen in the FinAccCodeBank column. EndCustomEdit writes
            // FinID here, and the EditingCell and CellEdited handlers read it to rebuild an empty
            // cache.
            clmAccountNameId.Caption = "ID سرفصل";
            clmAccountNameId.Width = 0;
            clmAccountNameId.Visible = false;
            clmAccountNameId.Key = TreasuryAccountTable.FinAccIdBank.ColumnName;
            clmAccountNameId.DataMember = TreasuryAccountTable.FinAccIdBank.ColumnName;
            gridResult.Columns.Add(clmAccountNameId);
            //========================

            //================= C 8
            UltraGridColumn clmTreasuryAccountCode = new UltraGridColumn();
            // First of four code/id pairs. The visible column holds the complete code from
            // FinAccCompleteCodeBank and is edited by the FinAccCodeMask that
            // gridResult_InitCustomEdit supplies for the CustomEdit type. Its input mask spans all
            // App.finAccSysInfo.LevelCount levels.
            clmTreasuryAccountCode.EditType = EditType.CustomEdit;
            clmTreasuryAccountCode.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
            clmTreasuryAccountCode.LookupTextDataMember = FinAccCodesTable.FinAccCompleteCode.ColumnName;


            clmTreasuryAccountCode.DataMember = TreasuryAccountTable.FinAccCompleteCodeBank.ColumnName;
            clmTreasuryAccountCode.Caption = "حساب نزد بانک";
            clmTreasuryAccountCode.Width = ((this.gridResult.Width) * 12) / 100;
            clmTreasuryAccountCode.HeaderAlignment = TextAlignment.Center;
            clmTreasuryAccountCode.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            clmTreasuryAccountCode.Key = "FinAccCodeBank";
            clmTreasuryAccountCode.Required = true;


            gridResult.Columns.Add(clmTreasuryAccountCode);
            //========================


            //================= C 7
            UltraGridColumn clmPaymentAccountId = new UltraGridColumn();
            // Hidden payment account id, marked Required even though it is hidden. It is filled
            // through the visible FinAccCodePayment column by EndCustomEdit or gridResult_KeyDown.
            clmPaymentAccountId.DataMember = TreasuryAccountTable.FinAccIdPayment.ColumnName;
            clmPaymentAccountId.Key = TreasuryAccountTable.FinAccIdPayment.ColumnName;
            clmPaymentAccountId.Caption = "حساب پرداختی";
            clmPaymentAccountId.Visible = false;
            clmPaymentAccountId.Required = true;
            clmPaymentAccountId.Width = ((this.gridResult.Width) * 12) / 100;
            clmPaymentAccountId.HeaderAlignment = TextAlignment.Far;


            gridResult.Columns.Add(clmPaymentAccountId);
            //========================



            //================= C 8
            UltraGridColumn clmPaymentAccountCode = new UltraGridColumn();
            // Payment code column. It follows the same pattern as FinAccCodeBank and is also
            // Required.
            clmPaymentAccountCode.EditType = EditType.CustomEdit;
            clmPaymentAccountCode.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
            clmPaymentAccountCode.LookupTextDataMember = FinAccCodesTable.FinAccCompleteCode.ColumnName;


            clmPaymentAccountCode.DataMember = TreasuryAccountTable.FinAccCompleteCodePayment.ColumnName;
            clmPaymentAccountCode.Caption = "حساب پرداختی";
            clmPaymentAccountCode.Width = ((this.gridResult.Width) * 12) / 100;
            clmPaymentAccountCode.HeaderAlignment = TextAlignment.Center;
            clmPaymentAccountCode.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            clmPaymentAccountCode.Key = "FinAccCodePayment";
            clmPaymentAccountCode.Required = true;


            gridResult.Columns.Add(clmPaymentAccountCode);
            //========================


            //================= C 8
            UltraGridColumn clmTreasuryAccountId = new UltraGridColumn();
            // Hidden id for the FinAccCodeEntezami column. This pair and the next are optional
            // (Required = false).
            clmTreasuryAccountId.DataMember = TreasuryAccountTable.FinAccIdEntezami.ColumnName;
            clmTreasuryAccountId.Key = TreasuryAccountTable.FinAccIdEntezami.ColumnName;
            clmTreasuryAccountId.Caption = "حساب انتظامی";
            clmTreasuryAccountId.Width = ((this.gridResult.Width) * 15) / 100;
            clmTreasuryAccountId.Visible = false;
            clmTreasuryAccountId.HeaderAlignment = TextAlignment.Center;
            clmTreasuryAccountId.Required = false;


            gridResult.Columns.Add(clmTreasuryAccountId);
            //========================


            //================= C 8
            UltraGridColumn clmEntezamiAccountCode = new UltraGridColumn();
            // Visible code column whose result EndCustomEdit writes to FinAccIdEntezami.
            clmEntezamiAccountCode.EditType = EditType.CustomEdit;
            clmEntezamiAccountCode.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
            clmEntezamiAccountCode.LookupTextDataMember = FinAccCodesTable.FinAccCompleteCode.ColumnName;

            clmEntezamiAccountCode.DataMember = TreasuryAccountTable.FinAccCompleteCodeEntezami.ColumnName;
            clmEntezamiAccountCode.Caption = "حساب انتظامی";
            clmEntezamiAccountCode.Width = ((this.gridResult.Width) * 12) / 100;
            clmEntezamiAccountCode.HeaderAlignment = TextAlignment.Center;
            clmEntezamiAccountCode.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            clmEntezamiAccountCode.Key = "FinAccCodeEntezami";
            clmEntezamiAccountCode.Required = false;

            gridResult.Columns.Add(clmEntezamiAccountCode);
            //========================



            //================= C 8
            UltraGridColumn clmEntezamiAccountId = new UltraGridColumn();
            // Hidden id for the FinAccCodeSecondEntezami column.
            clmEntezamiAccountId.DataMember = TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName;
            clmEntezamiAccountId.Key = TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName;
            clmEntezamiAccountId.Caption = "طرف حساب انتظامی";
            clmEntezamiAccountId.Width = ((this.gridResult.Width) * 12) / 100;
            clmEntezamiAccountId.Visible = false;
            clmEntezamiAccountId.HeaderAlignment = TextAlignment.Center;
            clmEntezamiAccountId.Required = false;


            gridResult.Columns.Add(clmEntezamiAccountId);
            //========================


            //================= C 8
            UltraGridColumn clmSecondEntezamiAccountCode = new UltraGridColumn();
            // Visible code column whose result EndCustomEdit writes to FinAccIdSecondEntezami.
            clmSecondEntezamiAccountCode.EditType = EditType.CustomEdit;
            clmSecondEntezamiAccountCode.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
            clmSecondEntezamiAccountCode.LookupTextDataMember = FinAccCodesTable.FinAccCompleteCode.ColumnName;

            clmSecondEntezamiAccountCode.DataMember = TreasuryAccountTable.FinAccCompleteCodeSecondEntezami.ColumnName;
            clmSecondEntezamiAccountCode.Caption = "طرف حساب انتظامی";
            clmSecondEntezamiAccountCode.Width = ((this.gridResult.Width) * 12) / 100;
            clmSecondEntezamiAccountCode.HeaderAlignment = TextAlignment.Center;
            clmSecondEntezamiAccountCode.InputMask = App.finAccSysInfo.GetMask(App.finAccSysInfo.LevelCount, false);
            clmSecondEntezamiAccountCode.Key = "FinAccCodeSecondEntezami";
            clmSecondEntezamiAccountCode.Required = false;

            gridResult.Columns.Add(clmSecondEntezamiAccountCode);
            //========================



            //================= C 10
            UltraGridColumn clmFromRadif = new UltraGridColumn();
            // Start of the cheque serial range. Like the range end and the last serial that
            // follow, it is an optional DropDown-edited column bound to its own field.
            clmFromRadif.DataMember = TreasuryAccountTable.FromSerial.ColumnName;
            clmFromRadif.Key = TreasuryAccountTable.FromSerial.ColumnName;
            clmFromRadif.Caption = "از سریال چک";
            clmFromRadif.EditType = EditType.DropDown;
            clmFromRadif.Width = ((this.gridResult.Width) * 10) / 100;
            clmFromRadif.Required = false;
            clmFromRadif.HeaderAlignment = TextAlignment.Center;

            gridResult.Columns.Add(clmFromRadif);
            //========================




            //================= C 10
            UltraGridColumn clmToRadif = new UltraGridColumn();
            clmToRadif.DataMember = TreasuryAccountTable.ToSerial.ColumnName;
            clmToRadif.Key = TreasuryAccountTable.ToSerial.ColumnName;
            clmToRadif.Caption = "تا سریال چک";
            clmToRadif.EditType = EditType.DropDown;
            clmToRadif.Width = ((this.gridResult.Width) * 10) / 100;
            clmToRadif.Required = false;
            clmToRadif.HeaderAlignment = TextAlignment.Center;

            gridResult.Columns.Add(clmToRadif);
            //========================




            //================= C 10
            UltraGridColumn clmLastRadif = new UltraGridColumn();
            clmLastRadif.DataMember = TreasuryAccountTable.LastSerial.ColumnName;
            clmLastRadif.Key = TreasuryAccountTable.LastSerial.ColumnName;
            clmLastRadif.Caption = "آخرین چک";
            clmLastRadif.EditType = EditType.DropDown;
            clmLastRadif.Width = ((this.gridResult.Width) * 12) / 100;
            clmLastRadif.Required = false;
            clmLastRadif.HeaderAlignment = TextAlignment.Center;

            gridResult.Columns.Add(clmLastRadif);
            //========================






            UltraGridColumn clmFirstCashPrice = new UltraGridColumn();
            // Opening balance column. Like the current balance column after it, it is visible,
            // optional and has no edit type set.
            clmFirstCashPrice.DataMember = TreasuryAccountTable.CashPriceFirst.ColumnName;
            clmFirstCashPrice.Key = TreasuryAccountTable.CashPriceFirst.ColumnName;
            clmFirstCashPrice.Caption = "موجودی ابتدای دوره حساب";
            clmFirstCashPrice.Width = ((this.gridResult.Width) * 15) / 100;
            clmFirstCashPrice.Visible = true;
            clmFirstCashPrice.HeaderAlignment = TextAlignment.Center;
            clmFirstCashPrice.Required = false;
            gridResult.Columns.Add(clmFirstCashPrice);


            UltraGridColumn clmCashPrice = new UltraGridColumn();
            clmCashPrice.DataMember = TreasuryAccountTable.CashPrice.ColumnName;
            clmCashPrice.Key = TreasuryAccountTable.CashPrice.ColumnName;
            clmCashPrice.Caption = "موجودی حساب";
            clmCashPrice.Width = ((this.gridResult.Width) * 15) / 100;
            clmCashPrice.Visible = true;
            clmCashPrice.HeaderAlignment = TextAlignment.Center;
            clmCashPrice.Required = false;
            gridResult.Columns.Add(clmCashPrice);
        }

        /// <summary>
        /// Reloads the grid with only the accounts whose TreasuryBankId equals the combo's value.
        /// With nothing selected (null or DBNull) it returns early and leaves the grid as it is,
        /// rather than loading an unfiltered list.
        /// </summary>
        private void LoadData()
        {
            if (cmbBankInfo.SelectedValue == DBNull.Value ||
                 cmbBankInfo.SelectedValue == null)
                return;
            gridBindManager.LoadData(
                Criteria.EqualCriteria(TreasuryAccountTable.TreasuryBankId.ColumnName
                , cmbBankInfo.SelectedValue));
        }
        #endregion


        #region جلسات ادمين

        /// <summary>
        /// Load order matters. Initialize creates gridBindManager and the columns first; only then
        /// does FillBankInfoCombo give the combo its service, so any selection change that follows
        /// can already reach LoadData.
        /// </summary>
        private void AccountOfBankInfo_Load(object sender, EventArgs e)
        {
            Initialize();

            FillBankInfoCombo();
        }

        /// <summary>
        /// Stamps the new row's hidden bank id with the combo's value so the row is saved under the
        /// bank being shown. gridBindManager_BeforeCommandExec has already refused AddNew when that
        /// value is null or DBNull.
        /// </summary>
        private void gridResult_AddingRecord(object sender, System.ComponentModel.CancelEventArgs e)
        {
            gridResult.GetRow(gridResult.Row).Cells[TreasuryAccountTable.TreasuryBankId.ColumnName].Value = cmbBankInfo.SelectedValue;
        }


        /// <summary>
        /// Closes the form. The designer also sets this button as the form's CancelButton, so Esc
        /// takes the same path.
        /// </summary>
        private void btnExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Every selection change reloads the grid for the new bank. While edit mode is on the
        /// combo is disabled, so the user cannot trigger this mid-edit.
        /// </summary>
        private void cmbBankInfoInfo_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        #endregion

        #region accessories methods

        /// <summary>
        /// Looks up account-head info by complete code and caches the DataRow in the current row's
        /// FinAccCodeInfo cell. With no current row (Row below 0) it does nothing, and when the
        /// lookup returns null the existing cache is kept. It writes only that cell and changes no
        /// column settings.
        /// </summary>
        private void SetEditableCols(string strCompleteCode)
        {

            if (gridResult.Row < 0)
                return;

            FinAccCodesBFL finAcc = new FinAccCodesBFL();

            System.Data.DataRow dr = null;
            GridEXRow row = gridResult.GetRow(gridResult.Row);
            dr = finAcc.GetFinAccInfoByCompleteCode(strCompleteCode);
            if (dr != null)
            {
                row.Cells["FinAccCodeInfo"].Value = dr;
            }
        }

        /// <summary>
        /// F5 inside an account-code editor copies the same column's value from the row above into
        /// the editor, shown with its mask. It acts only while the bind manager is adding or
        /// editing and the current row is not the first; on row 3, for example, it takes the cell
        /// at row 2 in column iCol. All other keys are ignored.
        /// </summary>
        private void finMask_KeyDown(object sender, KeyEventArgs e)
        {
            int iCol;

            switch (e.KeyCode)
            {
                case Keys.F5:
                    {
                        iCol = gridResult.CurrentColumn.Index;
                        if ((gridBindManager.EditMode == EditModeStyle.Edit ||
                             gridBindManager.EditMode == EditModeStyle.Add) &&
                             gridResult.GetRow().Position > 0)
                        {
                            if (gridResult.Row > 0)
                            {
                                // Reads the stored cell value, that is the complete code, not the
                                // editor's text of the row above.
                                object value = gridResult.GetRow(gridResult.Row - 1).Cells[iCol].Value;
                                ((Controls.FinAccCodeMask)sender).TextWithMask = value.ToString();
                            }
                        }
                    }
                    break;
            }
        }
        #endregion


        #region اتکاء به سند حسابداری



        /// <summary>
        /// Supplies the editor for the four account-head columns; for any other key the handler
        /// sets no control. Each edit gets a new FinAccCodeMask, sized to the column, with
        /// last-level search switched off and F5 wired to finMask_KeyDown.
        /// </summary>
        private void gridResult_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            if (e.Column.Key == "FinAccCodeBank" ||
                e.Column.Key == "FinAccCodePayment" ||
                e.Column.Key == "FinAccCodeEntezami" ||
                e.Column.Key == "FinAccCodeSecondEntezami")
            {
                Controls.FinAccCodeMask txtBudget = new Controls.FinAccCodeMask();
                txtBudget.HasLastLevelSearchOption = false;

                txtBudget.KeyDown += new System.Windows.Forms.KeyEventHandler(finMask_KeyDown);

                txtBudget.Width = e.Column.Width;
                // For a data row, a cached FinAccCodeInfo DataRow is loaded into the editor's
                // FinAccItem when one is present; otherwise only the cell text is shown. Because
                // the four columns share the cache cell, this loads whichever DataRow was stored
                // last for the row.
                if (e.Row.RowType == RowType.Record)
                {
                    GridEXRow row = e.Row;

                    if (row.Cells["FinAccCodeInfo"].Value == null ||
                        row.Cells["FinAccCodeInfo"].Value == DBNull.Value)
                    {
                        txtBudget.TextWithMask = Convert.ToString(e.Value);
                    }
                    else
                    {
                        txtBudget.FinAccItem.FinAccDataRow = (System.Data.DataRow)row.Cells["FinAccCodeInfo"].Value;
                    }

                }
                // When editing starts from a typed key, EditChar holds that character. It becomes
                // the editor's unmasked text, and a Right arrow keystroke is queued so the caret
                // lands after it. Otherwise the cell value, or an empty string for null, replaces
                // any text set above.
                if (e.EditChar != 0)
                {
                    txtBudget.TextWithOutMask = e.EditChar.ToString();
                    System.Windows.Forms.SendKeys.Send("{RIGHT}");
                }
                else
                {
                    if (e.Value == null)
                    {
                        txtBudget.TextWithOutMask = "";
                    }
                    else
                    {
                        txtBudget.TextWithMask = e.Value.ToString();
                    }
                }
                // Handing the control to the grid makes it the cell editor.
                // gridResult_EndCustomEdit receives it back as e.EditControl.
                e.EditControl = txtBudget;
            }
        }



        /// <summary>
        /// Turns the editor's result into cell values. With a resolved account (FinAccItem and its
        /// DataRow present), the account must be at the last level and must not be blocked. Either
        /// failure shows a message and sets CancelUpdate, and both can fire for one account. On
        /// success the DataRow is cached, FinID goes to the column's hidden id cell and the cell
        /// value becomes the complete code. With no resolved account, the hidden id is set to
        /// DBNull and the cell to an empty string, so the code and the id are cleared together.
        /// </summary>
        private void gridResult_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            if (e.Column.Key == "FinAccCodeBank" ||
                e.Column.Key == "FinAccCodePayment" ||
                e.Column.Key == "FinAccCodeEntezami" ||
                e.Column.Key == "FinAccCodeSecondEntezami")
            {
                // The cast relies on InitCustomEdit having supplied a FinAccCodeMask for these
                // same four keys.
                Controls.FinAccCodeMask txtBudget = (Controls.FinAccCodeMask)e.EditControl;

                if (txtBudget.FinAccItem != null && txtBudget.FinAccItem.FinAccDataRow != null)
                {
                    #region finAcc last level & block
                    // IsLastLevel is given the account's FinAccID, read from its DataRow and
                    // converted to Int64.
                    if (!txtBudget.FinAccItem.IsLastLevel(Convert.ToInt64(txtBudget.FinAccItem.FinAccDataRow[FinAccCodesTable.FinAccID.ColumnName])))
                    {
                        MessageBox.ShowMessage("سرفصل انتخاب شده تا آخرين سطح نميباشد.");
                        e.CancelUpdate = true;
                    }
                    // The block flag is read with Convert.ToBoolean. A true value rejects the
                    // account even when it is at the last level.
                    if (Convert.ToBoolean(txtBudget.FinAccItem.FinAccDataRow[FinAccCodesTable.FinAccIsBlock.ColumnName]))
                    {
                        MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                        e.CancelUpdate = true;
                    }

                    #endregion
                    // Returning before any write means a rejected account leaves the cell, its id
                    // and the cache as they were.
                    if (e.CancelUpdate)
                        return;
                    e.Row.Cells["FinAccCodeInfo"].Value = txtBudget.FinAccItem.FinAccDataRow;
                    // Maps each code column key to its hidden id column. The keys must match the
                    // ones set in initGrid.
                    switch (e.Column.Key)
                    {
                        case "FinAccCodeBank":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value = txtBudget.FinAccItem.FinID;
                            }
                            break;
                        case "FinAccCodePayment":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value = txtBudget.FinAccItem.FinID;
                            }
                            break;
                        case "FinAccCodeEntezami":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value = txtBudget.FinAccItem.FinID;
                            }
                            break;
                        case "FinAccCodeSecondEntezami":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value = txtBudget.FinAccItem.FinID;
                            }
                            break;
                    }
                    // The cell keeps the complete code, while the hidden column keeps the numeric
                    // id.
                    e.Value = txtBudget.FinAccItem.CompleteCode;

                    // Looks the account up again by complete code and, if a row is found,
                    // overwrites the cache that was just set.
                    SetEditableCols(txtBudget.FinAccItem.CompleteCode);

                }
                else
                {
                    // No resolved account was entered, for example because the editor was emptied,
                    // so the paired id is cleared.
                    switch (e.Column.Key)
                    {
                        case "FinAccCodeBank":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value = DBNull.Value;
                            }
                            break;
                        case "FinAccCodePayment":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value = DBNull.Value;
                            }
                            break;
                        case "FinAccCodeEntezami":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value = DBNull.Value;
                            }
                            break;
                        case "FinAccCodeSecondEntezami":
                            {
                                e.Row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value = DBNull.Value;
                            }
                            break;
                    }
                    e.Value = "";
                }
            }
        }

        /// <summary>
        /// When a cell of the current row enters edit and that row's cache is empty, this fills the
        /// cache from the stored ids, checking Bank, Payment, Entezami and SecondEntezami in that
        /// order. Each id that is set triggers its own GetByID, and every non-null result
        /// overwrites the previous one, so the cache ends with the last set id in that order. With
        /// Bank and Payment ids set, for example, it holds the Payment account. A non-empty cache
        /// skips all lookups. The row comes from gridResult.Row, not from the event arguments.
        /// </summary>
        private void gridResult_EditingCell(object sender, EditingCellEventArgs e)
        {
            FinAccCodesBFL finAcc = new FinAccCodesBFL();

            System.Data.DataRow dr = null;
            GridEXRow row = gridResult.GetRow(gridResult.Row);

            if (row.Cells["FinAccCodeInfo"].Value == null || row.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value != DBNull.Value)
                {
                    // The Identity is keyed on FinAccID, and its single column carries the stored
                    // id for GetByID.
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
                if (row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
                if (row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
                if (row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
            }
        }

        /// <summary>
        /// On a key press in add or edit mode, for a row past the first, this handles the
        /// account-code columns. It first saves the current cell value so it can be put back. The
        /// checks below read the FinAccItem of a FinAccCodeMask created right here, not the cell's
        /// editor, and run only when that item already holds a DataRow. A blocked account restores
        /// the saved value and stops; otherwise the DataRow is cached and FinID is written to the
        /// matching hidden id column.
        /// </summary>
        private void gridResult_KeyDown(object sender, KeyEventArgs e)
        {
            int iCol;
            // The current column index is read for every key, before the edit-mode check.
            iCol = gridResult.CurrentColumn.Index;

            if ((gridBindManager.EditMode == EditModeStyle.Edit ||
                gridBindManager.EditMode == EditModeStyle.Add) &&
                gridResult.GetRow().Position > 0)
            {
                if (gridResult.Row > 0)
                {
                    // Saved before the checks so that a blocked account can be undone with
                    // SetValue.
                    object value = gridResult.GetValue(iCol);

                    if (gridResult.GetRow(gridResult.Row).Cells[iCol].Column.Key == "FinAccCodeBank" ||
                        gridResult.GetRow(gridResult.Row).Cells[iCol].Column.Key == "FinAccCodePayment" ||
                        gridResult.GetRow(gridResult.Row).Cells[iCol].Column.Key == "FinAccCodeEntezami" ||
                        gridResult.GetRow(gridResult.Row).Cells[iCol].Column.Key == "FinAccCodeSecondEntezami")
                    {
                        Controls.FinAccCodeMask txtBudget = new Controls.FinAccCodeMask();
                        if (txtBudget.FinAccItem != null && txtBudget.FinAccItem.FinAccDataRow != null)
                        {
                            #region finAcc last level & block
                            if (Convert.ToBoolean(txtBudget.FinAccItem.FinAccDataRow[FinAccCodesTable.FinAccIsBlock.ColumnName]))
                            {
                                MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");
                                gridResult.SetValue(iCol, value);
                                return;
                            }
                            #endregion

                            gridResult.GetRow(gridResult.Row).Cells["FinAccCodeInfo"].Value = txtBudget.FinAccItem.FinAccDataRow;

                            // Same key-to-id mapping as EndCustomEdit, applied to the current row.
                            switch (gridResult.GetRow(gridResult.Row).Cells[iCol].Column.Key)
                            {
                                case "FinAccCodeBank":
                                    {
                                        gridResult.GetRow(gridResult.Row).Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value = txtBudget.FinAccItem.FinID;
                                    }
                                    break;
                                case "FinAccCodePayment":
                                    {
                                        gridResult.GetRow(gridResult.Row).Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value = txtBudget.FinAccItem.FinID;
                                    }
                                    break;
                                case "FinAccCodeEntezami":
                                    {
                                        gridResult.GetRow(gridResult.Row).Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value = txtBudget.FinAccItem.FinID;
                                    }
                                    break;
                                case "FinAccCodeSecondEntezami":
                                    {
                                        gridResult.GetRow(gridResult.Row).Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value = txtBudget.FinAccItem.FinID;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

        }


        /// <summary>
        /// Runs after a cell edit and, like gridResult_EditingCell, fills an empty cache from the
        /// stored ids, but in the order Bank, Entezami, Payment, SecondEntezami. The last non-null
        /// lookup wins. With Bank, Payment and Entezami ids set, the cache here ends with the
        /// Payment account, whereas gridResult_EditingCell would end with Entezami. A non-empty
        /// cache skips every lookup.
        /// </summary>
        private void gridResult_CellEdited(object sender, ColumnActionEventArgs e)
        {
            FinAccCodesBFL finAcc = new FinAccCodesBFL();

            System.Data.DataRow dr = null;
            GridEXRow row = gridResult.GetRow(gridResult.Row);

            if (row.Cells["FinAccCodeInfo"].Value == null || row.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdBank.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
                if (row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdEntezami.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
                if (row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdPayment.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
                if (row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value != null &&
                    row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value != DBNull.Value)
                {
                    Identity id = new Identity(FinAccCodesTable.FinAccID);
                    id.Columns[0].Value = row.Cells[TreasuryAccountTable.FinAccIdSecondEntezami.ColumnName].Value;

                    dr = (System.Data.DataRow)finAcc.GetByID(id);

                    if (dr != null)
                    {
                        row.Cells["FinAccCodeInfo"].Value = dr;
                    }
                }
            }
        }

        #endregion
    }
}
