/*
 * Builds the grid layout and filtered data view for a four-column balance report based on
 * quantities, and supports drilling down one account level at a time. InitGrid reads the option
 * keys in SelectedOptionsKey to choose which account, parent and center columns appear and how
 * rows are grouped. Every layout starts with a row column and a hidden account ID column and ends
 * with summed debit and credit remainder quantities. GetData fetches the balance table, with the
 * per-center flag taken from SeprateForEveryCenterAcc, and then narrows the view with a row filter
 * built from RemainderTypeFilter and the option for accounts without transactions. GoInnerLevel
 * either hands last-level accounts to the general ledger or opens a new viewer one level deeper
 * that shares these options.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using MGS.Infra.UI.Controls.Ultra.Grid ;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.BizFacadeLayer;
using System.Data ;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerBalance4Qty : RptBalanceWinViewer 
    {
        public RptWinViewerBalance4Qty()
        {
        }

        /// <summary>
        /// The branches are tested in order, so when "separate per account", "by centers" and
        /// "separate per independent account" are all selected, the first branch (per account plus
        /// by centers) decides the layout and the independent-account option has no effect here.
        /// </summary>
        public override void InitGrid(UltraGrid gr)
        {
            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف" ; col.EditType = EditType.NoEdit;
            col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
            col.Width = gr.Width * 5 / 100;
            col.HeaderAlignment = TextAlignment.Center ;
            col.DataMember = "";col.Key = "GRIDROW";
            gr.Columns.Add(col);
            
            col = new UltraGridColumn();
            // This hidden, zero-width column keyed ROWKEY carries each row's account ID, so the
            // row can still be identified by key even though the user never sees it.
            col.Caption = "ID سرفصل"; col.Width = 0; col.Visible = false; col.Key = "ROWKEY";
            col.DataMember = "FinAccID";
            gr.Columns.Add(col);

            // First layout: rows are grouped under each complete account code, with that account's
            // centers listed beneath it.
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey) &&
                SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
            {
                col = new UltraGridColumn();                
                col.Caption = "کد سرفصل"; col.Visible = false; col.Width = 0;
                col.DataMember = "FinAccCompleteCode";
                col.Key = "FinAccCompleteCode";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                col.LeftReadingOrder = true;
                gr.Columns.Add(col);


                // The group is built on the hidden complete-code column and added to the grid's
                // first table, so the code appears only in the group header after the prefix text.
                GridEXGroup grGroup = new GridEXGroup(col);
                grGroup.GroupPrefix = "مراکز مرتبط با سرفصل : ";
                gr.Tables[0].Groups.Add(grGroup);

                col = new UltraGridColumn();                
                col.Caption = "شرح سرفصل" ; col.Width = gr.Width * 40 / 100;
                col.DataMember = "FinAccPersianName";col.Key = "FinAccPersianName";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.All ;
                gr.Columns.Add(col);
                
                col = new UltraGridColumn();
                col.Caption = "کد مرکز"; col.Width = gr.Width * 5 / 100;
                col.DataMember = "FinAccCenterCode"; col.Key = "FinAccCenterCode" ;
                gr.Columns.Add(col);

                col = new UltraGridColumn();
                col.Caption = "شرح مرکز"; col.Width = gr.Width * 10 / 100;
                col.DataMember = "FinAccCenterPersianName";
                col.Key = "FinAccCenterPersianName";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                col.LeftReadingOrder = true;
                gr.Columns.Add(col);


                col = new UltraGridColumn();
                col.Caption = "شرح لاتین"; col.Width = gr.Width * 40 / 100;
                col.DataMember = "FinAccEnglishName";
                col.Key = "FinAccEnglishName";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                gr.Columns.Add(col);
            }
            else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey) &&
                SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey))
            {
                col = new UltraGridColumn();
                col.Caption = "کد سرفصل پدر"; col.Width = 0; col.Visible = false;
                col.DataMember = "BeforeLevelCode";
                col.Key = "BeforeLevelCode";
                gr.Columns.Add(col);

                GridEXGroup grGroup = new GridEXGroup(col);
                grGroup.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                gr.Tables[0].Groups.Add(grGroup);

                col = new UltraGridColumn();
                col.Caption = "شرح سرفصل"; col.Width = gr.Width * 40 / 100;
                col.DataMember = "BeforeLevelDesc";
                col.Key = "BeforeLevelDesc";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                gr.Columns.Add(col);


                col = new UltraGridColumn();
                col.Caption = "کد سرفصل مستقل"; col.Width = gr.Width * 5 / 100;
                col.DataMember = "FinAccCode";
                col.Key = "FinAccCode";
                gr.Columns.Add(col);

                col = new UltraGridColumn();
                col.Caption = "سرفصل مستقل"; col.Width = gr.Width * 10 / 100;
                col.DataMember = "FinAccPersianName";
                col.Key = "FinAccPersianName";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                col.LeftReadingOrder = true;
                gr.Columns.Add(col);


                col = new UltraGridColumn();
                col.Caption = "شرح لاتین"; col.Width = gr.Width * 40 / 100;
                col.DataMember = "FinAccEnglishName";
                col.Key = "FinAccEnglishName";
                col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                gr.Columns.Add(col);

            }
            else
            {
                // Inside this branch the three checks are separate ifs, so their groups add up in
                // the order they appear. For example, "by centers" together with "separate per
                // independent account" groups first by center code and then by last-level account
                // code; "per account" cannot combine with either here, because those pairs were
                // handled above.
                if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
                {
                    col = new UltraGridColumn();
                    col.Caption = "کد سرفصل پدر"; col.Width = 0; col.Visible = false;
                    col.DataMember = "BeforeLevelCode";
                    col.Key = "BeforeLevelCode";
                    gr.Columns.Add(col);

                    GridEXGroup grGroup = new GridEXGroup(col);
                    grGroup.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
                    gr.Tables[0].Groups.Add(grGroup);
                }
                if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
                {
                    // The center ID is kept in a hidden column keyed ROWKEYCENTER, alongside
                    // ROWKEY for the account.
                    col = new UltraGridColumn();
                    col.Caption = "ID مرکز"; col.Width = 0; col.Visible = false;
                    col.DataMember = "FinAccCenterID"; col.Key = "ROWKEYCENTER";
                    gr.Columns.Add(col);

                    col = new UltraGridColumn();
                    col.Caption = "کد مرکز"; col.Visible = false; col.Width = 0;
                    col.DataMember = "FinAccCenterCode"; col.Key = "FinAccCenterCode";
                    gr.Columns.Add(col);

                    GridEXGroup grGroup = new GridEXGroup(col);
                    grGroup.GroupPrefix = "کد مرکز :";
                    gr.Tables[0].Groups.Add(grGroup);

                    col = new UltraGridColumn();
                    col.Caption = "شرح مرکز"; col.Width = gr.Width * 10 / 100;
                    col.DataMember = "FinAccCenterPersianName";
                    col.Key = "FinAccCenterPersianName";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                    col.LeftReadingOrder = true;
                    gr.Columns.Add(col);
                }
                // With the independent-account option, BeforeLevelCode is shown as a visible
                // column, and its Count aggregate puts the number of rows in the footer.
                if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey))
                {
                    col = new UltraGridColumn();
                    col.Caption = "کد سرفصل سطح آخر"; col.Visible = false; col.Width = 0;
                    col.DataMember = "FinAccCode";
                    col.Key = "FinAccCode";
                    gr.Columns.Add(col);

                    GridEXGroup grGroup = new GridEXGroup(col);
                    grGroup.GroupPrefix = "سرفصل هاي مرتبط با سرفصل :";
                    gr.Tables[0].Groups.Add(grGroup);

                    col = new UltraGridColumn();
                    col.Caption = "سرفصل مستقل"; col.Width = gr.Width * 10 / 100;
                    col.DataMember = "FinAccPersianName";
                    col.Key = "FinAccPersianName";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                    col.LeftReadingOrder = true;
                    gr.Columns.Add(col);


                    col = new UltraGridColumn();
                    col.Caption = "شرح لاتین"; col.Width = gr.Width * 40 / 100;
                    col.DataMember = "FinAccEnglishName";
                    col.Key = "FinAccEnglishName";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                    gr.Columns.Add(col);


                    col = new UltraGridColumn();
                    col.Caption = "کد سرفصل"; col.Width = gr.Width * 10 / 100;
                    col.DataMember = "BeforeLevelCode";
                    col.Key = "BeforeLevelCode";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                    col.LeftReadingOrder = true;
                    col.AggregateFunction = AggregateFunction.Count;
                    gr.Columns.Add(col);

                    col = new UltraGridColumn();
                    col.Caption = "شرح سرفصل"; col.Width = gr.Width * 40 / 100;
                    col.DataMember = "BeforeLevelDesc";
                    col.Key = "BeforeLevelDesc";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                    gr.Columns.Add(col);
                }
                else
                {
                    col = new UltraGridColumn();
                    col.Caption = "کد سرفصل"; col.Width = gr.Width * 15 / 100;
                    col.DataMember = "FinAccCompleteCode";
                    col.Key = "FinAccCompleteCode";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.Bottom;
                    col.LeftReadingOrder = true;
                    gr.Columns.Add(col);

                    col = new UltraGridColumn();
                    col.Caption = "شرح سرفصل"; col.Width = gr.Width * 40 / 100;
                    col.DataMember = "FinAccPersianName";
                    col.Key = "FinAccPersianName";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                    gr.Columns.Add(col);


                    col = new UltraGridColumn();
                    col.Caption = "شرح لاتین"; col.Width = gr.Width * 40 / 100;
                    col.DataMember = "FinAccEnglishName";
                    col.Key = "FinAccEnglishName";
                    col.OwnerDrawnMode = ColumnOwnerDrawnMode.All;
                    gr.Columns.Add(col);
                }
            }

            // The two quantity columns are added in every layout; with the "#" format for cells
            // and totals, quantities are shown without decimal places or digit grouping.
            col = new UltraGridColumn();
            col.Caption = "مانده بدهکار"; col.Width = gr.Width * 10 / 100;
            col.DataMember = "SumDebitRemainderQty";
            col.FormatMode = FormatMode.UseIndicatorFormatString;
            col.FormatString = "#";
            col.AggregateFunction = AggregateFunction.Sum;
            col.TotalFormatString = "#";            
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "مانده بستانکار"; col.Width = gr.Width * 10 / 100;
            col.DataMember = "SumCreditRemainderQty";
            col.FormatMode = FormatMode.UseIndicatorFormatString;
            col.FormatString = "#";
            col.AggregateFunction = AggregateFunction.Sum;
            col.TotalFormatString = "#";
            gr.Columns.Add(col);

        }

        /// <summary>
        /// Follows the base class's GetData and then builds its own table; the view returned by the
        /// base call is discarded.
        /// </summary>
        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncudeTransType)
        {
            DataTable dt = new DataTable();
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncudeTransType);
            FinReportsBFL obj = new FinReportsBFL();
            // The two calls differ only in the seventh argument, which is true when
            // SeprateForEveryCenterAcc is set; the account codes go through the XML list builder,
            // and centers and transaction types through the plain one.
            if (SeprateForEveryCenterAcc )
                dt = obj.GetBalance4Info(GetCodesListForXml(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel,
                                            true, false, false, GetCodesList(FinTransTypes), IncudeTransType);
            else
                dt = obj.GetBalance4Info(GetCodesListForXml(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel,
                                            false, false, false, GetCodesList(FinTransTypes), IncudeTransType);

            DataView viwer = dt.DefaultView;

            // Any filter already on the default view is kept, and each new condition is joined to
            // it with AND.
            string strRowFilter = viwer.RowFilter.Trim();
            if (strRowFilter != "")
                strRowFilter += " AND ";
            // RemainderTypeFilter is compared as an Int16 against the ERemFilter values. HaveRem
            // keeps rows with any positive remainder quantity, HaveDebit and HaveCredit test one
            // side only, and any other value adds no condition.
            switch (Convert.ToInt16(this.RemainderTypeFilter))
            {
                case ((Int16)ERemFilter.HaveRem):
                    strRowFilter += "(SumCreditRemainderQty > 0 OR SumDebitRemainderQty > 0)";
                    break;
                case ((Int16)ERemFilter.HaveDebit):
                    strRowFilter += "SumDebitRemainderQty > 0";
                    break;
                case ((Int16)ERemFilter.HaveCredit):
                    strRowFilter += "SumCreditRemainderQty > 0";
                    break;
            }
            // Unless the option to include accounts without transactions is selected, rows whose
            // debit and credit price sums are both zero are hidden. For example, HaveDebit with
            // this option off gives "SumDebitRemainderQty > 0 AND (SumDebitPrice <> 0 OR
            // SumCreditPrice <> 0)".
            if (!SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
            {
                if (strRowFilter.Trim() != "")
                    strRowFilter += " AND ";
                strRowFilter += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
            }
            // The filter is set on the DataView, so rows are hidden from the grid but stay in the
            // underlying table.
            viwer.RowFilter = strRowFilter;

            System.Windows.Forms.Cursor.Current = Cursors.Default;
            return viwer;
        }

        public override void SetReportTitle()
        {
            // Level names are indexed from zero, so FinAccLevel 1 reads Levels[0]; the guard keeps
            // the index from going negative.
            if (FinAccLevel > 0)
                this.ReportTitle = " نمايش گزارش تراز" + App.finAccSysInfo.Levels[FinAccLevel-1].LevelName  + " چهار ستوني ";
        }

        /// <summary>
        /// Returns false when the selection was handed to the general ledger and true when a deeper
        /// balance viewer was opened.
        /// </summary>
        public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent, ArrayList SelectedFinTypes, bool IncludeFinTypes)
        {
            // Must run before FinAccLastLevel is read below, since the branch depends on the value
            // it leaves.
            AppointmentFinAccLastLevel(SelectedFinCodes);
            if (FinAccLastLevel)
            {
                GoGeneralLedger(SelectedFinCodes, SelectedFinCenters, FinPeriod, StartTransNo, EndTransNo, frmParent, SelectedFinTypes, IncludeFinTypes);
                return false ;
            }

            FinRptBalance4 objBalance4 = new FinRptBalance4();
            FinReportViewerWin frmViewer = new FinReportViewerWin();
            // The child viewer gets this viewer's option keys, so its grid is laid out with the
            // same separation options.
            objBalance4.winViewer.SelectedOptionsKey = this.SelectedOptionsKey;
            frmViewer.MdiParent = frmParent;
            // The new report runs one level below the current one, so drilling from level 2 opens
            // level 3 with the same codes, centers, transaction range, period and transaction-type
            // settings.
            objBalance4.FinAccLevel = this.FinAccLevel + 1 ;
            frmViewer.rptTrans = objBalance4;
            frmViewer.SelectedFinCenters = SelectedFinCenters;
            ArrayList alAccList = new ArrayList();
            
            frmViewer.SelectedFinCodes = SelectedFinCodes;
            frmViewer.SelectedFinTransType = SelectedFinTypes;
            frmViewer.IncludeTransType = IncludeFinTypes;
            frmViewer.StartTransNo = StartTransNo  ;
            frmViewer.EndTransNo = EndTransNo ;
            frmViewer.FinPeriod = FinPeriod;
            // The viewer is shown as a non-modal MDI child of frmParent, so the method returns
            // right away.
            frmViewer.Show();

            return true ;
        }

        /// <summary>
        /// Turns the two separation flags into option keys; ArrayList.Add does not check for
        /// duplicates, so calling this twice adds the same key again, which Contains checks
        /// elsewhere ignore.
        /// </summary>
        public override void  SetDefaultOptions()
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

        public override string GetReportFileName()
        {
            // The "separate per account" option takes precedence over "by centers" when both are
            // set, and an empty name is returned when neither is selected.
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
            {
                return "Balance4SeprateAcc.rdlc";
            }
            else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey) )
            {
                return "Balance4ByCenter.rdlc" ;
            }
            return "";
        }
    }
}
