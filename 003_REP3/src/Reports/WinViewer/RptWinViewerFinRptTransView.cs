/*
 * Defines a transaction-view report viewer that lays out a grid of transaction rows and fills it
 * from FinReportsBFL.GetTransView for a period and a transaction-number range. It also lists the
 * matching transaction headers in a navigation tree. Each tree node keeps the header ID as a
 * string in its Tag and the transaction number as its Text, and GetCodeDesc reads that Tag back to
 * describe the header. GoToTransaction opens the chosen transaction in a form under the given MDI
 * parent, and two report options decide whether document and center columns are added.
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
    public class RptWinViewerFinRptTransView : RptTransBaseWinViewer
    {
        public RptWinViewerFinRptTransView()
        {
            this.ReportTitle = " چاپ سند";
        }
        /// <summary>
        /// Builds the columns in display order, with every width a percentage of the grid's current
        /// width in integer math. The multiplication comes before the division, so a 250-pixel grid
        /// gives 250*5/100 = 12 for the first column. The fixed columns request 95 percent, and
        /// each option block below adds 30 more, so with both options on the widths total 155
        /// percent of the grid.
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
            // An empty DataMember leaves the GRIDROW column unbound to any field of the data
            // source.
            ugcol.DataMember = "";
            ugcol.Key = "GRIDROW";

            gr.Columns.Add(ugcol);

            //--------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "مشخصه سند";
            // Width 0 and Visible false keep the header ID in every row under key TRANSID without
            // showing it.
            ugcol.Width = 0;
            ugcol.Visible = false;
            ugcol.DataMember = "FinTransactionsHID";
            ugcol.Key = "TRANSID";

            gr.Columns.Add(ugcol);

            //---------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "کد سرفصل";
            ugcol.Width = gr.Width * 10 / 100;
            ugcol.DataMember = "FinAccCompleteCode";
            ugcol.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
            ugcol.LeftReadingOrder = true;
            gr.Columns.Add(ugcol);

            //--------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "شرح سرفصل";
            ugcol.Width = gr.Width * 20 / 100;
            ugcol.DataMember = "FinAccPersianName";
            gr.Columns.Add(ugcol);

            //-----------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "شرح سند";
            ugcol.Width = gr.Width * 30/ 100;
            ugcol.DataMember = "FinTransactionsDDesc";

            gr.Columns.Add(ugcol);

            //-----------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "بدهکار";
            ugcol.Width = gr.Width * 15 / 100;
            ugcol.DataMember = "FinTransactionsDDebitPrice";
            // Debit and credit format both their cells and their Sum totals with the same
            // PriceValFormat from App.finAccSysInfo, so the two totals display alike.
            ugcol.FormatMode = FormatMode.UseSpecifiedFormatString;
            ugcol.FormatString = App.finAccSysInfo.PriceValFormat;
            ugcol.AggregateFunction = AggregateFunction.Sum;
            ugcol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(ugcol);

            //------------------------------------
            ugcol = new UltraGridColumn();
            ugcol.Caption = "بستانکار";
            ugcol.Width = gr.Width * 15 / 100;
            ugcol.DataMember = "FinTransactionsDCreditPrice";
            ugcol.FormatMode = FormatMode.UseSpecifiedFormatString;
            ugcol.FormatString = App.finAccSysInfo.PriceValFormat;
            ugcol.AggregateFunction = AggregateFunction.Sum;
            ugcol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(ugcol);

            //---------------------------------------
            if (this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey))
            {
                ugcol = new UltraGridColumn();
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
            }
            //----------------------------------------------
            if (this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetHaveCenterColInfo().strKey))
            {
                ugcol = new UltraGridColumn();
                ugcol.DataMember = FinAccCentersTableBase.FinAccCenterCode.ColumnName;
                ugcol.Caption = "کد مرکز";
                ugcol.Width = gr.Width * 10 / 100;
                ugcol.HeaderAlignment = TextAlignment.Center;

                gr.Columns.Add(ugcol);

                ugcol = new UltraGridColumn();
                ugcol.DataMember = FinAccCentersTableBase.FinAccCenterPersianName.ColumnName;
                ugcol.Caption = "نام مرکز";
                ugcol.Width = gr.Width * 20 / 100;
                
                gr.Columns.Add(ugcol);
            }

        }
        /// <summary>
        /// Calls base.GetData with every argument first, then fetches the rows from GetTransView.
        /// FinCodes and FinCenters reach only the base call, while the period, number range, type
        /// codes and include flag filter the returned table. The wait cursor shows during the fetch
        /// and is reset before the DefaultView is returned.
        /// </summary>
        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo,
                                       long EndTransNo ,ArrayList FinTransTypes, bool IncludeTransType)
        {
            DataTable dt = new DataTable();
            Cursor.Current = Cursors.WaitCursor;
            base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo,FinTransTypes, IncludeTransType);
            FinReportsBFL frBfl = new FinReportsBFL();
            dt = frBfl.GetTransView(PeriodID, StartTransNo, EndTransNo, this.GetCodesList(FinTransTypes), IncludeTransType);
            Cursor.Current = Cursors.Default;
            return dt.DefaultView;
        }
        public override void GoToTransaction(long transID, long transRowID,Form frmParent)
        {
            // A negative ID returns before any form is created; transRowID is not used by this
            // viewer.
            if (transID<0) return;
            FinTransaction fTrans = new FinTransaction();
            fTrans.MdiParent = frmParent;
            fTrans.Show();
            fTrans.LoadTransaction(transID);
        }
        /// <summary>
        /// Builds one criteria tree: number &gt;= m_startTransNo AND number &lt;= m_endTransNo AND
        /// period = m_PeriodID, plus a type condition when FinTransTypes is non-empty. For example,
        /// start 10, end 12 and types {1, 2} with IncludeTransType false select the headers
        /// numbered 10 to 12 in that period whose type is neither 1 nor 2.
        /// </summary>
        public override bool FillNavigationTreeByTransList(TreeView tvwNavigation, long m_startTransNo, long m_endTransNo, long m_PeriodID, ArrayList FinTransTypes, bool IncludeTransType)
        {
            Criteria critCrtierFrom = Criteria.GreaterThanOrEqualCriteria(FinTransactionsHTableBase.FinTransactionsNo.ColumnName,m_startTransNo);
            Criteria critCrtierTo = Criteria.LessThanOrEqualCriteria(FinTransactionsHTableBase.FinTransactionsNo.ColumnName,m_endTransNo);
            Criteria critCrtierPeriod = Criteria.EqualCriteria(FinTransactionsHTableBase.FinPeriodID.ColumnName, m_PeriodID);

            Criteria critCrtier = Criteria.AndCriteria(critCrtierFrom,critCrtierTo);
            critCrtier = Criteria.AndCriteria(critCrtier,critCrtierPeriod);
            // With an empty type list no type condition is added, so every type in the range
            // passes whatever IncludeTransType is.
            if (FinTransTypes.Count > 0)
            {
                // Copies the ArrayList into an object array for InCriteria, and NotCriteria turns
                // the IN test into NOT IN when the listed types are excluded.
                object[] InVals = new object[FinTransTypes.Count];
                for (int i = 0; i < FinTransTypes.Count; i++)
                    InVals[i] = FinTransTypes[i];
                Criteria crtInCriteria = Criteria.InCriteria(FinTransactionsHTableBase.FinTransactionType.ColumnName, InVals);
                if (!IncludeTransType) crtInCriteria = Criteria.NotCriteria(crtInCriteria);
                critCrtier = Criteria.AndCriteria(critCrtier, crtInCriteria);
            }
            
            OrderByItem orItem;
            OrderBy orBy = new OrderBy();
            // Ascending order by transaction number makes the tree list headers in number order.
            orItem = new OrderByItem(FinTransactionsHTableBase.FinTransactionsNo.ColumnName, OrderingType.Ascending);
            orBy.Add(orItem);
            
            TreeNode node = new TreeNode();
            
            // Old nodes are cleared first, so the tree holds only this call's results.
            tvwNavigation.Nodes.Clear();
            DataTable dtData = new DataTable();

            FinTransactionsHBFL frRptBfl = new FinTransactionsHBFL();
            dtData = (System.Data.DataTable)frRptBfl.GetByCriteria(critCrtier, orBy);
            foreach (DataRow row in dtData.Rows)
            {
                node = new TreeNode();
                // The Tag holds the header ID as a string, and GetCodeDesc reads it back to load
                // the header.
                node.Tag = Convert.ToString(row[FinTransactionsHTableBase.FinTransactionsHID.ColumnName]);
                node.Text = Convert.ToString(row[FinTransactionsHTableBase.FinTransactionsNo.ColumnName]);
                tvwNavigation.Nodes.Add(node);
            }
            tvwNavigation.ExpandAll();
            // The first node is selected only when rows came back. The method returns true in
            // every case, after enabling the print menu.
            if (tvwNavigation.Nodes.Count > 0) tvwNavigation.SelectedNode = tvwNavigation.Nodes[0];
            this.HavePrintMenu = true;
            return true;
        }
        public override string GetCodeDesc(TreeNode trNode)
        {
            string strDesc = "";
           
            FinTransactionsHBFL transBfl = new FinTransactionsHBFL();
            // Loads the header whose ID is the node's Tag; if no row is found the description
            // stays empty.
            Identity id = new Identity(FinTransactionsHTableBase.FinTransactionsHID);
            id.Columns[0].Value = trNode.Tag;

            DataRowBase row = transBfl.GetByID(id);
            if (row != null)
                strDesc = "شماره سند: " + row[FinTransactionsHTableBase.FinTransactionsNo.ColumnName].ToString() +
                    "    تاريخ سند : " + DateHelper.ToShortDateString(Convert.ToDateTime(row[FinTransactionsHTableBase.FinTransactionsDate.ColumnName]));
            return strDesc;
        }
        /// <summary>
        /// This viewer supplies empty range and date descriptions.
        /// </summary>
        public override string GetTransRangeDesc()
        {
            return "";
        }
        public override string GetTransDateDesc(DateTime dtFrom, DateTime dtTo)
        {
            return "";
        }
    }
}
