/*
 * Sets up a ledger report viewer for independent accounts, built on the general ledger viewer. It
 * overrides the grid layout, data loading, titles, code descriptions and the navigation tree. The
 * tree's top level is filled with the independent codes that match the selected codes, and each
 * node is tagged with its independent ID. LoadInnerLevelTree adds account-code child nodes under a
 * node only while that node has no children. GetCodeDesc reads a node's tag back and returns its
 * code and name, looking up independent codes for top-level nodes and account codes for deeper
 * ones. GetData returns null when no session is active. GoInnerLevel and FillNavigationTree both
 * return false, which leaves navigation to the independent-code tree.
 */
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using System.Collections;
using System.Data;
using MGS.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;
using System.Windows.Forms;
using System.Drawing;
 

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    public class RptWinViewerFinRptLedgerIndep : RptWinViewerFinRptLedger
    {

        public RptWinViewerFinRptLedgerIndep()
        {
            // SetReportTitle assigns the same title later, with one extra leading space.
            ReportTitle = "نمايش گزارش دفاتر حسابهاي مستقل";
        }


        public  override void InitGrid(UltraGrid gr)
        {
            #region GridDef

            UltraGridColumn col = new UltraGridColumn();
            col.Caption = "رديف";
            col.EditType = EditType.NoEdit;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomDraw;
            // A 1000-pixel grid gives this column 50. The visible column shares in this method add
            // up to 115, about 1150 pixels in total on that grid.
            col.Width = gr.Width * 5 / 100;
            col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            col.DataMember = "";
            col.Key = "GRIDROW";
            gr.Columns.Add(col);

            // Hidden zero-width column that holds each row's independent ID under key ROWKEY.
            col = new UltraGridColumn();
            col.Caption = "ID مستقل";
            col.Width = 0;
            col.Visible = false;
            col.Key = "ROWKEY";
            col.DataMember = "FinAccIndepID";
            gr.Columns.Add(col);

            // The hidden TRANSID and TRANSROWID columns carry each line's transaction and row IDs.
            // Code can read them by key to locate the transaction line.
            col = new UltraGridColumn();
            col.Caption = "مشخصه سند";

            col.Width = 0;
            col.DataMember = "TransID";
            col.Visible = false;
            col.Key = "TRANSID";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "مشخصه رديف سند";

            col.Width = 0;
            col.DataMember = "TransRowID";
            col.Visible = false;
            col.Key = "TRANSROWID";
            gr.Columns.Add(col);

           
            col = new UltraGridColumn();
            col.Caption = "شماره سند";
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "TransNo";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.EditType = EditType.DateTime_;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomDraw;
            col.Caption = "تاريخ سند";
            col.Width = gr.Width * 15 / 100;
            col.DataMember = "TransDate";
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "شرح سند";
            col.Width = gr.Width * 40 / 100;
            col.DataMember = "TransDesc";
            // The description column's key is ToTalSummerize rather than its field name. Any
            // lookup by key must use that exact spelling.
            col.Key = "ToTalSummerize";
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.DefaultDraw;
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "بدهکار";
            col.Width = gr.Width * 10 / 100;
            col.Key = "DebitPrice";
            col.DataMember = "DebitPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            // The footer total uses the same price format as the cells, so the summed debit looks
            // like the row amounts.
            col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "بستانکار";
            col.Width = gr.Width * 10 / 100;
            col.Key = "CreditPrice";
            col.DataMember = "CreditPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            gr.Columns.Add(col);

          
            #region mandeh

            // This debit/credit pair has the same captions as the pair above. Only the bound
            // fields (RemDebitPrice, RemCreditPrice) and the keys ending in Show tell the pairs
            // apart. Both pairs are summed in the footer.
            col = new UltraGridColumn();
            col.Caption = "بدهکار";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "RemDebitPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.Key = "RemDebitPriceShow";
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            col.TotalFormatString= App.finAccSysInfo.PriceValFormat;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.DefaultDraw;
            gr.Columns.Add(col);

            col = new UltraGridColumn();
            col.Caption = "بستانکار";
            col.Width = gr.Width * 10 / 100;
            col.DataMember = "RemCreditPrice";
            col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
            col.FormatString = App.finAccSysInfo.PriceValFormat;
            col.Key = "RemCreditPriceShow";
            col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
            col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
            col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.DefaultDraw;
            gr.Columns.Add(col);

            #endregion
          
            #endregion
        }

    
       


        public override DataView GetData(System.Collections.ArrayList FinCodes, ArrayList FinIndeps, long PeriodID, long StartTransNo, long EndTransNo,ArrayList FinTransTypes, bool IncludeTransType)
        {
            Cursor.Current = Cursors.WaitCursor;

            
            // With no active session the method returns null instead of a DataView, and no data is
            // queried.
            if (!App.IsSessionActive())
                return null;


            DataTable SearchFields = new DataTable();
           
            FinReportsBFL FinReportsBFLIns = new FinReportsBFL();
     
            // Codes and independents are turned into code lists as given, without reducing them to
            // last level. Transaction types are also turned into a list and passed with the
            // include flag.
            SearchFields = FinReportsBFLIns.GetLedgerInfoIndep(this.GetCodesList(FinCodes), this.GetCodesList(FinIndeps), PeriodID, StartTransNo, EndTransNo,false,GetCodesList(FinTransTypes),IncludeTransType);

            Cursor.Current = Cursors.Default;
            return SearchFields.DefaultView;
        }

        public override void SetReportTitle()
        {
            ReportTitle =  " نمايش گزارش دفاتر حسابهاي مستقل" ;
        }

        public override string GetCodeDesc(TreeNode trNode)
        {
            string strDesc = "";
            // Level-0 nodes are the independent codes added by
            // FillNavigationTreeByIndepAndCodesList. Deeper nodes are the account codes added by
            // LoadInnerLevelTree, so the tag is read as a different ID at each depth.
            if (trNode.Level == 0)
            {

                #region IndepCode

                FinAccIndependentCodesBFL FinAccIndependentCodesBFLIns = new FinAccIndependentCodesBFL();
                Identity FinAccIndependentCodesIdentity = new MGS.Data.Identity(FinAccIndependentCodesTableBase.FinAccIndependentID);
                // The tag string goes into the identity's single column as the ID to look up.
                FinAccIndependentCodesIdentity.Columns[0].Value = trNode.Tag;
                DataRowBase FinAccIndependentCodesDataRow = (DataRowBase)FinAccIndependentCodesBFLIns.GetByID(FinAccIndependentCodesIdentity);
                // If no row is found, the description stays empty.
                if (FinAccIndependentCodesDataRow != null)

                    strDesc = FinAccIndependentCodesDataRow[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName].ToString() + " " + FinAccIndependentCodesDataRow[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName].ToString();

                #endregion
            }
            else
            {

                #region FinaAccCode

                FinAccCodesBFL FinAccCodesBFLIns = new FinAccCodesBFL();
                Identity FinAccCodesIdentity = new MGS.Data.Identity(FinAccCodesTableBase.FinAccID);
                FinAccCodesIdentity.Columns[0].Value = trNode.Tag;
                DataRowBase FinAccCodesDataRow = (DataRowBase)FinAccCodesBFLIns.GetByID(FinAccCodesIdentity);
                // Account descriptions join the complete code and complete description with two
                // spaces. Independent codes above use one space.
                if (FinAccCodesDataRow != null)

                    strDesc = FinAccCodesDataRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString() + "  " + FinAccCodesDataRow[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName].ToString();

                #endregion
            }
            return strDesc;
        }


        public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent, ArrayList SelectedFinTypes,bool IncludeFinTypes)
        {

            // The selected codes are passed to AppointmentFinAccLastLevel, and the method then
            // returns false whatever its arguments are.
            this.AppointmentFinAccLastLevel(SelectedFinCodes);

           
            return false;
        }


        public override bool FillNavigationTree(TreeView tvwNavigation,ArrayList Codes)
        {

            // Returns false without changing the tree.
            return false;
           
        }


        public override bool FillNavigationTreeByIndepAndCodesList(TreeView tvwNavigation, ArrayList Codes)
        {

            TreeNode trNodeSubset = new TreeNode();
            TreeNode trNodeInner;

            // Clearing first means that refilling the tree replaces the old nodes rather than
            // adding to them.
            tvwNavigation.Nodes.Clear();


            DataTable dt = new DataTable();
            DataTable dtSection = new DataTable();
            FinReportsBFL FinReportsBFLIns = new FinReportsBFL();

            dtSection = FinReportsBFLIns.GetFinIndepCodesList(this.GetCodesList(Codes));

            foreach (DataRow row in dtSection.Rows)
            {
                trNodeInner = new TreeNode();
                // The tag holds the independent ID as a string. GetCodeDesc and LoadInnerLevelTree
                // later read it back as the lookup ID.
                trNodeInner.Tag = row[FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName].ToString();
                // Code and name are joined with no separator, so code 12 with name X shows as 12X.
                trNodeInner.Text = row[FinAccIndependentCodesTableBase.FinInDepCode.ColumnName].ToString() +
                                    row[FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName].ToString();
                
                tvwNavigation.Nodes.Add(trNodeInner);
            }

            tvwNavigation.ExpandAll();
            // The first node is selected only when at least one exists. An empty result still
            // returns true and turns on the print menu.
            if (tvwNavigation.Nodes.Count > 0)
                tvwNavigation.SelectedNode = tvwNavigation.Nodes[0];
            this.HavePrintMenu = true;
            return true;

        }


        public override string GetReportFileName()
        {
            // The report file name is Ledger.rdlc.
            return "Ledger.rdlc";
        }

        public override void LoadInnerLevelTree(TreeNode trNode)
        {
            // A missing node or a node with no tag has nothing to look up, so the method returns
            // at once.
            if (trNode == null || trNode.Tag == null)
                return;
            // A node that already has children is skipped, so repeated calls never add the same
            // child nodes twice.
            if (trNode.Nodes.Count > 0)
                return;

            DataTable dt = new DataTable();
            FinAccCodesBFL FinAccCodesBFLIns = new FinAccCodesBFL();
            DataTable dtSearchFields = new DataTable();
            // A one-column, one-row table is built so that the node's ID can be passed to the
            // facade as a row collection with a FinAccID field.
            dtSearchFields.Columns.Add("FinAccID");
            DataRow rw = dtSearchFields.NewRow();
            rw["FinAccID"] = trNode.Tag;
            dtSearchFields.Rows.Add(rw);
            dt = FinAccCodesBFLIns.GetBeforeLevelFinAccDependIDForTheseIndepend(dtSearchFields.Rows);

            TreeNode trSubNode;
            foreach (DataRow row in dt.Rows)
            {
                trSubNode = new TreeNode();
                trSubNode.Tag = row[FinAccCodesTableBase.FinAccID.ColumnName].ToString();

                // Child account nodes are drawn in green to set them apart from the top-level
                // independent nodes.
                trSubNode.ForeColor = Color.Green;
                trSubNode.Text = row[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString() + " " + row[FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
            
               
                trNode.Nodes.Add(trSubNode);
                // ExpandAll runs once for each added child, so the node is expanded again after
                // every addition.
                trNode.ExpandAll();
            }
        }
    }
}
