/*
 * Quantity ledger report viewer built on the transaction-report base. InitGrid defines the grid
 * columns, including hidden debit/credit quantity sums and visible remainder columns that
 * CalcCustomTotal paints from those sums by column key. GetData fetches ledger rows through
 * FinReportsBFL for the selected codes at the current account level. FillNavigationTree lists the
 * accounts with their ids in node tags, which GetCodeDesc reads back. GoInnerLevel drills down by
 * opening a new ledger report window one level deeper, and GoToTransaction opens the document
 * behind a row.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using MGS.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;


using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;

namespace Dalvonor.Treasury.UI.Reports.WinViewer {


	public class RptWinViewerFinRptLedgerQTY : RptTransBaseWinViewer  {


		public RptWinViewerFinRptLedgerQTY() {
			// Default title; SetReportTitle replaces it once FinAccLevel is above 0.
			ReportTitle = "نمايش گزارش دفاتر";
		}
		/// <summary>
		/// Widths are percentages of the grid width in integer arithmetic: an 800-pixel grid gives
		/// 40 for 5% and 320 for 40%. Column keys matter because CalcCustomTotal and the CalcTotal
		/// helpers look up cells by key.
		/// </summary>
		public override void InitGrid(UltraGrid gr) {

			UltraGridColumn col;

            // row number
			col = new UltraGridColumn();
			col.Caption = "رديف";
			col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.NoEdit;
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Text;
			col.Width = gr.Width * 5 / 100;
			col.HeaderAlignment  = Janus.Windows.GridEX.TextAlignment.Center;
			col.DataMember = "";
			col.Key = "GRIDROW";
			gr.Columns.Add(col);

			// Zero-width hidden columns keep the account, transaction and transaction-row ids in
			// each row without showing them.
			col = new UltraGridColumn();
			col.Caption = "ID سرفصل";
			col.Width = 0;
			col.Visible = false;
			col.Key = "ROWKEY";
			col.DataMember = "FinAccID";
			gr.Columns.Add(col);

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
			col.Caption = "شرح سند";
			col.Width = gr.Width * 40 / 100;
			col.DataMember = "TransDesc";
			col.Key = "ToTalSummerize";
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomText;
			gr.Columns.Add(col);

			col = new UltraGridColumn();
			col.Caption = "شرح لاتین سند";
			col.Width = gr.Width * 40 / 100;
			col.DataMember = "TransDescLatin";
			col.Key = "TransDescLatin";
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomText;
			gr.Columns.Add(col);

			// The same option key also makes GetReportFileName return the document-column report
			// file, so grid and printout stay in step.
			if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey)) {

				col = new UltraGridColumn();
				col.DataMember = FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName;
				col.Caption = "شماره مدرک";
				col.Key = "DocNo";
				col.Width = gr.Width * 10 / 100;
				col.HeaderAlignment  = Janus.Windows.GridEX.TextAlignment.Center;
				gr.Columns.Add(col);

				col = new UltraGridColumn();
				col.DataMember = FinTransactionRowTableBase.FinTransactionsDDate.ColumnName;
				col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.DateNoEdit;
				col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Text;
				col.Caption = "تاريخ مدرک";
				col.Key = "DocDate";
				col.Width = gr.Width * 10/100;
				col.HeaderAlignment  = Janus.Windows.GridEX.TextAlignment.Center;
				gr.Columns.Add(col);

			}
						
			// Kept in the grid although invisible, because CalcTotalRemCreditQty and
			// CalcTotalRemDebitQty read the SumDebitQty and SumCreditQty cells.
			col = new UltraGridColumn();
			col.Caption = "تعداد بدهکار";
			col.Width = 0;
			col.DataMember = "DebitQty";
			col.Key = "SumDebitQty";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
			col.FormatString = "#";
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = "#";
			col.Visible = false;
			gr.Columns.Add(col);

			col = new UltraGridColumn();
			col.Caption = "تعداد بستانکار";
			col.Width = 0;
			col.DataMember = "CreditQty";
			col.Key = "SumCreditQty";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
			col.FormatString = "#";
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = "#";
			col.Visible = false;
			gr.Columns.Add(col);

			// CustomText owner drawing lets CalcCustomTotal replace the default text of these
			// remainder cells with the computed net value.
			col = new UltraGridColumn();
			col.Caption = "مانده بدهکار";
			col.Width = gr.Width * 10 / 100;
			col.DataMember = "RemDebitQty";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
			col.FormatString = "#";
			col.Key = "RemDebitQtyShow";
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = "#";
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomText;
			gr.Columns.Add(col);

			col = new UltraGridColumn();
			col.Caption = "مانده بستانکار";
			col.Width = gr.Width * 10 / 100;
			col.DataMember = "RemCreditQty";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndex;
			col.FormatString = "#";
			col.Key = "RemCreditQtyShow";
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = "#";
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.CustomText;
			gr.Columns.Add(col);

		}
		/// <summary>
		/// The base call stores the arguments so RefreshReport can rerun this query. Lists are
		/// joined into a code string with App.GetCodesList, and the current FinAccLevel selects the
		/// account level of the ledger.
		/// </summary>
		public override System.Data.DataView GetData(System.Collections.ArrayList FinCodes, System.Collections.ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo,ArrayList FinTransTypes, bool IncludeTransType) {
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo,FinTransTypes,IncludeTransType);
			DataTable dt = new DataTable();

			FinReportsBFL tmpFRBFL = new FinReportsBFL();
			dt = tmpFRBFL.GetLedgerInfo(GetCodesList(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo,FinAccLevel,false,false,false,GetCodesList(FinTransTypes),IncludeTransType);

            System.Windows.Forms.Cursor.Current = Cursors.Default;
			return dt.DefaultView;
		}
		/// <summary>
		/// FinAccLevel is 1-based while Levels is 0-based, so level 2 appends the name from
		/// Levels[1]. At level 0 the constructor title is kept.
		/// </summary>
		public override void SetReportTitle() {
            if (FinAccLevel > 0) {
				ReportTitle = " نمايش گزارش دفاتر" + App.finAccSysInfo.Levels[FinAccLevel-1].LevelName;
			}
		}
		/// <summary>
		/// The node Tag holds the account id set by FillNavigationTree. The result is the complete
		/// code, two spaces, then the complete description, or an empty string when no account row
		/// is found.
		/// </summary>
		public override string GetCodeDesc(TreeNode trNode) {

			string txtDesc = "";
			FinAccCodesBFL tmpFinAccCodesBFL = new FinAccCodesBFL();
			MGS.Data.Identity finAccIdentity = new MGS.Data.Identity(FinAccCodesTableBase.FinAccID);
			finAccIdentity.Columns[0].Value = trNode.Tag;
			MGS.Data.DataRowBase drFinAccCode = tmpFinAccCodesBFL.GetByID(finAccIdentity);

			if (drFinAccCode !=null) {
				txtDesc = drFinAccCode[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString() + "  " + drFinAccCode[FinAccCodesTableBase.FinAccCompleteDesc.ColumnName].ToString();
			}
			return txtDesc;
		}
		/// <summary>
		/// When the selection is a leaf, it returns false and opens nothing. Otherwise it opens an
		/// MDI child ledger report at FinAccLevel + 1 with the same filters. The same
		/// SelectedOptionsKey list object is passed on, so the child starts with the same options.
		/// </summary>
		public override  bool  GoInnerLevel(ArrayList SelectedFinCodes,ArrayList SelectedFinCenters,long FinPeriod,long StartTransNo,long EndTransNo,Form frmParent,ArrayList SelectedFinTypes,bool IncludeFinTypes) {
            AppointmentFinAccLastLevel(SelectedFinCodes);
            if (FinAccLastLevel) {
                return false;
            } else {
                Reports.FinRptLedger tmpAccStatement = new Reports.FinRptLedger();
                FinReportViewerWin tmpReportWindow = new FinReportViewerWin();
                tmpAccStatement.winViewer.SelectedOptionsKey = this.SelectedOptionsKey;

                tmpReportWindow.MdiParent = frmParent;
                tmpAccStatement.FinAccLevel = FinAccLevel + 1;
                tmpReportWindow.rptTrans = tmpAccStatement;
                tmpReportWindow.SelectedFinCenters = SelectedFinCenters;
                tmpReportWindow.SelectedFinCodes = SelectedFinCodes;
                tmpReportWindow.SelectedFinTransType = SelectedFinTypes;
                tmpReportWindow.IncludeTransType = IncludeFinTypes;
                tmpReportWindow.FinPeriod = FinPeriod;
                tmpReportWindow.StartTransNo = StartTransNo;
                tmpReportWindow.EndTransNo = EndTransNo;
                tmpReportWindow.Show();

                return true;
            }
       }
		/// <summary>
		/// The form is shown before the transaction is loaded, and the row is selected only after
		/// loading, since the row must exist to be selected.
		/// </summary>
		public override void GoToTransaction(long transID,long transRowID,Form frmParent) {

			FinTransaction tmpTransForm = new FinTransaction();
			tmpTransForm.MdiParent = frmParent;
			tmpTransForm.Show();
			tmpTransForm.LoadTransaction(transID);
			tmpTransForm.SelectThisTransRow(transRowID);
		}
		/// <summary>
		/// Clears the tree and lists accounts whose code length matches the current level
		/// (GetCompleteLevelLen with FinAccLevel). Each node text is the Persian name followed
		/// directly by the complete code, and its Tag is the account id. The first node is selected
		/// when there is one. It always returns true and enables the print menu, even when no
		/// accounts are found.
		/// </summary>
		public override  bool  FillNavigationTree(TreeView tvwNavigation,System.Collections.ArrayList Codes)
		{
			System.Windows.Forms.TreeNode tn = new  System.Windows.Forms.TreeNode();
			tvwNavigation.Nodes.Clear();

			DataTable dt = new DataTable();
			FinReportsBFL tmpFRBFL = new FinReportsBFL();
            dt = tmpFRBFL.GetFinCodesList(GetCodesList(Codes), App.finAccSysInfo.GetCompleteLevelLen(FinAccLevel, 3));
			
            foreach (DataRow drRow in dt.Rows) {
				tn = new  System.Windows.Forms.TreeNode();
                tn.Tag = drRow[FinAccCodesTableBase.FinAccID.ColumnName].ToString();
				tn.Text = drRow[FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString() + drRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
				tvwNavigation.Nodes.Add(tn);
			}
			tvwNavigation.ExpandAll();
			if (tvwNavigation.Nodes.Count > 0) {
				tvwNavigation.SelectedNode = tvwNavigation.Nodes[0];
			}

			this.HavePrintMenu = true;
			return true;
		}



		/// <summary>
		/// Chooses the calculation by column key. Price and currency keys use the system price
		/// format, and quantity keys use "#". Any other key draws 0 in the price format. With "#",
		/// a zero result is drawn as an empty string. For example, credit 10 and debit 4 show 6
		/// under RemCreditQtyShow and nothing under RemDebitQtyShow.
		/// </summary>
		public override void  CalcCustomTotal(Janus.Windows.GridEX.DrawGridAreaEventArgs e)
		{
			double valResult = 0;
            string formatStr = App.finAccSysInfo.PriceValFormat;
			if (e.Column.Key == "RemCreditPriceShow") {
				valResult = CalcTotalRemCredit(e.Row);
			}
			if (e.Column.Key == "RemDebitPriceShow") {
				valResult = CalcTotalRemDebit(e.Row);
			}
			if (e.Column.Key == "RemCreditQtyShow") {
				valResult = CalcTotalRemCreditQty(e.Row);
				formatStr = "#";
			}
			if (e.Column.Key == "RemDebitQtyShow") {
				valResult = CalcTotalRemDebitQty(e.Row);
				formatStr = "#";
			}
			if (e.Column.Key == "RemCreditCurrencyShow") {
				valResult = CalcTotalRemCreditCurrency(e.Row);
			}
			if (e.Column.Key == "RemDebitCurrencyShow") {
				valResult = CalcTotalRemDebitCurrency(e.Row);
			}

			String valResultStr = valResult.ToString(formatStr);

			// Handled is set after drawing so the grid does not paint its own text over the custom
			// value.
			e.PaintBackground();
			e.Graphics.DrawString(valResultStr, e.Font, e.ForeBrush, e.Bounds, e.StringFormat);
			e.Handled = true;
		}
		/// <summary>
		/// Null or DBNull cells count as 0. The result is credit minus debit when credit is larger,
		/// else 0. The debit twin below mirrors this, so exactly one side of a pair is nonzero
		/// unless both are equal.
		/// </summary>
		private double CalcTotalRemCreditCurrency(GridEXRow gr) {
			double valCurrCreditSum = 0;
			double valCurrDebitSum = 0;
				
			if (gr.Cells["SumCreditCurrency"].Value != null && gr.Cells["SumCreditCurrency"].Value != DBNull.Value ) {
				valCurrCreditSum = Convert.ToDouble(gr.Cells["SumCreditCurrency"].Value);
			}
			if (gr.Cells["SumDebitCurrency"].Value != null && gr.Cells["SumDebitCurrency"].Value != DBNull.Value ) {
				valCurrDebitSum = Convert.ToDouble(gr.Cells["SumDebitCurrency"].Value);
			}

			if (valCurrCreditSum > valCurrDebitSum) {
				valCurrCreditSum -= valCurrDebitSum;
			} else {
				valCurrCreditSum = 0;
			}
            return valCurrCreditSum;
		}
		private double CalcTotalRemDebitCurrency(GridEXRow gr) {
			double valCurrCreditSum = 0;
			double valCurrDebitSum = 0;
				
			if (gr.Cells["SumCreditCurrency"].Value != null && gr.Cells["SumCreditCurrency"].Value != DBNull.Value ) {
				valCurrCreditSum = Convert.ToDouble(gr.Cells["SumCreditCurrency"].Value);
			}
			if (gr.Cells["SumDebitCurrency"].Value != null && gr.Cells["SumDebitCurrency"].Value != DBNull.Value ) {
				valCurrDebitSum = Convert.ToDouble(gr.Cells["SumDebitCurrency"].Value);
			}

			if (valCurrDebitSum > valCurrCreditSum) {
				valCurrDebitSum -= valCurrCreditSum;
			} else {
				valCurrDebitSum = 0;
			}
            return valCurrDebitSum;
		}
		/// <summary>
		/// Same net-remainder rule applied to the summed quantity cells.
		/// </summary>
		private double CalcTotalRemCreditQty(GridEXRow gr) {
			double valCurrCreditSum = 0;
			double valCurrDebitSum = 0;
				
			if (gr.Cells["SumCreditQty"].Value != null && gr.Cells["SumCreditQty"].Value != DBNull.Value ) {
				valCurrCreditSum = Convert.ToDouble(gr.Cells["SumCreditQty"].Value);
			}
			if (gr.Cells["SumDebitQty"].Value != null && gr.Cells["SumDebitQty"].Value != DBNull.Value ) {
				valCurrDebitSum = Convert.ToDouble(gr.Cells["SumDebitQty"].Value);
			}

			if (valCurrCreditSum > valCurrDebitSum) {
				valCurrCreditSum -= valCurrDebitSum;
			} else {
				valCurrCreditSum = 0;
			}
            return valCurrCreditSum;
		}
		private double CalcTotalRemDebitQty(GridEXRow gr) {
			double valCurrCreditSum = 0;
			double valCurrDebitSum = 0;
				
			if (gr.Cells["SumCreditQty"].Value != null && gr.Cells["SumCreditQty"].Value != DBNull.Value ) {
				valCurrCreditSum = Convert.ToDouble(gr.Cells["SumCreditQty"].Value);
			}
			if (gr.Cells["SumDebitQty"].Value != null && gr.Cells["SumDebitQty"].Value != DBNull.Value ) {
				valCurrDebitSum = Convert.ToDouble(gr.Cells["SumDebitQty"].Value);
			}

			if (valCurrDebitSum > valCurrCreditSum) {
				valCurrDebitSum -= valCurrCreditSum;
			} else {
				valCurrDebitSum = 0;
			}
            return valCurrDebitSum;
		}

		/// <summary>
		/// Unlike the quantity and currency helpers, this one reads the per-row CreditPrice and
		/// DebitPrice cells.
		/// </summary>
		private double CalcTotalRemCredit(GridEXRow gr) {
			double valCurrCreditSum = 0;
			double valCurrDebitSum = 0;
				
			if (gr.Cells["CreditPrice"].Value != null && gr.Cells["CreditPrice"].Value != DBNull.Value ) {
				valCurrCreditSum = Convert.ToDouble(gr.Cells["CreditPrice"].Value);
			}
			if (gr.Cells["DebitPrice"].Value != null && gr.Cells["DebitPrice"].Value != DBNull.Value ) {
				valCurrDebitSum = Convert.ToDouble(gr.Cells["DebitPrice"].Value);
			}

			if (valCurrCreditSum > valCurrDebitSum) {
				valCurrCreditSum -= valCurrDebitSum;
			} else {
				valCurrCreditSum = 0;
			}
            return valCurrCreditSum;
		}
		private double CalcTotalRemDebit(GridEXRow gr) {
			double valCurrCreditSum = 0;
			double valCurrDebitSum = 0;
				
			if (gr.Cells["CreditPrice"].Value != null && gr.Cells["CreditPrice"].Value != DBNull.Value ) {
				valCurrCreditSum = Convert.ToDouble(gr.Cells["CreditPrice"].Value);
			}
			if (gr.Cells["DebitPrice"].Value != null && gr.Cells["DebitPrice"].Value != DBNull.Value ) {
				valCurrDebitSum = Convert.ToDouble(gr.Cells["DebitPrice"].Value);
			}

			if (valCurrDebitSum > valCurrCreditSum) {
				valCurrDebitSum -= valCurrCreditSum;
			} else {
				valCurrDebitSum = 0;
			}
            return valCurrDebitSum;
		}

		/// <summary>
		/// Returns the document-column report file only when that option is selected; otherwise it
		/// returns an empty string.
		/// </summary>
		public override string GetReportFileName()
		{
			if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey)) {
				return "LedgerDocCol.rdlc";
			} else {
				return "";
			}
		}
    }
}
