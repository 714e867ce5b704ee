/*
 * Defines the grid layout for an import error report. InitGrid appends two columns to the grid
 * passed in: a read-only row column with no data binding, and a description column bound to the
 * ErrorDesc field.
 */
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Controls.Ultra.Grid;

namespace Dalvonor.Treasury.UI.ErrorReport
{
    internal class ErrorReportImportTransactions : Dalvonor.QUARERIO.SharedGeneralLedger.ErrorFrom.ErrorFormType
    {
        public override void InitGrid(UltraGrid gr)
        {
            UltraGridColumn cc = new UltraGridColumn();

            cc.Caption = "رديف";
            cc.EditType = EditType.NoEdit;
            cc.OwnerDrawnMode = ColumnOwnerDrawnMode.CellOnly;
            // The width is multiplied before dividing so integer division loses less. A 400-pixel
            // grid gives 60 here and 340 for the description column.
            cc.Width = gr.Width * 15 / 100;
            cc.HeaderAlignment = TextAlignment.Center;
            cc.DataMember = "";
            cc.Key = "GRIDROW";

            gr.Columns.Add(cc);

            cc = new UltraGridColumn();
            cc.Caption = "توضیحات";
            cc.Width = gr.Width * 85 / 100;
            cc.Visible = true;
            cc.Key = "ROWDESC";
            cc.DataMember = "ErrorDesc";

            gr.Columns.Add(cc);

        }
    }

}
