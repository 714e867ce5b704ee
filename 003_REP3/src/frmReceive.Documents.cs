/*
 * Handles editing in the documents grid and the buttons that create treasury documents. When a
 * grid cell starts or finishes editing and the row's FinAccCodeInfo cell is empty, the code looks
 * up the account code row by the row's FinAccId and stores it in that cell. Key presses in the
 * four account-code columns check whether the chosen account code is blocked. If it is, the
 * previous value is put back; if not, its data row is stored in FinAccCodeInfo. Each operation
 * button calls createDocs with its own operation type.
 */
using System;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using Dalvonor.Treasury.BizFacadeLayer;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Utils;
using System.ComponentModel;
using Dalvonor.Treasury.UI.Controls;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.UI.Common;

namespace Dalvonor.Treasury.UI
{
    public partial class frmReceive : Form
    {
        /// <summary>
        /// Before a cell enters edit mode, fills FinAccCodeInfo for the current row when that cell
        /// is null or DBNull and the row has a FinAccId. A cell that already holds a value is left
        /// as it is. If GetByID returns null, nothing is written and the cell stays empty, so the
        /// lookup is tried again on the next edit.
        /// </summary>
        private void gridDocs_EditingCell(object sender, EditingCellEventArgs e)
        {
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            System.Data.DataRow finAccCodeRow = null;

            GridEXRow gridRow = gridDocs.GetRow(gridDocs.Row);
            if (gridRow.Cells["FinAccCodeInfo"].Value == null ||
                gridRow.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (gridRow.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value != null &&
                    !(gridRow.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value == DBNull.Value))
                {
                    // Builds a one-column key on FinAccID that holds the row's FinAccId, which is
                    // the form GetByID takes.
                    Identity hierarchyComplete = new Identity(FinAccCodesTableBase.FinAccID);
                    hierarchyComplete.Columns[0].Value = gridRow.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value;
                    finAccCodeRow = (System.Data.DataRow)finAccCodesBFL.GetByID(hierarchyComplete);
                    if (finAccCodeRow != null)
                    {
                        gridRow.Cells["FinAccCodeInfo"].Value = finAccCodeRow;
                    }
                }
            }
        }
        /// <summary>
        /// Runs on every key press in the grid. It does work only when the bind manager is in
        /// Editor or EditorDetailLevel mode, the current row's position is 0 or more, and the
        /// current column is FinAccCodeBank, FinAccCodePayment, FinAccCodeEntezami or
        /// FinAccCodeSecondEntezami.
        /// </summary>
        private void gridDocs_KeyDown(object sender, KeyEventArgs e)
        {
            int colIndex = gridDocs.CurrentColumn.Index;

            if ((gridBindManager.EditMode == EditModeStyle.EditorDetailLevel ||
                gridBindManager.EditMode == EditModeStyle.Editor)
                && (gridDocs.GetRow().Position >= 0))
            {
                if (gridDocs.Row >= 0)
                {
                    // Saved before any check so it can be written back if the chosen account code
                    // turns out to be blocked.
                    object currentValue = gridDocs.GetValue(colIndex);
                    if (gridDocs.GetRow(gridDocs.Row).Cells[colIndex].Column.Key == "FinAccCodeBank" ||
                        gridDocs.GetRow(gridDocs.Row).Cells[colIndex].Column.Key == "FinAccCodePayment" ||
                        gridDocs.GetRow(gridDocs.Row).Cells[colIndex].Column.Key == "FinAccCodeEntezami" ||
                        gridDocs.GetRow(gridDocs.Row).Cells[colIndex].Column.Key == "FinAccCodeSecondEntezami")
                    {
                        FinAccCodeMask finAccCodeMask = new FinAccCodeMask();
                        if (finAccCodeMask.FinAccItem != null && finAccCodeMask.FinAccItem.FinAccDataRow != null)
                        {
                            // FinAccIsBlock is read with Convert.ToBoolean, so a DBNull in that
                            // column throws instead of counting as false.
                            if (Convert.ToBoolean(finAccCodeMask.FinAccItem.FinAccDataRow[FinAccCodesTableBase.FinAccIsBlock.ColumnName]))
                            {
                                // For a blocked code, the message is shown and the old value is
                                // restored. FinAccCodeInfo keeps whatever it held before.
                                MGS.Infra.UI.Messages.MessageBox.ShowMessage("سرفصل مورد نظر غير فعال ميباشد. لذا امکان صدور سند با اين سرفصل ميسر نميباشد.");

                                //Restore current value
                                gridDocs.SetValue(colIndex, currentValue);
                            }
                            else
                            {
                                // For an active code, its data row replaces FinAccCodeInfo on the
                                // current row.
                                gridDocs.GetRow(gridDocs.Row).Cells["FinAccCodeInfo"].Value =
                                finAccCodeMask.FinAccItem.FinAccDataRow;

                                switch (gridDocs.GetRow(gridDocs.Row).Cells[colIndex].Column.Key)
                                {
                                    case "FinAccCompleteCode":
                                        gridDocs.GetRow(gridDocs.Row).Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value =
                                        finAccCodeMask.FinAccItem.FinID;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does the same lookup as gridDocs_EditingCell, but after an edit ends. A FinAccId entered
        /// during the edit therefore still gets its FinAccCodeInfo filled, as long as that cell was
        /// empty.
        /// </summary>
        private void gridDocs_CellEdited(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
        {
            FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
            System.Data.DataRow finAccCodeRow = null;

            GridEXRow gridRow = gridDocs.GetRow(gridDocs.Row);
            if (gridRow.Cells["FinAccCodeInfo"].Value == null ||
                gridRow.Cells["FinAccCodeInfo"].Value == DBNull.Value)
            {
                if (gridRow.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value != null &&
                    !(gridRow.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value == DBNull.Value))
                {
                    Identity hierarchyComplete = new Identity(FinAccCodesTableBase.FinAccID);
                    hierarchyComplete.Columns[0].Value = gridRow.Cells[TreasuryPaymentTableBase.FinAccId.ColumnName].Value;
                    finAccCodeRow = (System.Data.DataRow)finAccCodesBFL.GetByID(hierarchyComplete);
                    if (finAccCodeRow != null)
                    {
                        gridRow.Cells["FinAccCodeInfo"].Value = finAccCodeRow;
                    }
                }
            }
        }

        private void gridDocs_AddingRecord(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// This handler and the ones below differ only in the TreasuryOprationType value they pass
        /// to createDocs.
        /// </summary>
        private void btnToTheFund_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.ToTheFund);
        }

        private void btnProcessPass_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.ProcessPass);
        }

        private void btnCashFund_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.CashFund);
        }

        /// <summary>
        /// Passes FinishPass to createDocs, in the same way as the other button handlers.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.FinishPass);
        }

        private void btnReturnFund_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.ReturnFund);
        }

        private void btnReturnBank_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.ReturnBank);
        }

        private void btnReturnCustomer_Click(object sender, EventArgs e)
        {
            createDocs(GeneralEnum.TreasuryOprationType.ReturnCustomer);
        }
    }
}
