/*
 * Builds a balance report over the general ledger accounts. InitGrid lays out the grid: its
 * leading columns and grouping depend on the selected option keys, and debit and credit totals and
 * remainders follow, with optional quantity and currency blocks. GetData fetches the balance rows
 * for the current account level from FinReportsBFL and narrows them with a DataView row filter.
 * GoInnerLevel drills into a selection: at the last level it opens the general ledger, otherwise a
 * new viewer one level deeper with the same option keys. SetDefaultOptions seeds those keys from
 * the separate-account flags, and GetReportFileName picks the printed layout from them.
 */
using System;
using System.Data;
using System.Collections;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Dalvonor.QUARERIO.SharedGeneralLedger;
using Dalvonor.Treasury.BizFacadeLayer;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using Stimulsoft.Report;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// Overrides for one report kind of RptBalanceWinViewer. Every piece of state these methods
    /// read, such as SelectedOptionsKey, FinAccLevel, RemainderTypeFilter and the separate-account
    /// flags, is inherited, since no field is declared here.
    /// </summary>
    public class RptWinViewerBalance4 : RptBalanceWinViewer
    {
        public RptWinViewerBalance4()
        {
        }


        /// <summary>
        /// Appends columns to gr, so the order of the Add calls is the on-screen order. Widths are
        /// integer percentages of the grid's current width and truncate: with gr.Width 813, 5% is
        /// 813*5/100 = 40 and 40% is 325. Every GridEXGroup goes into Tables[0] of gr cast to
        /// GridEX, so gr must be a GridEX with at least one table, or the cast or the indexer
        /// throws.
        /// </summary>
        public override void InitGrid(UltraGrid gr)
        {
            //************ ستون رديف
            UltraGridColumn grm = new UltraGridColumn();
            grm.Caption = "رديف";
            grm.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.ROWNUMBER;
            grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
            // Width is fixed from gr.Width at the moment InitGrid runs, so the grid should already
            // have its final size.
            grm.Width = (gr.Width * 5) / 100;
            grm.HeaderAlignment = TextAlignment.Center;
            grm.DataMember = "";
            grm.Key = "GRIDROW";
            gr.Columns.Add(grm);

            // Hidden, zero-width column bound to FinAccID under the key ROWKEY, so each row
            // carries its account ID without showing it.
            grm = new UltraGridColumn();
            grm.Caption = "ID سرفصل";
            grm.Width = 0;
            grm.Visible = false;
            grm.Key = "ROWKEY";
            grm.DataMember = "FinAccID";
            gr.Columns.Add(grm);
            //***************
            // حسابهاي تفکيکي
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey) && SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
            {
                // Reached only when the separate-per-account and by-centers keys are both
                // selected. Rows are grouped by FinAccCompleteCode, and that column is hidden, so
                // the code appears only in the group caption.
                grm = new UltraGridColumn();
                grm.Caption = "کد سرفصل";
                grm.Visible = false;
                grm.Width = 0;
                grm.DataMember = "FinAccCompleteCode";
                grm.Key = "FinAccCompleteCode";
                grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                grm.LeftReadingOrder = true;
                gr.Columns.Add(grm);

                // The group caption is the prefix followed by the account code, and the center
                // rows of that account sit under it.
                GridEXGroup grp = new GridEXGroup(grm);
                grp.GroupPrefix = "مراکز مرتبط با سرفصل : ";
                ((GridEX)gr).Tables[0].Groups.Add(grp);


                // OwnerDrawnHeaderTextValueCaption is used on the description columns, while the
                // other text columns use OwnerDrawnHeaderText.
                grm = new UltraGridColumn();
                grm.Caption = "شرح سرفصل";
                grm.Width = (gr.Width * 40) / 100;
                grm.DataMember = "FinAccPersianName";
                grm.Key = "FinAccPersianName";
                grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderTextValueCaption;
                gr.Columns.Add(grm);

                grm = new UltraGridColumn();
                grm.Caption = "کد مرکز";
                grm.Width = (gr.Width * 5) / 100;
                grm.DataMember = "FinAccCenterCode";
                grm.Key = "FinAccCenterCode";
                gr.Columns.Add(grm);
                //
                grm = new UltraGridColumn();
                grm.Caption = "شرح مرکز";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "FinAccCenterPersianName";
                grm.Key = "FinAccCenterPersianName";
                grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                grm.LeftReadingOrder = true;
                gr.Columns.Add(grm);

            }
            //************ حسابهاي مستقل
            else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey) && SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey))
            {
                // Separate-per-account together with independent accounts: rows are grouped by the
                // hidden parent code BeforeLevelCode. The parent description and the independent
                // account's own code and name follow.
                grm = new UltraGridColumn();
                grm.Caption = "کد سرفصل پدر";
                grm.Width = 0;
                grm.Visible = false;
                grm.DataMember = "BeforeLevelCode";
                grm.Key = "BeforeLevelCode";
                gr.Columns.Add(grm);

                GridEXGroup grp = new GridEXGroup(grm);
                grp.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                ((GridEX)gr).Tables[0].Groups.Add(grp);


                grm = new UltraGridColumn();
                grm.Caption = "شرح سرفصل";
                grm.Width = (gr.Width * 40) / 100;
                grm.DataMember = "BeforeLevelDesc";
                grm.Key = "BeforeLevelDesc";
                grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderTextValueCaption;
                gr.Columns.Add(grm);

                grm = new UltraGridColumn();
                grm.Caption = "کد سرفصل مستقل";
                grm.Width = (gr.Width * 5) / 100;
                grm.DataMember = "FinAccCode";
                grm.Key = "FinAccCode";
                gr.Columns.Add(grm);
                //
                grm = new UltraGridColumn();
                grm.Caption = "سرفصل مستقل";
                grm.Width = (gr.Width * 10) / 100; ;
                grm.DataMember = "FinAccPersianName";
                grm.Key = "FinAccPersianName";
                grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                grm.LeftReadingOrder = true;
                gr.Columns.Add(grm);


            }
            else
            {
                //***************
                // حسابهاي تفکيکي
                if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
                {
                    // The earlier branches take the separate-account key whenever it is paired
                    // with either other key, so here it is set only on its own. The centers and
                    // independent keys can still both be set. Each key adds its own group, in the
                    // order parent code, center code, FinAccCode.
                    grm = new UltraGridColumn();
                    grm.Caption = "کد سرفصل پدر";
                    grm.Width = 0;
                    grm.Visible = false;
                    grm.DataMember = "BeforeLevelCode";
                    grm.Key = "BeforeLevelCode";
                    gr.Columns.Add(grm);

                    GridEXGroup grp = new GridEXGroup(grm);
                    grp.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                    ((GridEX)gr).Tables[0].Groups.Add(grp);
                }
                //
                //***************
                //مراکز تفکيکي
                if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
                {
                    // Hidden FinAccCenterID under the key ROWKEYCENTER keeps each row's center ID
                    // available beside ROWKEY.
                    grm = new UltraGridColumn();
                    grm.Caption = "ID مرکز";
                    grm.Width = 0;
                    grm.Visible = false;
                    grm.Key = "ROWKEYCENTER";
                    grm.DataMember = "FinAccCenterID";
                    gr.Columns.Add(grm);

                    // The center code is hidden and used only as the grouping field. The center
                    // description stays visible.
                    grm = new UltraGridColumn();
                    grm.Caption = "کد مرکز";
                    grm.Visible = false;
                    grm.Width = 0;
                    grm.DataMember = "FinAccCenterCode";
                    grm.Key = "FinAccCenterCode";
                    gr.Columns.Add(grm);

                    GridEXGroup grp = new GridEXGroup(grm);
                    grp.GroupPrefix = "کد مرکز :";
                    ((GridEX)gr).Tables[0].Groups.Add(grp);
                    //
                    grm = new UltraGridColumn();
                    grm.Caption = "شرح مرکز";
                    grm.Width = (gr.Width * 10) / 100;
                    grm.DataMember = "FinAccCenterPersianName";
                    grm.Key = "FinAccCenterPersianName";
                    grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                    grm.LeftReadingOrder = true;
                    gr.Columns.Add(grm);
                }
                //
                //***************
                //حسابهاي مستقل
                if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey))
                {
                    // Groups by the last-level code FinAccCode. The parent code and description
                    // are then shown as ordinary columns beside the independent account name.
                    grm = new UltraGridColumn();
                    grm.Caption = "کد سرفصل سطح آخر";
                    grm.Visible = false;
                    grm.Width = 0;
                    grm.DataMember = "FinAccCode";
                    grm.Key = "FinAccCode";
                    gr.Columns.Add(grm);

                    GridEXGroup grp = new GridEXGroup(grm);
                    grp.GroupPrefix = "سرفصل هاي مرتبط با سرفصل :";
                    ((GridEX)gr).Tables[0].Groups.Add(grp);
                    //
                    grm = new UltraGridColumn();
                    grm.Caption = "سرفصل مستقل";
                    grm.Width = (gr.Width * 10) / 100;
                    grm.DataMember = "FinAccPersianName";
                    grm.Key = "FinAccPersianName";
                    grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                    grm.LeftReadingOrder = true;
                    gr.Columns.Add(grm);
                    //
                    grm = new UltraGridColumn();
                    grm.Caption = "کد سرفصل";
                    grm.Width = (gr.Width * 10) / 100;
                    grm.DataMember = "BeforeLevelCode";
                    grm.Key = "BeforeLevelCode";
                    grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                    grm.LeftReadingOrder = true;
                    // A Count aggregate, so the group total row shows how many rows the group
                    // holds instead of a sum of codes.
                    grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Count;
                    gr.Columns.Add(grm);
                    //
                    grm = new UltraGridColumn();
                    grm.Caption = "شرح سرفصل";
                    grm.Width = (gr.Width * 40) / 100;
                    grm.DataMember = "BeforeLevelDesc";
                    grm.Key = "BeforeLevelDesc";
                    grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderTextValueCaption;
                    gr.Columns.Add(grm);
                }
                else
                {
                    // Without the independent-account key, the complete code and name are shown as
                    // plain columns, and no account grouping is added here.
                    grm = new UltraGridColumn();
                    grm.Caption = "کد سرفصل";
                    grm.Width = (gr.Width * 15) / 100;
                    grm.DataMember = "FinAccCompleteCode";
                    grm.Key = "FinAccCompleteCode";
                    grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderText;
                    grm.LeftReadingOrder = true;
                    gr.Columns.Add(grm);
                    //
                    grm = new UltraGridColumn();
                    grm.Caption = "شرح سرفصل";
                    grm.Width = (gr.Width * 40) / 100;
                    grm.DataMember = "FinAccPersianName";
                    grm.Key = "FinAccPersianName";
                    grm.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawnHeaderTextValueCaption;
                    gr.Columns.Add(grm);
                }
            }
            //****************************************

            //************ ستون جمع بدهکار مبلغ
            grm = new UltraGridColumn();
            // The four price columns are added for every option combination: sum of debits, sum of
            // credits, debit remainder and credit remainder. Cells and totals share
            // App.finAccSysInfo.PriceValFormat.
            grm.Caption = "بدهکار";
            grm.Width = (gr.Width * 10) / 100;
            grm.DataMember = "SumDebitPrice";
            grm.Key = "SumDebitPrice";
            grm.FormatMode = FormatMode.UseEditMask;
            grm.FormatString = App.finAccSysInfo.PriceValFormat;
            // Sum aggregates give a total per group and for the whole grid, so group subtotals
            // follow whatever groups were added above.
            grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            grm.TotalFormatString = App.finAccSysInfo.PriceValFormat;

            gr.Columns.Add(grm);
            //************ ستون جمع بستانکار مبلغ
            grm = new UltraGridColumn();
            grm.Caption = "بستانکار";
            grm.Width = (gr.Width * 10) / 100;
            grm.DataMember = "SumCreditPrice";
            grm.Key = "SumCreditPrice";
            grm.FormatMode = FormatMode.UseEditMask;
            grm.FormatString = App.finAccSysInfo.PriceValFormat;
            grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            grm.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(grm);

            //************ ستون مانده بدهکار مبلغ
            grm = new UltraGridColumn();
            grm.Caption = "بدهکار";
            grm.Width = (gr.Width * 10) / 100;
            grm.DataMember = "SumDebitRemainder";
            grm.FormatMode = FormatMode.UseEditMask;
            grm.FormatString = App.finAccSysInfo.PriceValFormat;
            grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            grm.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(grm);
            //************ ستون مانده بستانکار مبلغ
            grm = new UltraGridColumn();
            grm.Caption = "بستانکار";
            grm.Width = (gr.Width * 10) / 100;
            grm.DataMember = "SumCreditRemainder";
            grm.FormatMode = FormatMode.UseEditMask;
            grm.FormatString = App.finAccSysInfo.PriceValFormat;
            grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            grm.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(grm);
            //***************
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowCountColumn().strKey))
            {
                //************ ستون جمع بدهکار تعداد
                //
                grm = new UltraGridColumn();
                // The quantity block is shown only with the count-column option. The custom format
                // "#" rounds to whole numbers and prints zero as an empty cell.
                grm.Caption = "تعداد بدهکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumDebitQty";
                grm.Key = "SumDebitQty";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = "#";
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = "#";
                gr.Columns.Add(grm);
                //************ ستون جمع بستانکار تعداد
                //
                grm = new UltraGridColumn();
                grm.Caption = "تعداد بستانکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumCreditQty";
                grm.Key = "SumCreditQty";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = "#";
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = "#";
                gr.Columns.Add(grm);
                //
                //************ ستون مانده بدهکار تعداد
                //
                grm = new UltraGridColumn();
                grm.Caption = "مانده بدهکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumDebitRemainderQty";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = "#";
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = "#";
                gr.Columns.Add(grm);
                //************ ستون مانده بستانکار تعداد
                //
                grm = new UltraGridColumn();
                grm.Caption = "مانده بستانکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumCreditRemainderQty";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = "#";
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = "#";
                gr.Columns.Add(grm);
            }
            //
            //
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowCurrencyColumn().strKey))
            {
                //************ ستون جمع بدهکار ارز
                //
                grm = new UltraGridColumn();
                // The currency block is shown only with the currency-column option and uses
                // App.finAccSysInfo.CurrencyFormat for cells and totals.
                grm.Caption = "ارز بدهکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumDebitCurrency";
                grm.Key = "SumDebitCurrency";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = App.finAccSysInfo.CurrencyFormat;
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
                gr.Columns.Add(grm);
                //************ ستون جمع بستانکار ارز
                //
                grm = new UltraGridColumn();
                grm.Caption = "ارز بستانکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumCreditCurrency";
                grm.Key = "SumCreditCurrency";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = App.finAccSysInfo.CurrencyFormat;
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
                gr.Columns.Add(grm);
                //
                //************ ستون مانده بدهکار ارز
                //
                grm = new UltraGridColumn();
                grm.Caption = "مانده ارز بدهکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumDebitRemainderCurrency";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = App.finAccSysInfo.CurrencyFormat;
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
                gr.Columns.Add(grm);
                //************ ستون مانده بستانکار ارز
                //
                grm = new UltraGridColumn();
                grm.Caption = "مانده ارز بستانکار";
                grm.Width = (gr.Width * 10) / 100;
                grm.DataMember = "SumCreditRemainderCurrency";
                grm.FormatMode = FormatMode.UseEditMask;
                grm.FormatString = App.finAccSysInfo.CurrencyFormat;
                grm.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
                grm.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
                gr.Columns.Add(grm);

            }
        }
        /// <summary>
        /// Returns a filtered view, not a new table: all rows stay in dataTableReport, and
        /// RowFilter hides those that fail the remainder-type and without-transaction conditions.
        /// The caller's lists are turned into code strings here, with GetCodesListForXml for
        /// accounts and GetCodesList for centers and transaction types.
        /// </summary>
        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncudeTransType)
        {

            DataTable dataTableReport = new DataTable();
            // A wait cursor covers the fetch and is reset to Default just before returning.
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // The base implementation runs first, and its return value is discarded.
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncudeTransType);
            FinReportsBFL finReportsBFL = new FinReportsBFL();
            // The two calls differ only in the first boolean after FinAccLevel, which is true when
            // SeprateForEveryCenterAcc is set.
            if (SeprateForEveryCenterAcc)
                dataTableReport = finReportsBFL.GetBalance4Info(GetCodesListForXml(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel, true, false, false, GetCodesList(FinTransTypes), IncudeTransType);
            else
                dataTableReport = finReportsBFL.GetBalance4Info(GetCodesListForXml(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel, false, false, false, GetCodesList(FinTransTypes), IncudeTransType);

            DataView dvReport = dataTableReport.DefaultView;
            // Any filter already on the view is kept, and later conditions are joined to it with
            // AND.
            string strCondition = dvReport.RowFilter.Trim();
            if (strCondition != "")
                strCondition += " AND ";
            // RemainderTypeFilter picks a condition: 1 keeps rows with either remainder above
            // zero, 2 only debit remainders, 3 only credit remainders. Any other value adds
            // nothing. For example, 2 with the without-transaction option absent gives
            // "SumDebitRemainder > 0 AND (SumDebitPrice <> 0 OR SumCreditPrice <> 0)".
            switch (Convert.ToInt16(RemainderTypeFilter))
            {
                case 1: strCondition += "(SumCreditRemainder > 0 OR SumDebitRemainder > 0)"; break;
                case 2: strCondition += "SumDebitRemainder > 0"; break;
                case 3: strCondition += "SumCreditRemainder > 0"; break;

            }
            // Without the accounts-without-transaction option, rows whose debit and credit sums
            // are both zero are hidden. With the option selected they stay.
            if (!SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
            {
                if (strCondition.Trim() != "")
                    strCondition += " AND ";
                strCondition += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
            }

            // Assigning RowFilter makes the view apply the combined condition to the rows it
            // exposes.
            dvReport.RowFilter = strCondition;

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return dvReport;
        }
        /// <summary>
        /// FinAccLevel is 1-based and indexes App.finAccSysInfo.Levels at FinAccLevel - 1: level 2
        /// uses Levels[1]. A level of zero or less leaves ReportTitle as it was.
        /// </summary>
        public override void SetReportTitle()
        {
            if (FinAccLevel > 0)
                ReportTitle = " نمايش گزارش تراز" + App.finAccSysInfo.Levels[FinAccLevel - 1].LevelName + " چهار ستوني ";
        }

        /// <summary>
        /// Drill-down for the selected rows. It returns false after opening the general ledger for
        /// a last-level selection, and true after opening a deeper balance viewer. The same
        /// periods, transaction range, centers and type filter are passed along unchanged.
        /// </summary>
        public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent, ArrayList SelectedFinTypes, bool IncludeFinTypes)
        {
            // This must run first, because the branch below reads FinAccLastLevel.
            AppointmentFinAccLastLevel(SelectedFinCodes);
            if (FinAccLastLevel)
            {
                GoGeneralLedger(SelectedFinCodes, SelectedFinCenters, FinPeriod, StartTransNo, EndTransNo, frmParent, SelectedFinTypes, IncludeFinTypes);
                return false;
            }
            else
            {
                // A new report object and viewer window are built for the next level. The window
                // is an MDI child of frmParent and is shown without blocking.
                FinRptBalance4 frmBalance4 = new FinRptBalance4();
                FinReportViewerWin wReport = new FinReportViewerWin();

                // The deeper viewer receives this viewer's SelectedOptionsKey, so the grouping and
                // columns chosen here carry into the next level's InitGrid.
                frmBalance4.winViewer.SelectedOptionsKey = SelectedOptionsKey;
                wReport.MdiParent = frmParent;
                // One level deeper than this report: from level 2 the new report runs at level 3,
                // and its title and data follow that level.
                frmBalance4.FinAccLevel = FinAccLevel + 1;
                wReport.rptTrans = frmBalance4;

                wReport.SelectedFinCenters = SelectedFinCenters;
                ArrayList SubFinCodes = new ArrayList();
                // The selected codes are passed unchanged. The deeper report's own FinAccLevel
                // decides which child accounts GetData returns for them.
                wReport.SelectedFinCodes = SelectedFinCodes;
                wReport.SelectedFinTransType = SelectedFinTypes;
                wReport.IncludeTransType = IncludeFinTypes;

                wReport.StartTransNo = StartTransNo;
                wReport.EndTransNo = EndTransNo;
                wReport.FinPeriod = FinPeriod;

                wReport.Show();
                return true;
            }
        }

        /// <summary>
        /// Adds option keys from the inherited flags. ArrayList.Add does not skip duplicates, so
        /// calling this twice adds a key twice, which the Contains checks elsewhere ignore.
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
        /// The separate-per-account key takes precedence: with both it and the centers key
        /// selected, the separate-account layout is returned. With neither key, an empty name is
        /// returned.
        /// </summary>
        public override string GetReportFileName()
        {
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
            {
                return "Balance4SeprateAcc.rdlc";
            }
            else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
            {
                return "Balance4ByCenter.rdlc";
            }

            return "";
        }
    }
}
