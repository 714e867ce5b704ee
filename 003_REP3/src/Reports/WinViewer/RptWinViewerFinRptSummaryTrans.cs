/*
 * Defines a report viewer that summarizes debit and credit totals per account at the account level
 * held in FinAccLevel. GetData expands the selected codes to their last level, turns codes and
 * centers into lists, and asks the facade for summary rows within a period and transaction-number
 * range. GoInnerLevel opens another viewer of the same report one level deeper, unless the
 * selection is already at the last level. GoGeneralLedger opens a ledger viewer at the current
 * level. Both hand on the same filter selections they were given.
 */
using System.Windows.Forms;
using System.Collections;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.Tiers.Interfaces;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerFinRptSummaryTrans : RptTransBaseWinViewer
    {
        public RptWinViewerFinRptSummaryTrans()
        {
            ReportTitle = " خلاصه سند";
        }
        public override void InitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gr)
        {
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn col;
            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "رديف";
            col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.Label;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
            // Each width is gr.Width times the percent, divided by 100 in integer arithmetic. With
            // a 600-pixel grid, 5% is 30, 20% is 120 and 15% is 90.
            col.Width = gr.Width * 5 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.DataMember = "";
            col.Key = "GRIDROW";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "ID سرفصل";
            col.Width = 0;
            col.Visible = false;
            col.Key = "ROWKEY";
            // This hidden, zero-width column keeps each row's account id under the key ROWKEY
            // without showing it.
            col.DataMember = "FinAccID";


            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "کد سرفصل";
            col.Width = gr.Width * 20 / 100;
            col.DataMember = "FinAccCode";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "شرح سرفصل";
            col.Width = gr.Width * 20 / 100;
            col.DataMember = "FinAccPersianName";
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "بدهکار";
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "SummaryDebitPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            // The price columns use the system-wide PriceValFormat string and add up their values
            // with the Sum aggregate, giving totals for debit and credit.
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            gr.Columns.Add(col);

            col = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            col.Caption = "بستانکار";
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "SummaryCreditPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIFormattable;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;

            gr.Columns.Add(col);
        }

        public override System.Data.DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncludeTransType)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncludeTransType);
            FinReportsBFL BFL = new FinReportsBFL();
            // Codes go first through GetSelectedFinCodesLastLevel and then, like the centers,
            // through GetCodesList. FinAccLevel is cast to long for the facade, and the two
            // trailing flags are passed as false. FinTransTypes and IncludeTransType reach only
            // the base call, not this query.
            dt = BFL.GetSummaryTrans(GetCodesList(GetSelectedFinCodesLastLevel(FinCodes)), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, (long)FinAccLevel,false,false);
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return dt.DefaultView;
        }

        public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, System.Windows.Forms.Form frmParent,ArrayList SelectedFinTypes,bool IncludeFinTypes )
        {
            AppointmentFinAccLastLevel(SelectedFinCodes);
            // FinAccLastLevel is read right after AppointmentFinAccLastLevel runs on the selected
            // codes, so that call must come first. At the last level no window opens and false is
            // returned.
            if (FinAccLastLevel)
                return false;
            FinRptSummaryTrans rptTrans = new FinRptSummaryTrans();
            FinReportViewerWin frm = new FinReportViewerWin();
            frm.MdiParent = frmParent;
            // The new report goes one level deeper, so a viewer at level 2 opens one at level 3.
            rptTrans.FinAccLevel = FinAccLevel + 1;
            frm.rptTrans = rptTrans;
            frm.SelectedFinCenters = SelectedFinCenters;
            ArrayList al=new ArrayList();
            frm.SelectedFinCodes = SelectedFinCodes;
            frm.SelectedFinTransType = SelectedFinTypes;
            frm.IncludeTransType = IncludeFinTypes;
            frm.FinPeriod = FinPeriod;
            frm.StartTransNo = StartTransNo;
            frm.EndTransNo = EndTransNo;
            // Every filter property is set before Show, so the new viewer opens with the same
            // centers, codes, types, period and number range. Returning true tells the caller a
            // window was opened.
            frm.Show();
            return true;
        }

        public override void GoGeneralLedger(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, System.Windows.Forms.Form frmParent,ArrayList SelectedFintTypes,bool IncludeFinTypes)
        {
            // Unlike GoInnerLevel, the ledger report keeps the current FinAccLevel and makes no
            // last-level check, so a window always opens.
            FinRptLedger rptTrans = new FinRptLedger();
            FinReportViewerWin frm = new FinReportViewerWin();
            frm.MdiParent = frmParent;
            rptTrans.FinAccLevel = FinAccLevel;
            frm.rptTrans = rptTrans;
            frm.SelectedFinCenters = SelectedFinCenters;
            ArrayList al = new ArrayList();
            frm.SelectedFinCodes = SelectedFinCodes;
            frm.SelectedFinTransType = SelectedFintTypes;
            frm.IncludeTransType = IncludeFinTypes;
            frm.FinPeriod = FinPeriod;
            frm.StartTransNo = StartTransNo;
            frm.EndTransNo = EndTransNo;
            frm.Show();

        }

    }
}
