/*
 * Builds and feeds the on-screen grid for an eight-column balance report: account or center
 * identifying columns, then four debit/credit pairs of money columns. InitGrid picks the
 * identifying columns and their grouping from the option keys in SelectedOptionsKey. GetData
 * fetches rows through FinReportsBFL.GetBalance8Info and narrows them with a DataView row filter
 * built from RemainderTypeFilter and the options. GoInnerLevel opens a child viewer one account
 * level deeper. SetDefaultOptions and GetReportFileName tie the same option keys to the
 * separate-account and by-center flags and to the printed report file.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using Janus.Windows.GridEX;
using Stimulsoft.Report;
using Stimulsoft.Report.Dictionary;
namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// Balance viewer whose behaviour depends on the option keys in SelectedOptionsKey. The same
    /// keys decide the grid layout, the data filter and the report file name.
    /// </summary>
    public class RptWinViewerBalance8 : RptBalanceWinViewer
    {
        public RptWinViewerBalance8()
        {

        }

        /// <summary>
        /// Adds columns to gr in a fixed order: row number, hidden account id, option-dependent
        /// identifying columns, then eight summed money columns. Widths are percentages of the
        /// grid's current width, so gr should already be sized when this runs. Hidden columns are
        /// added with width 0 and Visible false; they exist only to carry a key or to define a
        /// grouping.
        /// </summary>
        public override void InitGrid(UltraGrid gr)
        {
            Color SumBackColor = new Color();
            Color SumBackColorPrev = new Color();
            
            SumBackColor = Color.Blue;
            SumBackColorPrev = Color.Red;
            
            /***********Initial of Normal Columns******************************/
            //رديف ----------------------------------------

            UltraGridColumn Col = new UltraGridColumn();
            Col.Caption = "رديف";
            Col.EditType = EditType.Label;
            Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
            // Multiplying before dividing keeps integer precision. A 1099-pixel grid gives 1099 *
            // 5 / 100 = 54, where dividing first would give 10 * 5 = 50.
            Col.Width = gr.Width * 5 / 100;
            Col.HeaderAlignment = TextAlignment.Center;
            // Empty DataMember leaves this column unbound, and CellDraw makes it owner-drawn. Its
            // cell content therefore comes from drawing code, not from the data rows.
            Col.DataMember = ""; Col.Key = "GRIDROW";
            Col.TextAlignment = TextAlignment.Center;
            
            gr.Columns.Add(Col);

            //ID سرفصل ---------------------------------------
            Col = new UltraGridColumn();
            Col.Caption = "ID سرفصل";
            // Zero-width hidden column that carries FinAccID under the key ROWKEY.
            Col.Width = 0;
            Col.Visible = false;
            Col.Key = "ROWKEY";
            Col.DataMember = "FinAccID";
            gr.Columns.Add(Col);

            //بررسی گزینه ها و ایجاد ستون های مورد نظر------------------------------------------
            GridEXGroup gGroup;
            // First layout: separate-per-account and by-center are both selected. Rows are grouped
            // under each complete account code, and centers are listed inside each group.
            if ((SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey)) && (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey)))
            {
                //کد سرفصل------------------------------
                Col = new UltraGridColumn();
                Col.Caption = "کد سرفصل";
                Col.Visible = false;
                Col.Width = 0;
                Col.DataMember = "FinAccCompleteCode";
                Col.Key = "FinAccCompleteCode";
                Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                Col.LeftReadingOrder = true;
                gr.Columns.Add(Col);

                // Grouping on the hidden code column still shows the code in each group header,
                // after the prefix text.
                gGroup = new GridEXGroup(Col);
                gGroup.GroupPrefix = "مراکز مرتبط با سرفصل : ";
                gr.Tables[0].Groups.Add(gGroup);

                //شرح سرفصل------------------------------
                Col = new UltraGridColumn();
                Col.Caption = "شرح سرفصل";
                Col.Width = gr.Width * 40 / 100;
                Col.DataMember = "FinAccPersianName";
                Col.Key = "FinAccPersianName";
                Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDrawHDR;
                gr.Columns.Add(Col);

                //کد مرکز------------------------------
                Col = new UltraGridColumn();
                Col.Caption = "کد مرکز";
                Col.Width = gr.Width * 5 / 100;
                Col.DataMember = "FinAccCenterCode";
                Col.Key = "FinAccCenterCode";
                gr.Columns.Add(Col);


                //شرح مرکز------------------------------
                Col = new UltraGridColumn();
                Col.Caption = "شرح مرکز";
                Col.Width = gr.Width * 10 / 100;
                Col.DataMember = "FinAccCenterPersianName";
                Col.Key = "FinAccCenterPersianName";
                Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                Col.LeftReadingOrder = true;
                gr.Columns.Add(Col);
            }
            else
            {
                // Second layout: separate-per-account with independent accounts, and no centers
                // (the first branch already took that case). Rows are grouped by the parent-level
                // code, and the independent accounts are listed under it.
                if ((SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey)) && (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey)))
                {
                    //کد سرفصل پدر------------------------------
                    Col = new UltraGridColumn();
                    Col.Caption = "کد سرفصل پدر";
                    Col.Width = 0;
                    Col.Visible = false;
                    Col.DataMember = "BeforeLevelCode";
                    Col.Key = "BeforeLevelCode";
                    gr.Columns.Add(Col);

                    gGroup = new GridEXGroup(Col);
                    gGroup.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                    gr.Tables[0].Groups.Add(gGroup);


                    //شرح سرفصل------------------------------
                    Col = new UltraGridColumn();
                    Col.Caption = "شرح سرفصل";
                    Col.Width = gr.Width * 40 / 100;
                    Col.DataMember = "BeforeLevelDesc";
                    Col.Key = "BeforeLevelDesc";
                    Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDrawHDR;
                    gr.Columns.Add(Col);

                    //کد سرفصل مستقل------------------------------
                    Col = new UltraGridColumn();
                    Col.Caption = "کد سرفصل مستقل";
                    Col.Width = gr.Width * 5 / 100;
                    Col.DataMember = "FinAccCode";
                    Col.Key = "FinAccCode";
                    gr.Columns.Add(Col);

                    //سرفصل مستقل ------------------------------
                    Col = new UltraGridColumn();
                    Col.Caption = "سرفصل مستقل";
                    Col.Width = gr.Width * 10 / 100;
                    Col.DataMember = "FinAccPersianName";
                    Col.Key = "FinAccPersianName";
                    Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                    Col.LeftReadingOrder = true;
                    gr.Columns.Add(Col);

                }
                else
                {
                    // Remaining combinations are checked one by one. Separate-per-account can only
                    // be true here when neither centers nor independent accounts are selected, so
                    // it adds just the parent-code grouping. The account code and name columns
                    // then come from the final else.
                    if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
                    {
                        //کد سرفصل پدر------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "کد سرفصل پدر";
                        Col.Width = 0;
                        Col.Visible = false;
                        Col.DataMember = "BeforeLevelCode";
                        Col.Key = "BeforeLevelCode";
                        gr.Columns.Add(Col);

                        gGroup = new GridEXGroup(Col);
                        gGroup.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                        gr.Tables[0].Groups.Add(gGroup);

                    }
                    // The center grouping is added before the independent-account grouping below,
                    // so with both options the center group comes first in the grid's Groups
                    // collection.
                    if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
                    {
                        //کد مرکز------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "کد مرکز";
                        Col.Visible = false;
                        Col.Width = 0;
                        Col.DataMember = "FinAccCenterCode";
                        Col.Key = "FinAccCenterCode";
                        gr.Columns.Add(Col);

                        gGroup = new GridEXGroup(Col);
                        gGroup.GroupPrefix = "کد مرکز :";
                        gr.Tables[0].Groups.Add(gGroup);
                        

                        //شرح مرکز------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "شرح مرکز";
                        Col.Width = gr.Width * 10 / 100;
                        Col.DataMember = "FinAccCenterPersianName";
                        Col.Key = "FinAccCenterPersianName";
                        Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                        Col.LeftReadingOrder = true;
                        gr.Columns.Add(Col);
                    }
                    // With independent accounts, each group is one FinAccCode. Its rows show the
                    // parent code and description instead of the complete code.
                    if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey))
                    {
                        //کد سرفصل سطح آخر------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "کد سرفصل سطح آخر" ;
                        Col.Visible = false;
                        Col.Width = 0;
                        Col.DataMember = "FinAccCode";
                        Col.Key = "FinAccCode";
                        gr.Columns.Add(Col);
                        
                        gGroup = new GridEXGroup(Col);
                        gGroup.GroupPrefix = "سرفصل هاي مرتبط با سرفصل :";
                        gr.Tables[0].Groups.Add(gGroup);

                        //سرفصل مستقل------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "سرفصل مستقل";
                        Col.Width = gr.Width * 10 / 100;
                        Col.DataMember = "FinAccPersianName";
                        Col.Key = "FinAccPersianName";
                        Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                        Col.LeftReadingOrder = true;
                        gr.Columns.Add(Col);

                        //کد سرفصل پدر
                        Col = new UltraGridColumn();
                        Col.Caption = "کد سرفصل";
                        Col.Width = gr.Width * 10 / 100;
                        Col.DataMember = "BeforeLevelCode";
                        Col.Key = "BeforeLevelCode";
                        Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                        Col.LeftReadingOrder = true;
                        // Count on this column gives each group a total of how many parent codes
                        // it holds, while the money columns below are summed.
                        Col.AggregateFunction = AggregateFunction.Count;
                        gr.Columns.Add(Col);

                        //شرح سرفصل------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "شرح سرفصل";
                        Col.Width = gr.Width * 40 / 100;
                        Col.DataMember = "BeforeLevelDesc";
                        Col.Key = "BeforeLevelDesc";
                        Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDrawHDR;
                        gr.Columns.Add(Col);
                        
                    }
                    else
                    {
                        //کد سرفصل------------------------------
                        Col = new UltraGridColumn();
                        // Default identifying columns when independent accounts are not selected:
                        // the complete code at 15% and the description at 40% of the grid width.
                        Col.Caption = "کد سرفصل";
                        Col.Width = gr.Width * 15 / 100;
                        Col.DataMember = "FinAccCompleteCode";
                        Col.Key = "FinAccCompleteCode";
                        Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDraw;
                        Col.LeftReadingOrder = true;
                        gr.Columns.Add(Col);

                        //شرح سرفصل------------------------------
                        Col = new UltraGridColumn();
                        Col.Caption = "شرح سرفصل";
                        Col.Width = gr.Width * 40 / 100;
                        Col.DataMember = "FinAccPersianName";
                        Col.Key = "FinAccPersianName";
                        Col.OwnerDrawnMode = ColumnOwnerDrawnMode.CellDrawHDR;
                        gr.Columns.Add(Col);
                    }
                }
            }

            // The first money column's header uses a copy of this style, which carries both the
            // back colour and the centred alignment. Each later column gets its own newly created
            // style instance, and alignment comes from HeaderAlignment.
            GridEXFormatStyle hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColorPrev; hs.TextAlignment = TextAlignment.Center;

            //دوره قبلي
            Col = new UltraGridColumn();
            Col.Caption = "بدهکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumDebitPricePrev";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            // The first two of the eight money columns are bound to the Prev fields. Their headers
            // use SumBackColorPrev (red).
            Col.HeaderStyle = new GridEXFormatStyle(hs);
            Col.HeaderAlignment = TextAlignment.Center;
            // Sum makes the grid total this column for groups and the grid. TotalFormatString
            // formats those totals with the same price format as the cells.
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            
            gr.Columns.Add(Col);

            Col = new UltraGridColumn();
            Col.Caption = "بستانکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumCreditPricePrev";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            // A new style object is made for each column rather than reusing the previous one, so
            // that no two columns share one style instance.
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColorPrev;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);


            //دوره جاري
            Col = new UltraGridColumn();
            // Third and fourth money columns are bound to SumDebitPrice and SumCreditPrice.
            // GetData's default filter tests these same two fields.
            Col.Caption = "بدهکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumDebitPrice";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColorPrev;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);

            Col = new UltraGridColumn();
            Col.Caption = "بستانکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumCreditPrice";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColorPrev;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);


            // Fifth and sixth columns are the only money columns given a Key, equal to their field
            // names. From here on the headers switch to SumBackColor (blue).
            Col = new UltraGridColumn();
            Col.Caption = "بدهکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumDebit";
            Col.Key = "SumDebit";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColor;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);

            Col = new UltraGridColumn();
            Col.Caption = "بستانکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumCredit";
            Col.Key = "SumCredit";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColor;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);



            // Last pair shows the remainder fields that RemainderTypeFilter in GetData tests
            // against zero.
            Col = new UltraGridColumn();
            Col.Caption = "بدهکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumDebitRemainder";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColor;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);


            Col = new UltraGridColumn();
            Col.Caption = "بستانکار";
            Col.Width = gr.Width * 15 / 100;
            Col.DataMember = "SumCreditRemainder";
            Col.FormatMode = FormatMode.UseIndicatorFormatting;
            Col.FormatString = App.finAccSysInfo.PriceValFormat;
            hs = new GridEXFormatStyle();
            hs.BackColor = SumBackColor;
            Col.HeaderStyle = hs;
            Col.HeaderAlignment = TextAlignment.Center;
            Col.AggregateFunction = AggregateFunction.Sum;
            Col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(Col);


        } //end of Init Grid

        
        /// <summary>
        /// Returns the default view of the table from GetBalance8Info, with a RowFilter built here.
        /// The wait cursor shows while the fetch runs and is reset just before returning.
        /// </summary>
        public override DataView GetData(ArrayList FinCodes,ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncludeTransType)
        {
            DataTable dt = new DataTable();
            Cursor.Current = Cursors.WaitCursor;

            // The base implementation runs first with the same arguments. The rows returned below
            // come only from GetBalance8Info.
            base.GetData(FinCodes,FinCenters ,PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncludeTransType);
            FinReportsBFL FinRptBFL = new FinReportsBFL();
            // The two calls differ only in the boolean right after FinAccLevel, which passes
            // SeprateForEveryCenterAcc. The last argument tells the facade whether the
            // first-period-in-separate-column option is selected. Account codes go through
            // GetCodesListForXml, while centers and transaction types go through GetCodesList.
            if (SeprateForEveryCenterAcc)
                dt = FinRptBFL.GetBalance8Info(GetCodesListForXml(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel, true, false, false, GetCodesList(FinTransTypes), IncludeTransType, SelectedOptionsKey.Contains(ReportOptionsInfo.GetFirstPeriodInSeprateColumn().strKey));
            else
                dt = FinRptBFL.GetBalance8Info(GetCodesListForXml(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel, false, false, false, GetCodesList(FinTransTypes), IncludeTransType, SelectedOptionsKey.Contains(ReportOptionsInfo.GetFirstPeriodInSeprateColumn().strKey));

            /** create an dataview from the datatable  **/
            DataView dataview = dt.DefaultView;
            // Any filter already on the view is kept and joined with AND to the conditions added
            // below.
            string strFilter = dataview.RowFilter.Trim();
            if (strFilter != "") strFilter += " AND ";
            // 1 keeps rows with a debit or a credit remainder, 2 keeps only debit remainders, and
            // 3 keeps only credit remainders. Any other value adds no remainder condition. For
            // example, 2 with the without-transaction option off gives "SumDebitRemainder > 0 AND
            // (SumDebitPrice <> 0 OR SumCreditPrice <> 0)".
            switch (Convert.ToInt16(RemainderTypeFilter))
            {
                case 1:
                    strFilter += "(SumCreditRemainder > 0 OR SumDebitRemainder > 0)";
                    break;
                case 2:
                    strFilter += "SumDebitRemainder > 0";
                    break;
                case 3:
                    strFilter += "SumCreditRemainder > 0";
                    break;
            }

            // Unless accounts without transactions are requested, rows whose SumDebitPrice and
            // SumCreditPrice are both zero are hidden.
            if (!SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
            {
                // AND is only inserted when a condition already precedes it, so a lone condition
                // is not left with a leading AND.
                if (strFilter.Trim() != "") strFilter += " AND ";
                strFilter += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
            }
            // The filter is set once, after all parts are joined, so the view is refiltered a
            // single time.
            dataview.RowFilter = strFilter;
            Cursor.Current = Cursors.Default;
            
            
            return dataview;
        }
        
        /// <summary>
        /// FinAccLevel is 1-based against App.finAccSysInfo.Levels. Level 2 reads
        /// Levels[1].LevelName into the title.
        /// </summary>
        public override void SetReportTitle()
        {
            // At level 0 or below the title is left unchanged, which also keeps the index from
            // going negative.
            if (FinAccLevel > 0)
                ReportTitle = " نمايش گزارش تراز" + App.finAccSysInfo.Levels[FinAccLevel-1].LevelName + " هشت ستوني";
        }

    /// <summary>
    /// Drill-down for the selected rows: opens a new viewer form for the next account level and
    /// returns true. It returns false without opening anything when the selection is at the last
    /// level.
    /// </summary>
    public override bool GoInnerLevel(ArrayList SelectedFinCodes,ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent,
        ArrayList SelectedFinTypes,bool IncludeFinTypes)
        {
            // Called on the selected codes just before FinAccLastLevel is tested, so the test uses
            // the state after this call.
            AppointmentFinAccLastLevel(SelectedFinCodes);
            if (FinAccLastLevel)
                return false;

            // Child report and form are created fresh for each drill-down. The selection, period
            // and transaction-number range are passed through unchanged.
            FinRptBalance8 ChildRpt = new FinRptBalance8();
            FinReportViewerWin new_childFrm = new FinReportViewerWin();
            // The child viewer receives this viewer's option keys, so its grid layout, filter and
            // report file follow the same choices.
            ChildRpt.winViewer.SelectedOptionsKey = SelectedOptionsKey;
            new_childFrm.MdiParent = frmParent;
            // The child always shows exactly one level deeper, which is the level its
            // SetReportTitle will name.
            ChildRpt.FinAccLevel = FinAccLevel + 1;
            new_childFrm.rptTrans = ChildRpt;
            new_childFrm.SelectedFinCenters = SelectedFinCenters;
            new_childFrm.SelectedFinCodes = SelectedFinCodes;
            new_childFrm.IncludeTransType = IncludeFinTypes;
            new_childFrm.SelectedFinTransType = SelectedFinTypes;
            new_childFrm.FinPeriod = FinPeriod;
            new_childFrm.StartTransNo = StartTransNo;
            new_childFrm.EndTransNo = EndTransNo;
            new_childFrm.Show();
        return true;
    }
    /// <summary>
    /// Turns the independent-account and per-center flags into their option keys. Keys are only
    /// added here, never removed.
    /// </summary>
    public override void SetDefaultOptions()
    {
        if (SeprateForEveryIndepAcc)
        {
            SelectedOptionsKey.Add(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey);
        }

        if (SeprateForEveryCenterAcc)
        {
            SelectedOptionsKey.Add(ReportOptionsInfo.GetAccByCentersInfo().strKey);
        }
    }

    /// <summary>
    /// Chooses the printed layout from the same option keys used by InitGrid.
    /// </summary>
    public override string GetReportFileName()
    {
        // Separate-per-account is checked first, so when both it and by-center are selected, the
        // separate-account file wins. When neither is selected, an empty name is returned.
        if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
        {
            return ("Balance8SeprateAcc.rdlc");
        }
        else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
        {
            return ("Balance8ByCenter.rdlc");
        }
        else return "";
    }




    }
}
