/*
 * Builds a balance report over independent account codes: the grid gets eight amount columns in
 * four debit/credit pairs, holding previous, period, total and remainder amounts. InitGrid binds
 * the grid columns by name to the table that GetData obtains from
 * FinReportsBFL.GetBalance8IndepInfo, so column DataMember strings and the row-filter expressions
 * in GetData must match that table's column names. SelectedOptionsKey is shared state: one option
 * groups rows by parent code in InitGrid, another controls whether accounts without period
 * movement are filtered out in GetData. GoInnerLevel maps the selected independent codes to their
 * dependent account IDs and opens a new viewer window with a FinRptBalance8 report.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Janus.Windows.GridEX;
using MGS.Infra.Tiers;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Messages;
using MGS.Infra.UI.Utils;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// Balance viewer variant for independent account codes; it overrides grid layout, data
    /// loading, title and drill-down from RptBalanceWinViewer.
    /// </summary>
    public class RptWinViewerBalance8Indep : RptBalanceWinViewer
    {
        public RptWinViewerBalance8Indep()
        {
           
        }


        /// <summary>
        /// Adds columns to gr in display order. Widths are integer percentages of the grid's
        /// current width, so they are fixed at the moment this method runs.
        /// </summary>
        public override void InitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gr)
        {
            #region Colors
            // Only two header colours are used: the first four amount columns get the red one and
            // the last four the blue one.
            Color csDebitTotalHeaderColor = new Color();
            Color csCreditTotalHeaderColor = new Color();

            csDebitTotalHeaderColor = System.Drawing.Color.Blue;
            csCreditTotalHeaderColor = System.Drawing.Color.Red;

            #endregion

            //رديف
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c1
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c1.Caption = "رديف";
            // Unbound row-number column; its empty DataMember means no data column feeds it.
            c1.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.SerialNumber;
            c1.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cell;
            // Integer arithmetic truncates: with gr.Width = 999, 999 * 5 / 100 gives 49.
            c1.Width = gr.Width * 5 / 100;
            c1.HeaderAlignment = TextAlignment.Center;
            c1.DataMember = "";
            c1.Key = "GRIDROW";
            gr.Columns.Add(c1);

            //کد سر فصل
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c2
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c2.Caption = "ID سرفصل";
            c2.Width = 0;
            c2.Visible = false;
            // Hidden column carrying each row's independent account ID under the key ROWKEY.
            c2.Key = "ROWKEY";
            c2.DataMember = FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName;
            gr.Columns.Add(c2);

            //کد سر فصل
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c3
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c3.Caption = "کد سرفصل";
            // Example: gr.Width = 999 gives 999 * 15 / 100 = 149 pixels.
            c3.Width = gr.Width * 15 / 100;
            c3.DataMember = FinAccIndependentCodesTableBase.FinInDepCode.ColumnName;
            c3.Key = "FinAccCode";
            c3.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cell;
            c3.LeftReadingOrder = true;

            gr.Columns.Add(c3);

            //کد سر فصل
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c100
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c100.Caption = "کد سرفصل پدر";
            c100.Width = 0;
            c100.Visible = false;
            // Hidden parent-code column; it exists so the grid can group rows by BeforeLevelCode
            // when the option below is selected.
            c100.DataMember = "BeforeLevelCode";
            c100.Key = "BeforeLevelCode";
            gr.Columns.Add(c100);

            // Grouping happens only when the "separate for every account" option key is in
            // SelectedOptionsKey; otherwise rows stay in one flat list.
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
            {
                // Each group collects the rows that share one BeforeLevelCode value, and its
                // header shows the Persian prefix followed by that code.
                GridEXGroup gr1 = new GridEXGroup(c100);
                gr1.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                gr.Tables[0].Groups.Add(gr1);
            }

            //شرح سر فصل
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c4
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c4.Caption = "شرح سرفصل";
            c4.Width = gr.Width * 40 / 100;
            c4.DataMember = FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
            c4.Key = "FinAccPersianName";
            c4.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Text;
            gr.Columns.Add(c4);

            #region Columns
            //S T A R T    برهكاري اول
            Janus.Windows.GridEX.GridEXFormatStyle stL = new Janus.Windows.GridEX.GridEXFormatStyle();
            // Style for the first amount column, centred and red; c5 receives a copy built from it
            // rather than stL itself.
            stL.BackColor = csCreditTotalHeaderColor;
            stL.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;

            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c5
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c5.Caption = "بدهکار";
            c5.Width = gr.Width * 15 / 100;
            // Previous-balance debit amount, bound to SumDebitPricePrev.
            c5.DataMember = "SumDebitPricePrev";
            c5.FormatMode = FormatMode.UseIndex;
            c5.FormatString = App.finAccSysInfo.PriceValFormat;
            c5.HeaderStyle = new GridEXFormatStyle(stL);
            c5.HeaderAlignment = TextAlignment.Center;
            // Sum aggregate gives a column total, formatted with the same price format as the
            // cells.
            c5.AggregateFunction = AggregateFunction.Sum;
            c5.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(c5);


            //S T A R T    بهكاري  اول
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c6
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c6.Caption = "بستانکار";
            c6.Width = gr.Width * 15 / 100;
            c6.DataMember = "SumCreditPricePrev";
            c6.FormatMode = FormatMode.UseIndex;
            c6.FormatString = App.finAccSysInfo.PriceValFormat;
            // From here on each amount column gets a freshly created style object instead of the
            // one used for c5.
            stL = new Janus.Windows.GridEX.GridEXFormatStyle();
            stL.BackColor = csCreditTotalHeaderColor;
            c6.HeaderStyle = stL;
            c6.HeaderAlignment = TextAlignment.Center;
            c6.AggregateFunction = AggregateFunction.Sum;
            c6.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(c6);

            //S T A R T    برهكاري دوم
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c7
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c7.Caption = "بدهکار";
            c7.Width = gr.Width * 15 / 100;
            // Period debit amount; GetData's default filter also tests this column and
            // SumCreditPrice.
            c7.DataMember = "SumDebitPrice";
            c7.FormatMode = FormatMode.UseIndex;
            c7.FormatString = App.finAccSysInfo.PriceValFormat;
            stL = new GridEXFormatStyle();
            stL.BackColor = csCreditTotalHeaderColor;
            c7.HeaderStyle = stL;
            c7.HeaderAlignment = TextAlignment.Center;
            c7.AggregateFunction = AggregateFunction.Sum;
            c7.TotalFormatString = App.finAccSysInfo.PriceValFormat;            
            gr.Columns.Add(c7);

            //S T A R T    بهكاري  دوم
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c8
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c8.Caption = "بستانکار";
            c8.Width = gr.Width * 15 / 100;
            c8.DataMember = "SumCreditPrice";
            c8.FormatMode = FormatMode.UseIndex;
            c8.FormatString = App.finAccSysInfo.PriceValFormat;
            stL = new GridEXFormatStyle();
            stL.BackColor = csCreditTotalHeaderColor;
            c8.HeaderStyle = stL;
            c8.HeaderAlignment = TextAlignment.Center;
            c8.AggregateFunction = AggregateFunction.Sum;
            c8.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(c8);

            
            //S T A R T    برهكاري سوم            
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c9
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c9.Caption = "بدهکار";
            c9.Width = gr.Width * 15 / 100;
            // Total debit amount; its header and those of the remaining three columns use the blue
            // colour.
            c9.DataMember = "SumDebit";
            c9.FormatMode = FormatMode.UseIndex;
            c9.FormatString = App.finAccSysInfo.PriceValFormat;
            stL = new Janus.Windows.GridEX.GridEXFormatStyle();
            stL.BackColor = csDebitTotalHeaderColor;
            c9.HeaderStyle = stL;
            c9.HeaderAlignment = TextAlignment.Center;
            c9.AggregateFunction = AggregateFunction.Sum;
            c9.TotalFormatString = App.finAccSysInfo.PriceValFormat;            
            gr.Columns.Add(c9);

            //S T A R T    بهكاري سوم
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c10
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c10.Caption = "بستانکار";
            c10.Width = gr.Width * 15 / 100;
            c10.DataMember = "SumCredit";
            c10.FormatMode = FormatMode.UseIndex;
            c10.FormatString = App.finAccSysInfo.PriceValFormat;
            stL = new GridEXFormatStyle();
            stL.BackColor = csDebitTotalHeaderColor;
            c10.HeaderStyle = stL;
            c10.HeaderAlignment = TextAlignment.Center;
            c10.AggregateFunction = AggregateFunction.Sum;
            c10.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(c10);
            
            //S T A R T    برهكاري چهارم
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c99
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c99.Caption = "بدهکار";
            c99.Width = gr.Width * 15 / 100;
            // Debit remainder; GetData filters on this column and SumCreditRemainder when
            // RemainderTypeFilter is 1, 2 or 3.
            c99.DataMember = "SumDebitRemainder";
            c99.FormatMode = FormatMode.UseIndex;
            c99.FormatString = App.finAccSysInfo.PriceValFormat;
            stL = new Janus.Windows.GridEX.GridEXFormatStyle();
            stL.BackColor = csDebitTotalHeaderColor;
            c99.HeaderStyle = stL;
            c99.HeaderAlignment = TextAlignment.Center;
            c99.AggregateFunction = AggregateFunction.Sum;
            c99.TotalFormatString = App.finAccSysInfo.PriceValFormat;            
            gr.Columns.Add(c99);

            //S T A R T    بهكاري چهارم
            MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn c100x
                = new MGS.Infra.UI.Controls.Ultra.Grid.UltraGridColumn();
            c100x.Caption = "بستانکار";
            c100x.Width = gr.Width * 15 / 100;
            c100x.DataMember = "SumCreditRemainder";
            c100x.FormatMode = FormatMode.UseIndex;
            c100x.FormatString = App.finAccSysInfo.PriceValFormat;
            stL = new GridEXFormatStyle();
            stL.BackColor = csDebitTotalHeaderColor;
            c100x.HeaderStyle = stL;
            c100x.HeaderAlignment = TextAlignment.Center;
            c100x.AggregateFunction = AggregateFunction.Sum;
            c100x.TotalFormatString = App.finAccSysInfo.PriceValFormat;

            
            gr.Columns.Add(c100x);

            #endregion
        }

        /// <summary>
        /// The parameters are forwarded both to base.GetData and, after GetCodesList conversion, to
        /// GetBalance8IndepInfo. The returned view is the table's DefaultView with a RowFilter
        /// built from RemainderTypeFilter and the selected options.
        /// </summary>
        public override System.Data.DataView GetData(System.Collections.ArrayList FinCodes,
            System.Collections.ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo,
            System.Collections.ArrayList FinTransTypes, bool IncudeTransType)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The base call runs first, but its return value is not used; the rows come from the
            // facade call below.
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncudeTransType);
            FinReportsBFL rptH = new FinReportsBFL();
            dt = rptH.GetBalance8IndepInfo(GetCodesList(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, false, false, false, GetCodesList(FinTransTypes), IncudeTransType);

            System.Data.DataView dv = dt.DefaultView;
            // Any filter already on the view is kept, and new conditions are joined to it with
            // AND.
            string RowFilter1 = dv.RowFilter.Trim();
            if (RowFilter1 != "")
                RowFilter1 += " AND ";

            // 1 keeps rows with either remainder positive, 2 only a positive debit remainder, 3
            // only a positive credit remainder; any other value adds no remainder condition.
            switch (Convert.ToInt16(RemainderTypeFilter))
            {
                case 1:
                    RowFilter1 += "(SumCreditRemainder > 0 OR SumDebitRemainder > 0)";
                    break;
                case 2:
                    RowFilter1 += "SumDebitRemainder > 0";
                    break;
                case 3:
                    RowFilter1 += "SumCreditRemainder > 0";
                    break;
            }

            // Unless the "accounts without transactions" option is selected, rows with zero period
            // debit and zero period credit are hidden.
            if (!SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
            {
                if (RowFilter1.Trim() != "")
                    RowFilter1 += " AND ";
                RowFilter1 += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
            }
            // Example: RemainderTypeFilter 2 without that option yields "SumDebitRemainder > 0 AND
            // (SumDebitPrice <> 0 OR SumCreditPrice <> 0)".
            dv.RowFilter = RowFilter1;

            // Restores the normal cursor set to WaitCursor at the start of the method.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            return dv;
        }

        public override void SetReportTitle()
        {
            // The title is set only for a positive FinAccLevel; at zero or below ReportTitle keeps
            // whatever value it already had.
            if (FinAccLevel > 0)
                ReportTitle = " نمايش گزارش تراز سرفصل هاي مستقل";
        }

        /// <summary>
        /// Opens a new non-modal viewer window for the dependent accounts of the selected
        /// independent codes, carrying over centres, transaction types, period and
        /// transaction-number range; it always returns true.
        /// </summary>
        public override bool GoInnerLevel(ArrayList SelectedFinCodes,
            ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo,
            long EndTransNo, Form frmParent, ArrayList SelectedFinTransTypes, bool IncludeFinTypes)
        {
            AppointmentFinAccLastLevel(SelectedFinCodes);
            FinRptBalance8 rpt = new FinRptBalance8();
            FinReportViewerWin win = new FinReportViewerWin();
            FinAccCodesBFL codesBFL = new FinAccCodesBFL();
            System.Data.DataTable dtIndepCodes = new System.Data.DataTable();
            System.Data.DataTable dtIvntCodes = new System.Data.DataTable();
            // A one-column table is built only to hand the selected codes, as strings, to
            // GetFinAccDependIDForTheseIndepend as a row collection.
            dtIvntCodes.Columns.Add("FinAccID");
            System.Data.DataRow r1;

            for (int i = 0; i < SelectedFinCodes.Count; i++)
            {
                r1 = dtIvntCodes.NewRow();
                r1["FinAccID"] = SelectedFinCodes[i].ToString();
                dtIvntCodes.Rows.Add(r1);
            }

            dtIndepCodes = codesBFL.GetFinAccDependIDForTheseIndepend(dtIvntCodes.Rows);

            ArrayList codes = new ArrayList();
            for (int i = 0; i < dtIndepCodes.Rows.Count; i++)
            {
                // Only the first column of each returned row is taken as a dependent account ID
                // for the new report.
                codes.Add(dtIndepCodes.Rows[i].ItemArray[0].ToString());
            }

            rpt.winViewer.SelectedOptionsKey = SelectedOptionsKey;
            // The inner report gets the current option keys plus the "separate for every
            // independent account" key, and the viewer flag is set to match.
            rpt.winViewer.SelectedOptionsKey.Add(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey);
            ((RptBalanceWinViewer)rpt.winViewer).SeprateForEveryIndepAcc = true;
            // The key reads rpt.FinAccLevel before the next line copies this viewer's level into
            // it, so it uses the report's own value at that point.
            rpt.ReportKey = "Balance8_Indep_Detail_" + rpt.FinAccLevel.ToString().Trim();
            win.MdiParent = frmParent;
            rpt.FinAccLevel = this.FinAccLevel;
            win.rptTrans = rpt;
            win.SelectedFinCenters = SelectedFinCenters;
            // The new window is given the dependent IDs found above, not the independent codes the
            // user selected.
            win.SelectedFinCodes = codes;
            win.SelectedFinTransType = SelectedFinTransTypes;
            win.IncludeTransType = IncludeFinTypes;
            win.FinPeriod = FinPeriod;
            win.StartTransNo = StartTransNo;
            win.EndTransNo = EndTransNo;
            win.Show();
            return true;
        }
    }
}
