/*
 * Defines a document-analysis report viewer that lists transaction rows for chosen account codes
 * and centers at one account level, with user sorting and filtering on. GetData fetches rows from
 * GetTransDocAnalyze for the current FinAccLevel and narrows them with a RowFilter chosen by the
 * open and closed item options. FillNavigationTree lists accounts as nodes whose Tag is the
 * FinAccID string, and GetCodeDesc reads that Tag back to describe the account. GoInnerLevel opens
 * a new viewer one level deeper with the same selections.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Data;
using MGS.Infra.Common.Utils;
using Janus.Windows.GridEX;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerFinTrasDocAnalyze : RptTransBaseWinViewer
    {
        public RptWinViewerFinTrasDocAnalyze()
        {
            this.ReportTitle = "نمايش آناليز حسابها";
            this.AllowUserSorting = true;
            this.AllowUserFiltering = true;
        }
        /// <summary>
        /// Widths are integer percentages of the grid width, so an 800-pixel grid gives 800*35/100
        /// = 280 for the description column. Three hidden zero-width columns hold the account ID,
        /// header ID and row ID under keys ROWKEY, TRANSID and TRANSROWID. The visible widths total
        /// 128 percent of the grid.
        /// </summary>
        public override void InitGrid(UltraGrid gr)
        {
            //------------------------------
            UltraGridColumn ugcol = new UltraGridColumn();
            ugcol.Caption = "رديف";
            ugcol.EditType = EditType.Numeric;
            ugcol.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
            ugcol.Width = gr.Width * 5 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;
            // An empty DataMember leaves the GRIDROW column unbound to any field.
            ugcol.DataMember = "";
            ugcol.Key = "GRIDROW";

            gr.Columns.Add(ugcol);

            //-------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "ID سرفصل";
            ugcol.Width = 0;
            ugcol.Visible = false;
            ugcol.Key = "ROWKEY";
            ugcol.DataMember = FinTransactionRowTableBase.FinAccID.ColumnName;

            gr.Columns.Add(ugcol);

            //------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "مشخصه سند";
            ugcol.Width = 0;
            ugcol.DataMember = FinTransactionsHTableBase.FinTransactionsHID.ColumnName;
            ugcol.Visible = false;
            ugcol.Key = "TRANSID";
            gr.Columns.Add(ugcol);

            //-------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "مشخصه رديف سند";
            ugcol.Width = 0;
            ugcol.DataMember = FinTransactionRowTableBase.FinTransactionsDID.ColumnName;
            ugcol.Visible = false;
            ugcol.Key = "TRANSROWID";
            gr.Columns.Add(ugcol);

            //------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "شماره سند";
            ugcol.Width = gr.Width * 8 / 100;
            ugcol.DataMember = FinTransactionsHTableBase.FinTransactionsNo.ColumnName;

            gr.Columns.Add(ugcol);

            
            //-------------------------------
            ugcol = new UltraGridColumn();
            ugcol.EditType = EditType.Date;
            ugcol.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
            ugcol.Caption = "تاريخ سند";
            ugcol.Width = gr.Width * 10 / 100;
            ugcol.DataMember = FinTransactionsHTableBase.FinTransactionsDate.ColumnName;
            gr.Columns.Add(ugcol);
            //------------------------------
            ugcol = new UltraGridColumn();
            ugcol.DataMember = FinTransactionRowTableBase.FinTransactionsDDesc.ColumnName;
            ugcol.Caption = "شرح سند";
            ugcol.Width = gr.Width * 35 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;

            gr.Columns.Add(ugcol);
            //------------------------------
            ugcol = new UltraGridColumn();
            ugcol.DataMember = FinTransactionRowTableBase.FinTransactionsDDebitPrice.ColumnName;
            ugcol.Caption = "بدهکار";
            ugcol.Width = gr.Width * 15 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;
            ugcol.FormatMode = FormatMode.UseSpecifiedFormatString;
            ugcol.FormatString = App.finAccSysInfo.PriceValFormat;
            ugcol.AggregateFunction = AggregateFunction.Sum;
            ugcol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            // The debit and credit columns carry the keys DebitPrice and CreditPrice, and their
            // Sum totals use the same PriceValFormat as their cells.
            ugcol.Key = "DebitPrice";
            gr.Columns.Add(ugcol);
            //----------------------
            ugcol = new UltraGridColumn();
            ugcol.DataMember = FinTransactionRowTableBase.FinTransactionsDCreditPrice.ColumnName;
            ugcol.Caption = "بستانکار";
            ugcol.Width = gr.Width * 15 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;
            ugcol.Key = "CreditPrice";
            ugcol.FormatMode = FormatMode.UseSpecifiedFormatString;
            ugcol.FormatString = App.finAccSysInfo.PriceValFormat;
            ugcol.AggregateFunction = AggregateFunction.Sum;
            ugcol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(ugcol);
            //-----------------------
            ugcol = new UltraGridColumn();
            // Unlike the transaction view, this viewer always adds the document number and date
            // columns, with no option check.
            ugcol.DataMember = FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName;
            ugcol.Caption = "شماره مدرک";
            ugcol.Key = "DocNo";
            ugcol.Width = gr.Width * 15 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;
            
            gr.Columns.Add(ugcol);

            ugcol = new UltraGridColumn();
            ugcol.DataMember = FinTransactionRowTableBase.FinTransactionsDDate.ColumnName;
            ugcol.EditType = EditType.Date;
            ugcol.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
            
            ugcol.Caption = "تاريخ مدرک";
            ugcol.Key = "DocDate";
            ugcol.Width = gr.Width * 15 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;

            gr.Columns.Add(ugcol);

            ugcol = new UltraGridColumn();
            // DocTypeDesc is bound by a literal name, so it relies on the returned table having a
            // column of exactly that name.
            ugcol.DataMember = "DocTypeDesc";
            ugcol.Caption = "وضعيت";
            ugcol.Width = gr.Width * 10 / 100;
            ugcol.HeaderAlignment = TextAlignment.Center;

            gr.Columns.Add(ugcol);
        }
        /// <summary>
        /// Every argument goes to base.GetData first. The report call then uses the code and center
        /// lists, the period, the number range and FinAccLevel with a trailing 0. FinTransTypes and
        /// IncludeTransType reach only the base call.
        /// </summary>
        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo,
                                        long EndTransNo, ArrayList FinTransTypes, bool IncludeTransType)
        {
            Cursor.Current = Cursors.WaitCursor;
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncludeTransType);
            //--------------------------
            DataTable vTbl = new DataTable();
            FinReportsBFL report = new FinReportsBFL();
            vTbl = report.GetTransDocAnalyze(this.GetCodesList(FinCodes), this.GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo,
                                          FinAccLevel,0);
            // The filter is set on the table's DefaultView, so the returned view shows only the
            // matching rows while the table keeps them all.
            DataView dv = vTbl.DefaultView;
            // If only the open option is selected, rows with a null FinTransactionsDDocAnalyze are
            // kept; if only the closed option is selected, rows with a non-null value are kept.
            // Selecting both options or neither leaves the view unfiltered.
            if ((!this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetDocItemsCloseInfo().strKey))
                && this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetDocItemsOpenInfo().strKey))

                dv.RowFilter = "FinTransactionsDDocAnalyze IS NULL";
            else if ((this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetDocItemsCloseInfo().strKey)
                     && (!this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetDocItemsOpenInfo().strKey))))

                dv.RowFilter = "FinTransactionsDDocAnalyze IS NOT NULL";

        
                // This line is not part of the else-if branch, so the cursor is reset on every
                // path.
                Cursor.Current = Cursors.Default;
            return dv;
        }
        public override void SetReportTitle()
        {
            // Levels is indexed from zero, so level 2 reads Levels[1]. At level 0 or below, the
            // constructor's title stays.
            if (this.FinAccLevel > 0)
                ReportTitle = "نمايش آناليز حسابهاي " + App.finAccSysInfo.Levels[FinAccLevel - 1].LevelName;
        }

        public override string GetCodeDesc(TreeNode trNode)
        {
            string strDesc = "";
            FinAccCodesBFL codeBfl = new FinAccCodesBFL();
            // Looks up the account whose FinAccID is the node's Tag and returns its complete code,
            // two spaces and its complete description, or an empty string if no row is found.
            Identity id = new Identity(FinAccCodesTableBase.FinAccID);
            id.Columns[0].Value = trNode.Tag;
            DataRowBase row = codeBfl.GetByID(id);
            if (row != null)
                strDesc = row[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString() + "  " + row[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName].ToString();

            return strDesc;
        }
        
        public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo,
                                       long EndTransNo, Form frmParent, ArrayList SelectedFinTypes, bool IncludeTransTypes)
        {
            // FinAccLastLevel is tested right after AppointmentFinAccLastLevel runs on the
            // selected codes. When that flag is set, or the level has reached LevelCount, no
            // window opens and the method returns false. With LevelCount 4, level 3 opens a level
            // 4 viewer and level 4 returns false.
            this.AppointmentFinAccLastLevel(SelectedFinCodes);
            if (FinAccLastLevel) return false;
            else if (FinAccLevel >= App.finAccSysInfo.LevelCount)
                return false;
            else
            {
                // The new viewer gets a fresh FinRptTransDocAnalyze one level deeper plus the same
                // centers, codes, period, range and include flag; SelectedFinTypes is not passed
                // on.
                FinRptTransDocAnalyze rpt = new FinRptTransDocAnalyze();
                FinReportViewerWin vWin = new FinReportViewerWin();
                vWin.MdiParent = frmParent;
                rpt.FinAccLevel = FinAccLevel + 1;
                vWin.rptTrans = rpt;
                vWin.SelectedFinCenters = SelectedFinCenters;
                vWin.SelectedFinCodes = SelectedFinCodes;
                vWin.IncludeTransType = IncludeTransTypes;
                vWin.FinPeriod = FinPeriod;
                vWin.StartTransNo = StartTransNo;
                vWin.EndTransNo = EndTransNo;
                // rptTrans must be assigned before this line, because the options key is copied
                // through vWin.rptTrans.winViewer. Every setting is in place before Show.
                vWin.rptTrans.winViewer.SelectedOptionsKey = this.SelectedOptionsKey;
                vWin.Show();
                return true;
            }
        }
        public override void GoToTransaction(long transID,long transRowID, Form frmParent)
        {

            // transID is not checked here; the form is shown, loaded with the header and then
            // moved to row transRowID.
            FinTransaction fTrans = new FinTransaction();
            fTrans.MdiParent = frmParent;
            fTrans.Show();
            fTrans.LoadTransaction(transID);
            fTrans.SelectThisTransRow(transRowID);
        }
        public override bool FillNavigationTree(TreeView tvwNavigation, ArrayList Codes)
        {
            TreeNode node = new TreeNode();
            tvwNavigation.Nodes.Clear();
            DataTable dtData = new DataTable();

            FinReportsBFL frRptBfl = new FinReportsBFL();
            dtData = frRptBfl.GetFinCodesList(this.GetCodesList(Codes), App.finAccSysInfo.GetCompleteLevelLen(FinAccLevel,3));
            foreach (DataRow row in dtData.Rows)
            {
                node = new TreeNode();
                node.Tag = Convert.ToString(row[FinAccCodesTableBase.FinAccID.ColumnName]);
                // The node text is the account name followed directly by its complete code, with
                // no separator.
                node.Text = row[FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString() + row[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                tvwNavigation.Nodes.Add(node);
            }
            tvwNavigation.ExpandAll();
            // The first node is selected only if accounts came back, and the print menu is enabled
            // and true returned either way.
            if (tvwNavigation.Nodes.Count > 0) tvwNavigation.SelectedNode = tvwNavigation.Nodes[0];
            this.HavePrintMenu = true;
            
            return true;
        }

    }
}
