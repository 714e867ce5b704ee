/*
 * Sets up the grid columns for an aging report and fetches its rows. GetData calls the base fetch
 * first. It then turns the starting transaction number into a date within the period and passes
 * that date, together with the account codes and centers, to GetAgingInfo. The grid shows the
 * table's default view. SetReportTitle resets the title only when FinAccLevel is positive.
 */
using System;
using System.Collections; 
using System.Windows.Forms ;
using MGS.Infra.UI.Controls.Ultra.Grid ;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.BizFacadeLayer ;
using System.Data ;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerAging : RptTransBaseWinViewer
    {
        public RptWinViewerAging()
        {
            this.ReportTitle = "نمايش گزارش Aging";
        }

        public override void InitGrid(UltraGrid gr)
        {
            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف"; col.EditType = EditType.NoEdit; 
            col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
            // Widths are percentages of the grid width computed with integer arithmetic, so a
            // 1000-pixel grid gives 50 here and any fraction is truncated; the four columns
            // together take 60% of the width.
            col.Width = gr.Width * 5 / 100;
            col.HeaderAlignment = TextAlignment.Center;
            // An empty DataMember leaves this column unbound to any data field; the column is
            // found through its GRIDROW key.
            col.DataMember = "";
            col.Key = "GRIDROW";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.EditType = EditType.Calendar; col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
            col.Caption = "از تاريخ" ; col.Width = gr.Width * 15 / 100;
            col.DataMember = "StartDate";
            gr.Columns.Add(col); 
            
            col = new UltraGridColumn();
            col.EditType = EditType.Calendar; col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
            col.Caption = "تا تاريخ"; col.Width = gr.Width * 15 / 100;
            col.DataMember = "EndDate";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "مبلغ";
            col.Width = gr.Width * 25 / 100;
            col.DataMember = "Remainder";
            col.Key = "Remainder";
            col.FormatMode = FormatMode.UseIndicatorFormatString;
            // The amount cells and the summed footer total use the same system-wide price format.
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = AggregateFunction.Sum;
            col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(col);
        }

        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncudeTransType)
        {
            DataTable dt = new DataTable();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The view returned by the base call is discarded; only the aging table built below
            // reaches the grid.
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncudeTransType);

            FinTransactionsHBFL objTransH = new FinTransactionsHBFL();
            DateTime dtStart;
            // Only the start transaction number is used, turned into a date within PeriodID;
            // EndTransNo, FinTransTypes and IncudeTransType are not passed to the aging query.
            dtStart = objTransH.GetTransDateByNo(StartTransNo, PeriodID);
            FinReportsBFL obj = new FinReportsBFL();
            // Account codes go through the XML list builder and centers through the plain list
            // builder, followed by the literal arguments 0 and 1.
            dt = obj.GetAgingInfo(GetCodesListForXml(FinCodes),GetCodesList(FinCenters),dtStart,0,1);
            DataView viwer = dt.DefaultView;
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return viwer;
        }

        public override void SetReportTitle()
        {
            if (FinAccLevel > 0)
                this.ReportTitle = " نمايش گزارش Aging";
        }
    }
    
}
