/*
 * Shows a ledger of transaction rows per cost center and navigates through a center/account tree.
 * FillNavigationTreeByCentersAndCodesList puts one root node per center, tagged with the center
 * ID. LoadInnerLevelTree adds that center's account codes under it on first expansion, and
 * GetCodeDesc turns a node of either kind into a code-plus-description string. InitGrid binds
 * debit and credit columns that GetData fills through GetLedgerInfoCenter. The two remainder
 * columns are owner-drawn, and CalcCustomTotal paints them from each row's debit and credit.
 * Drilling deeper is not offered: GoInnerLevel and the other tree fillers return false.
 */
namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
#region "Using"

using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;


using Dalvonor.QUARERIO.SharedGeneralLedger;

using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using Dalvonor.Treasury.Data.Base;

using MGS.Data;
using MGS.Infra.Common.Utils;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Messages;
using Janus.Windows.GridEX;



#endregion



#region 'R pt Transactional	Win Viewer' 
	public class RptWinViewerFinRptLedgerCenter: RptWinViewerFinRptLedger
	{
		public RptWinViewerFinRptLedgerCenter()
		{
			ReportTitle = "نمايش گزارش دفاتر مراکز";
		}
		/// <summary>
		/// Besides the row-number column, three hidden ID columns (center, transaction, transaction
		/// row) carry keys for lookups without being shown.
		/// </summary>
		public override void InitGrid(UltraGrid gr)
		{
			#region Row
			
			UltraGridColumn clmCol = new UltraGridColumn();
			clmCol.Caption = "رديف";
			clmCol.EditType = EditType.Sequence;
			clmCol.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
			clmCol.Width = gr.Width * 5 / 100;
			clmCol.HeaderAlignment = TextAlignment.Center;
			clmCol.DataMember = "";
			clmCol.Key = "GRIDROW";
			gr.Columns.Add(clmCol);
			#endregion

			clmCol = new UltraGridColumn();
            clmCol.Caption = "ID مرکز";
			clmCol.Width = 0;
			clmCol.Visible = false;
			clmCol.Key = "ROWKEYCENTER";
			clmCol.DataMember = "FinAccCenterID";
			gr.Columns.Add(clmCol);
			
			clmCol = new UltraGridColumn();
            clmCol.Caption = "مشخصه سند";
			clmCol.Width = 0;
			clmCol.DataMember = "TransID";
			clmCol.Visible = false;
			clmCol.Key = "TRANSID";
			gr.Columns.Add(clmCol);
			
			clmCol = new UltraGridColumn();
            clmCol.Caption = "مشخصه رديف سند";
			clmCol.Width = 0;
			clmCol.DataMember = "TransRowID";
			clmCol.Visible = false;
			clmCol.Key = "TRANSROWID";
			gr.Columns.Add(clmCol);
			
			clmCol = new UltraGridColumn();
            clmCol.Caption = "شماره سند";
			clmCol.Width = gr.Width * 15 / 100;
            clmCol.DataMember = "TransNo";
			gr.Columns.Add(clmCol);

			clmCol = new UltraGridColumn();
			clmCol.EditType = EditType.PersianDateMasked;
			clmCol.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
            clmCol.Caption = "تاريخ سند";
			clmCol.Width = gr.Width * 15 / 100;
			clmCol.DataMember = "TransDate";
			gr.Columns.Add(clmCol);

			clmCol = new UltraGridColumn();
            clmCol.Caption = "شرح سند";
			clmCol.Width = gr.Width * 40 / 100;
			clmCol.DataMember = "TransDesc";
			// The description column is custom-drawn under the key ToTalSummerize, so any drawing
			// code that looks it up depends on this key.
			clmCol.Key = "ToTalSummerize";
			clmCol.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
			gr.Columns.Add(clmCol);

			clmCol = new UltraGridColumn();
            clmCol.Caption = "بدهکار";
			clmCol.Width = gr.Width * 10 / 100;
			// The Keys DebitPrice and CreditPrice are the cell names CalcTotalRemCredit and
			// CalcTotalRemDebit read; renaming them breaks those lookups.
			clmCol.Key = "DebitPrice";
			clmCol.DataMember = "DebitPrice";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.AggregateFunction = AggregateFunction.Sum;

			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;

			gr.Columns.Add(clmCol);	

			clmCol = new UltraGridColumn();
            clmCol.Caption = "بستانکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.Key = "CreditPrice";
			clmCol.DataMember = "CreditPrice";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.AggregateFunction = AggregateFunction.Sum;

			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;

			gr.Columns.Add(clmCol);	

			#region Remender Column
			clmCol = new UltraGridColumn();
            clmCol.Caption = "بدهکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.DataMember = "RemDebitPrice";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;	
			// RemDebitPriceShow and RemCreditPriceShow are the keys CalcCustomTotal matches to
			// choose what to paint in these owner-drawn cells.
			clmCol.Key = "RemDebitPriceShow";

			clmCol.AggregateFunction = AggregateFunction.Sum;

			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
			gr.Columns.Add(clmCol);

			clmCol = new UltraGridColumn();
            clmCol.Caption = "بستانکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.DataMember = "RemCreditPrice";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.Key = "RemCreditPriceShow";

			clmCol.AggregateFunction = AggregateFunction.Sum;

			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
			gr.Columns.Add(clmCol);	
			#endregion
		}

		public override DataView GetData(ArrayList FinCodes,ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes,bool IncludeTransType)
		{
			Cursor.Current = Cursors.WaitCursor;
			DataTable _table = new DataTable();
			FinReportsBFL _ledgerBFL = new FinReportsBFL();

            // Passes the code, center and transaction-type lists plus a fixed false flag. The
            // table's default view is returned unfiltered.
            _table = _ledgerBFL.GetLedgerInfoCenter(this.GetCodesList(FinCodes), this.GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, false, this.GetCodesList(FinTransTypes), IncludeTransType);
            
            Cursor.Current = Cursors.Default;
			return _table.DefaultView;
			
		}

		public override void SetReportTitle()
		{
			if(this.FinAccLevel > 0)
                
                ReportTitle = " نمايش گزارش دفاتر مراکز";
			
		}
          
		/// <summary>
		/// Level-0 nodes are centers and deeper nodes are account codes, matching how the tree is
		/// built below. Each node's Tag holds the ID looked up here. If no row is found, an empty
		/// string is returned.
		/// </summary>
		public override string GetCodeDesc(TreeNode trNode)
		{
			string codeDesc = "";
			if (trNode.Level == 0)
			{
				FinAccCentersBFL _centerBFL = new FinAccCentersBFL();
				Identity _IDHelper = new Identity(FinAccCentersTableBase.FinAccCenterID);
				_IDHelper.Columns[0].Value = trNode.Tag;
				DataRowBase _DRB = _centerBFL.GetByID(_IDHelper);
				if (_DRB != null)
					codeDesc = _DRB[FinAccCentersTableBase.FinAccCenterCode.ColumnName].ToString() 
						+ " " + _DRB[FinAccCentersTableBase.FinAccCenterPersianName.ColumnName].ToString();
            }
			else
			{
				FinAccCodesBFL _codeBFL = new FinAccCodesBFL();
				Identity _IDHelper = new Identity(FinAccCodesTableBase.FinAccID);
				_IDHelper.Columns[0].Value = trNode.Tag;
				DataRowBase _DRB = _codeBFL.GetByID(_IDHelper);
				if (_DRB != null)
					codeDesc = _DRB[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString()
                        + "  " + _DRB[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName].ToString();

			}
			return codeDesc;
		}

		/// <summary>
		/// Only records the last account level; returning false tells the caller no inner report
		/// was opened.
		/// </summary>
		public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent,ArrayList SelectedFinTypes,bool IncludeFinTypes)
		{
			base.AppointmentFinAccLastLevel(SelectedFinCodes);
			return false;
		}

		/// <summary>
		/// This viewer builds its tree only from centers and codes together; the code-only and
		/// center-only fillers build nothing and return false.
		/// </summary>
		public override bool FillNavigationTree(TreeView tvwNavigation, ArrayList Codes)
		{
			return false;
		}

		public override bool FillNavigationTreeByCentersList(TreeView tvwNavigation, ArrayList Codes)
		{
			return false;
		}

		/// <summary>
		/// Rebuilds the tree from scratch, one root per center returned for FinCenterCodes, with no
		/// children yet. The node text joins the name and code with no separator. The first center
		/// is selected when there is one. The method returns true even if no centers come back.
		/// </summary>
		public override bool FillNavigationTreeByCentersAndCodesList(TreeView tvwNavigation, ArrayList FinAccCodes, ArrayList FinCenterCodes)
		{
			TreeNode ndRoot = new TreeNode();
			TreeNode tldMain = new TreeNode();
			tvwNavigation.Nodes.Clear();
			DataTable _tbl=new DataTable();
			DataTable _tblCostCenters = new DataTable();
			FinReportsBFL _reportsBFL = new FinReportsBFL();
			_tblCostCenters = _reportsBFL.GetFinCentersList(this.GetCodesList(FinCenterCodes));
			foreach (DataRow _dr in _tblCostCenters.Rows)
			{
				ndRoot = new TreeNode();
				ndRoot.Tag = _dr[FinAccCentersTableBase.FinAccCenterID.ColumnName].ToString();
				ndRoot.Text = _dr[FinAccCentersTableBase.FinAccCenterPersianName.ColumnName].ToString() + _dr[FinAccCentersTableBase.FinAccCenterCode.ColumnName].ToString();
				tvwNavigation.Nodes.Add(ndRoot);
				tvwNavigation.Nodes[ndRoot.Index].Nodes.Clear();

			}
			if (tvwNavigation.Nodes.Count > 0)	
				tvwNavigation.SelectedNode = tvwNavigation.Nodes[0];
			HavePrintMenu = true;
			return true;
		}


		/// <summary>
		/// Paints the row's remainder value itself and marks the event handled so the grid skips
		/// its own drawing. For a column key other than the two remainder keys, val stays 0 and a
		/// formatted zero is drawn.
		/// </summary>
		public override void CalcCustomTotal(DrawGridAreaEventArgs e)
		{
			double val = 0;
			if(e.Column.Key == "RemCreditPriceShow")
			{
				val = this.CalcTotalRemCredit(e.Row);
			}
			if(e.Column.Key == "RemDebitPriceShow")
			{
				val = this.CalcTotalRemDebit(e.Row);
			}
			string totalstr = val.ToString(App.finAccSysInfo.PriceValFormat);
			e.PaintBackground();
			e.Graphics.DrawString(totalstr, e.Font, e.ForeBrush, e.Bounds, e.StringFormat);
			e.Handled = true;

		}

		/// <summary>
		/// Credit remainder of one row: credit minus debit when credit is larger, otherwise 0. Null
		/// or DBNull cells count as 0. For example, credit 500 and debit 200 give 300, while credit
		/// 200 and debit 500 give 0. When the two are equal, both remainders are 0.
		/// </summary>
		private double CalcTotalRemCredit(GridEXRow gr)
		{
			double credit = 0;
			double debit = 0;
			if(gr.Cells["CreditPrice"].Value != null && gr.Cells["CreditPrice"].Value != System.DBNull.Value)
			{
				credit = Convert.ToDouble(gr.Cells["CreditPrice"].Value);
			}
			if(gr.Cells["DebitPrice"].Value != null && gr.Cells["DebitPrice"].Value != System.DBNull.Value)
			{
				debit = Convert.ToDouble(gr.Cells["DebitPrice"].Value);
			}
			if(credit > debit)
				credit -= debit;
			else
				credit = 0;
			return credit;
		}

		/// <summary>
		/// Mirror of CalcTotalRemCredit: debit 500 and credit 200 give 300 here, while the credit
		/// remainder for the same row is 0.
		/// </summary>
		private double CalcTotalRemDebit(GridEXRow gr)
		{
			double credit = 0;
			double debit = 0;
			if(gr.Cells["CreditPrice"].Value != null && gr.Cells["CreditPrice"].Value != System.DBNull.Value)
			{
				credit = Convert.ToDouble(gr.Cells["CreditPrice"].Value);
			}
			if(gr.Cells["DebitPrice"].Value != null && gr.Cells["DebitPrice"].Value != System.DBNull.Value)
			{
				debit = Convert.ToDouble(gr.Cells["DebitPrice"].Value);
			}
			if(debit > credit)
				debit -= credit;
			else
				debit = 0;
			return debit;
		}

        /// <summary>
        /// Name of the RDLC report definition used when this ledger is printed.
        /// </summary>
        public override string GetReportFileName()
        { 
            return "Ledger.rdlc";
        }


        /// <summary>
        /// Loads a node's account codes lazily. It skips a null node or a node without a Tag, and
        /// it skips a node that already has children, so the query runs at most once per populated
        /// node. A center with no accounts stays empty and is queried again on each call.
        /// </summary>
        public override void LoadInnerLevelTree(TreeNode trNode)
        {

            #region Cond To Exit

            if (trNode == null || trNode.Tag == null) return;

            if (trNode.Nodes.Count > 0) return;

            #endregion

            #region Get Center Codes And Load

            DataTable _tblFinAcc = new DataTable();
            FinAccCodesBFL _finAccCodesBFL = new FinAccCodesBFL();
            // The Tag was stored as a string, so it is converted back to a 64-bit ID for the
            // query.
            _tblFinAcc = _finAccCodesBFL.GetFinAccCodeHaveCenter(Convert.ToInt64(trNode.Tag));

            TreeNode ndItem;

            foreach (DataRow dr in _tblFinAcc.Rows)
            {
                // Account children are shown in green as complete code plus name, and their Tag
                // holds the account ID that GetCodeDesc reads for non-root nodes.
                ndItem = new TreeNode();
                ndItem.Tag = dr[FinAccCodesTableBase.FinAccID.ColumnName].ToString();
                ndItem.ForeColor = System.Drawing.Color.Green;
                ndItem.Text = dr[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString()
                    + " " + dr[FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
                trNode.Nodes.Add(ndItem);
                trNode.ExpandAll();

            }

            #endregion
        }

    }
	#endregion
}
