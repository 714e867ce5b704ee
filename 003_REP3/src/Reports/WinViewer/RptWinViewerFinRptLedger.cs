/*
 * Builds and feeds a ledger report viewer that lists account turnover in a grid, on top of
 * RptTransBaseWinViewer. InitGrid lays out the columns, adding document, quantity and currency
 * column groups only when their option keys are in SelectedOptionsKey, and GetData fetches the
 * rows for the chosen codes, centers, period, transaction number range and types at the current
 * FinAccLevel. FillNavigationTree lists the accounts of that level, and GetCodeDesc turns a
 * selected tree node back into code and description text. GoInnerLevel opens a second viewer one
 * level deeper with the same filters and options. CalcCustomTotal owner-draws the total cells of
 * the remaining-balance columns, netting credit totals against debit totals.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Data;
using MGS.Infra;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Janus.Windows.GridEX;
using EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	/// <summary>
	/// Ledger-specific viewer; the base class drives these overrides, and FinAccLevel decides which
	/// account level is read, titled and listed.
	/// </summary>
	public class RptWinViewerFinRptLedger :  RptTransBaseWinViewer
	{

		public RptWinViewerFinRptLedger()
		{
			// Default title; SetReportTitle replaces it with a level-specific one once FinAccLevel
			// is above zero.
			ReportTitle = "نمايش گزارش دفاتر";
		}

		public override void InitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gr)
		{
			// Row-number column with no DataMember, so its text is drawn by the grid rather than
			// bound to data.
			UltraGridColumn Row = new UltraGridColumn();
			Row.Caption = "رديف";
			Row.EditType = EditType.LabelView;
			Row.OwnerDrawnMode = ColumnOwnerDrawnMode.DrawText;
			// Widths are integer percentages of gr.Width, e.g. 800 * 5 / 100 = 40 pixels; the
			// visible fixed columns add up to 115 percent and each optional group adds 20 or 40
			// more.
			Row.Width = (gr.Width * 5) / 100;
			Row.HeaderAlignment = TextAlignment.Center;
			Row.DataMember = "";
			Row.Key = "GRIDROW";
			gr.Columns.Add(Row);
			
			// Zero-width hidden columns keep the account, transaction and transaction-row ids on
			// every row without showing them.
			Row = new UltraGridColumn();
			Row.Caption = "ID سرفصل";
			Row.Width = 0;
			Row.Visible = false;
			Row.Key = "ROWKEY";
			Row.DataMember = "FinAccID";
			gr.Columns.Add(Row);

			Row = new UltraGridColumn();		
			Row.Caption = "مشخصه سند";			
			Row.Width = 0;
			Row.DataMember = "TransID";
			Row.Visible = false;
			Row.Key = "TRANSID";
			gr.Columns.Add(Row);

			Row = new UltraGridColumn();		
			Row.Caption = "مشخصه رديف سند";			
			Row.Width = 0;
			Row.DataMember = "TransRowID";
			Row.Visible = false;
			Row.Key = "TRANSROWID";
			gr.Columns.Add(Row);

			Row = new UltraGridColumn();
			Row.Caption = "شماره سند";
			Row.Width = (gr.Width * 15) / 100;
			Row.DataMember = "TransNo";
			gr.Columns.Add(Row);
			//
			// TransDateSolar column
			//
			Row = new UltraGridColumn();
			Row.EditType = EditType.PersianDate;
			Row.OwnerDrawnMode = ColumnOwnerDrawnMode.DrawText;
			Row.Caption = "تاريخ سند";
			Row.Width = (gr.Width * 15) / 100;
			Row.DataMember = "TransDate";
			gr.Columns.Add(Row);

            // Description column keyed "ToTalSummerize" and drawn as AllText, unlike the plain
            // number and date columns around it.
            Row = new UltraGridColumn();
			Row.Caption = "شرح سند";
			Row.Width = (gr.Width * 40) / 100;
            Row.DataMember = "TransDesc";
			Row.Key = "ToTalSummerize";
			Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
			gr.Columns.Add(Row);

            // Debit and credit columns are summed by the grid itself; their keys are the cells
            // that CalcTotalRemCredit and CalcTotalRemDebit read from the total row.
            Row = new UltraGridColumn();
			Row.Caption = "بدهکار";
			Row.Width = (gr.Width * 10) / 100;
            Row.Key = "DebitPrice";
            Row.DataMember = "DebitPrice";
			Row.FormatMode = FormatMode.UseIndex;
			Row.FormatString = App.finAccSysInfo.PriceValFormat;
			Row.AggregateFunction = AggregateFunction.Sum;
			Row.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(Row);

			Row = new UltraGridColumn();
			Row.Caption = "بستانکار";
			Row.Width = (gr.Width * 10) / 100;
			Row.Key = "CreditPrice";
			Row.DataMember = "CreditPrice";
			Row.FormatMode = FormatMode.UseIndex;
			Row.FormatString = App.finAccSysInfo.PriceValFormat;
			Row.AggregateFunction = AggregateFunction.Sum;
			Row.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(Row);

			// Remaining-balance columns: their keys are the ones CalcCustomTotal matches, so their
			// total cells show a net figure drawn by hand instead of the plain sum.
			Row = new UltraGridColumn();
			Row.Caption = "بدهکار";
			Row.Width = (gr.Width * 10) / 100;
			Row.DataMember = "RemDebitPrice";
			Row.FormatMode = FormatMode.UseIndex;
			Row.FormatString = App.finAccSysInfo.PriceValFormat;
			Row.Key = "RemDebitPriceShow";
			Row.AggregateFunction = AggregateFunction.Sum;
			Row.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
			gr.Columns.Add(Row);

			Row = new UltraGridColumn();
			Row.Caption = "بستانکار";
			Row.Width = (gr.Width * 10) / 100;
			Row.DataMember = "RemCreditPrice";
			Row.FormatMode = FormatMode.UseIndex;
			Row.FormatString = App.finAccSysInfo.PriceValFormat;
            Row.Key = "RemCreditPriceShow";
			Row.AggregateFunction = AggregateFunction.Sum;
			Row.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
			gr.Columns.Add(Row);

			// Document number and date columns appear only when the show-document option key is
			// selected; GetReportFileName checks the same key.
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey))
			{
				Row = new UltraGridColumn();
				Row.DataMember=Data.Base.FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName;
				Row.Caption = "شماره مدرک";
                Row.Key = "DocNo";
				Row.Width = (gr.Width * 10) / 100;
				Row.HeaderAlignment = TextAlignment.Center;
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.DataMember=Data.Base.FinTransactionRowTableBase.FinTransactionsDDate.ColumnName;
				Row.EditType = EditType.PersianDate;
				Row.OwnerDrawnMode = ColumnOwnerDrawnMode.DrawText;
				Row.Caption = "تاريخ مدرک";
                Row.Key = "DocDate";
				Row.Width = (gr.Width * 10) / 100;
				Row.HeaderAlignment = TextAlignment.Center;
				gr.Columns.Add(Row);
			}
			
			// Quantity columns use format "#", so a zero quantity formats as an empty string
			// rather than "0".
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowCountColumn().strKey))
			{
				Row = new UltraGridColumn();
				Row.Caption = "تعداد بدهکار";
				Row.Width = (gr.Width * 10) / 100;
                Row.Key = "SumDebitQty";
                Row.DataMember = "DebitQty";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = "#";
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = "#";
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.Caption = "تعداد بستانکار";
				Row.Width = (gr.Width * 10) / 100;
                Row.Key = "SumCreditQty";
                Row.DataMember = "CreditQty";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = "#";
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = "#";
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.Caption = "مانده بدهکار";
				Row.Width = (gr.Width * 10) / 100;
				Row.DataMember = "RemDebitQty";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = "#";
				Row.Key = "RemDebitQtyShow";
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = "#";
				Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.Caption = "مانده بستانکار";
				Row.Width = (gr.Width * 10) / 100;
				Row.DataMember = "RemCreditQty";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = "#";
                Row.Key = "RemCreditQtyShow";
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = "#";
				Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
				gr.Columns.Add(Row);
			}
			// Currency columns use CurrencyFormat for both cells and totals; their Sum keys feed
			// the currency remainder calculations.
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowCurrencyColumn().strKey))
			{
				Row = new UltraGridColumn();
				Row.Caption = "ارز بدهکار";
				Row.Width = (gr.Width * 10) / 100;
                Row.Key = "SumDebitCurrency";
                Row.DataMember = "DebitCurrency";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = App.finAccSysInfo.CurrencyFormat;
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.Caption = "ارز بستانکار";
				Row.Width = (gr.Width * 10) / 100;
                Row.Key = "SumCreditCurrency";
                Row.DataMember = "CreditCurrency";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = App.finAccSysInfo.CurrencyFormat;
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.Caption = "مانده ارز بدهکار";
				Row.Width = (gr.Width * 10) / 100;
                Row.Key = "RemDebitCurrencyShow";
                Row.DataMember = "RemDebitCurrency";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = App.finAccSysInfo.CurrencyFormat;
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
				Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
				gr.Columns.Add(Row);

				Row = new UltraGridColumn();
				Row.Caption = "مانده ارز بستانکار";
				Row.Width = (gr.Width * 10) / 100;
				Row.Key = "RemCreditCurrencyShow";
                Row.DataMember = "RemCreditCurrency";
				Row.FormatMode = FormatMode.UseIndex;
				Row.FormatString = App.finAccSysInfo.CurrencyFormat;
				Row.AggregateFunction = AggregateFunction.Sum;
				Row.TotalFormatString = App.finAccSysInfo.CurrencyFormat;
				Row.OwnerDrawnMode = ColumnOwnerDrawnMode.AllText;
				gr.Columns.Add(Row);
			}
		}
		

		/// <summary>
		/// Calls base.GetData first, then asks the ledger query for rows at FinAccLevel, passing
		/// each ArrayList through GetCodesList; the three false flags and IncludeTransType are
		/// passed as they stand, and the table's DefaultView is returned.
		/// </summary>
		public override DataView GetData(ArrayList FinCodes , ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes ,bool IncludeTransType)
		{
			Cursor.Current=Cursors.WaitCursor;			
			base.GetData(FinCodes , FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes ,IncludeTransType); 
			DataTable dt = new DataTable();;
			FinReportsBFL objFinReport = new FinReportsBFL();
            dt = objFinReport.GetLedgerInfo(GetCodesList(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, FinAccLevel, false,false,false,GetCodesList(FinTransTypes),IncludeTransType);
			Cursor.Current=Cursors.Default;			
			return dt.DefaultView;
		}

		/// <summary>
		/// Levels is zero-based while FinAccLevel starts at 1, so level 2 reads Levels[1]; at level
		/// 0 or below the title is left unchanged.
		/// </summary>
		public override void SetReportTitle()
		{

			if(FinAccLevel>0)
				ReportTitle =" نمايش گزارش دفاتر"+ App.finAccSysInfo.Levels[FinAccLevel - 1].LevelName;
		}

		
		/// <summary>
		/// trNode.Tag holds the FinAccID string set by FillNavigationTree; the row is looked up by
		/// that id and the result is complete code, two spaces, complete description, or an empty
		/// string when no row is found.
		/// </summary>
		public override string GetCodeDesc(TreeNode trNode)
		{
			string strCode = "";
			FinAccCodesBFL objBFL = new FinAccCodesBFL();
            Identity ID = new Identity(Data.Base.FinAccCodesTableBase.FinAccID);
			ID.Columns[0].Value = trNode.Tag;
			DataRowBase dr = objBFL.GetByID(ID);
			if(dr != null)
                strCode = dr[Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString()
                            + "  " + dr[Data.Base.FinAccCodesTableBase.FinAccCompleteDesc.ColumnName].ToString();

			return strCode;
		}

		/// <summary>
		/// AppointmentFinAccLastLevel runs first so FinAccLastLevel reflects the current selection;
		/// at the last level nothing opens and false is returned, otherwise a new ledger report one
		/// level down is shown as an MDI child and true is returned.
		/// </summary>
		public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters ,long FinPeriod ,long StartTransNo ,long EndTransNo , Form frmParent,ArrayList SelectedFinTypes,bool IncludeFinTypes)
		{
			AppointmentFinAccLastLevel(SelectedFinCodes);
			if(FinAccLastLevel)
			{
				return false;
			}
			else
			{

				// The new report gets FinAccLevel + 1, e.g. a level 2 viewer opens level 3, and
				// the same SelectedOptionsKey, so both windows show the same optional column
				// groups.
				FinRptLedger rptLed = new FinRptLedger();
				FinReportViewerWin Vwd = new FinReportViewerWin();
				rptLed.winViewer.SelectedOptionsKey = SelectedOptionsKey;
				Vwd.MdiParent = frmParent;
				rptLed.FinAccLevel = FinAccLevel + 1;
				Vwd.rptTrans = rptLed;
				// All filters are handed on unchanged; only the level differs between the two
				// viewers.
				Vwd.SelectedFinCenters = SelectedFinCenters;
				Vwd.SelectedFinCodes = SelectedFinCodes;
                Vwd.SelectedFinTransType = SelectedFinTypes ;
                Vwd.IncludeTransType = IncludeFinTypes ;
				Vwd.FinPeriod = FinPeriod ;
				Vwd.StartTransNo = StartTransNo ;
				Vwd.EndTransNo = EndTransNo ;
				Vwd.Show();
				return true;
			}
		}

		/// <summary>
		/// The form is shown before the transaction is loaded, and the row is selected only after
		/// LoadTransaction so that transRowID can be found among the loaded rows.
		/// </summary>
		public override void GoToTransaction(long transID, long transRowID, Form frmParent)
		{
			FinTransaction frmTransaction = new FinTransaction();
			frmTransaction.MdiParent = frmParent;
			frmTransaction.Show();
			frmTransaction.LoadTransaction(transID);
			frmTransaction.SelectThisTransRow(transRowID);
		}
		/// <summary>
		/// Replaces the tree contents with the accounts of the current level, using the code length
		/// returned by GetCompleteLevelLen for FinAccLevel.
		/// </summary>
		public override bool FillNavigationTree(TreeView tvwNavigation, ArrayList Codes)
		{
			TreeNode trNode= new TreeNode();
			tvwNavigation.Nodes.Clear();
			DataTable dt = new DataTable();
			FinReportsBFL objFinReport = new FinReportsBFL();
			dt = objFinReport.GetFinCodesList(GetCodesList(Codes),App.finAccSysInfo.GetCompleteLevelLen(FinAccLevel,3));
			foreach (DataRow dr in dt.Rows)
			{
				trNode = new TreeNode();
                // The Tag stores FinAccID as a string, which GetCodeDesc later puts into the
                // lookup identity.
                trNode.Tag = dr[Data.Base.FinAccCodesTableBase.FinAccID.ColumnName].ToString();
                // Text joins the Persian name and the complete code with no separator between
                // them.
                trNode.Text = dr[Data.Base.FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString()
                                + dr[Data.Base.FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
				tvwNavigation.Nodes.Add(trNode);
			}
			tvwNavigation.ExpandAll();
			// The first node is selected only when the query returned rows; an empty result leaves
			// the tree empty with nothing selected.
			if(tvwNavigation.Nodes.Count > 0)
				tvwNavigation.SelectedNode = tvwNavigation.Nodes[0];
			// The print menu is enabled and true returned even when no accounts were found.
			HavePrintMenu = true ;	
			return true;
		}

		/// <summary>
		/// Each remaining-balance key picks its own remainder calculation; any other key keeps
		/// dTotal at 0. Quantity columns switch to "#", so a zero quantity total draws as empty
		/// text, while price and currency columns use PriceValFormat.
		/// </summary>
		public override void CalcCustomTotal(DrawGridAreaEventArgs e)
		{
			double dTotal = 0;
			string format = App.finAccSysInfo.PriceValFormat;
            if (e.Column.Key == "RemCreditPriceShow")
            {
                dTotal = CalcTotalRemCredit(e.Row);
            }
            if (e.Column.Key == "RemDebitPriceShow")
            {
                dTotal = CalcTotalRemDebit(e.Row);
            }
            if (e.Column.Key == "RemCreditQtyShow")
            {
                dTotal = CalcTotalRemCreditQty(e.Row);
                format = "#";
            }
            if (e.Column.Key == "RemDebitQtyShow")
            {
                dTotal = CalcTotalRemDebitQty(e.Row);
                format = "#";
            }
                if (e.Column.Key == "RemCreditCurrencyShow")
            {
                dTotal = CalcTotalRemCreditCurrency(e.Row);
            }
            if (e.Column.Key == "RemDebitCurrencyShow")
            {
                dTotal = CalcTotalRemDebitCurrency(e.Row);
            }
			
			// e.Handled is set after drawing so the grid does not paint its own summed total over
			// the netted value. Example: credit 500 and debit 300 draw 200 under
			// RemCreditPriceShow and 0 under RemDebitPriceShow.
			string total = dTotal.ToString(format);
			e.PaintBackground();
			e.Graphics.DrawString(total,e.Font,e.ForeBrush,e.Bounds,e.StringFormat);
			e.Handled = true;
		}

		/// <summary>
		/// Reads the credit and debit currency totals from the given row, treating null or DBNull
		/// as 0, and returns how far credit exceeds debit, else 0; credit 1200 and debit 1500
		/// return 0.
		/// </summary>
		private double CalcTotalRemCreditCurrency(GridEXRow gr)
		{
            double armand = 0;
            double badehkar = 0;

            if (gr.Cells["SumCreditCurrency"].Value != null && gr.Cells["SumCreditCurrency"].Value != DBNull.Value)
            {
                armand = Convert.ToDouble(gr.Cells["SumCreditCurrency"].Value);
            }
            if (gr.Cells["SumDebitCurrency"].Value != null && gr.Cells["SumDebitCurrency"].Value != DBNull.Value)
            {
                badehkar = Convert.ToDouble(gr.Cells["SumDebitCurrency"].Value);
            }
            if (armand > badehkar)
                armand -= badehkar;
            else
                armand = 0;
            return armand;
		}
		
		/// <summary>
		/// Mirror of CalcTotalRemCreditCurrency: returns how far debit exceeds credit, so credit
		/// 1200 and debit 1500 return 300; equal totals return 0 from both.
		/// </summary>
		private double CalcTotalRemDebitCurrency(GridEXRow gr)
		{
            double armand = 0;
            double badehkar = 0;

            if (gr.Cells["SumCreditCurrency"].Value != null && gr.Cells["SumCreditCurrency"].Value != DBNull.Value)
            {
                armand = Convert.ToDouble(gr.Cells["SumCreditCurrency"].Value);
            }
            if (gr.Cells["SumDebitCurrency"].Value != null && gr.Cells["SumDebitCurrency"].Value != DBNull.Value)
            {
                badehkar = Convert.ToDouble(gr.Cells["SumDebitCurrency"].Value);
            }
            if (badehkar > armand)
                badehkar -= armand;
            else
                badehkar = 0;
            return badehkar;
        }


		/// <summary>
		/// Quantity remainder on the credit side: credit total minus debit total when credit is
		/// larger, else 0; missing cells count as 0.
		/// </summary>
		private double CalcTotalRemCreditQty(GridEXRow gr)
		{
            double armand = 0;
            double badehkar = 0;

            if (gr.Cells["SumCreditQty"].Value != null && gr.Cells["SumCreditQty"].Value != DBNull.Value)
            {
                armand = Convert.ToDouble(gr.Cells["SumCreditQty"].Value);
            }
            if (gr.Cells["SumDebitQty"].Value != null && gr.Cells["SumDebitQty"].Value != DBNull.Value)
            {
                badehkar = Convert.ToDouble(gr.Cells["SumDebitQty"].Value);
            }
            if (armand > badehkar)
                armand -= badehkar;
            else
                armand = 0;
            return armand;	
		}

		
		/// <summary>
		/// Quantity remainder on the debit side: debit total minus credit total when debit is
		/// larger, else 0, so at most one of the two quantity remainders is non-zero.
		/// </summary>
		private double CalcTotalRemDebitQty(GridEXRow gr)
		{
            double armand = 0;
            double badehkar = 0;

            if (gr.Cells["SumCreditQty"].Value != null && gr.Cells["SumCreditQty"].Value != DBNull.Value)
            {
                armand = Convert.ToDouble(gr.Cells["SumCreditQty"].Value);
            }
            if (gr.Cells["SumDebitQty"].Value != null && gr.Cells["SumDebitQty"].Value != DBNull.Value)
            {
                badehkar = Convert.ToDouble(gr.Cells["SumDebitQty"].Value);
            }
            if (badehkar > armand)
                badehkar -= armand;
            else
                badehkar = 0;
            return badehkar;	
		}
		
		/// <summary>
		/// Price remainder on the credit side, read from the CreditPrice and DebitPrice total
		/// cells; credit 500 and debit 300 give 200.
		/// </summary>
		private double CalcTotalRemCredit(GridEXRow gr)
		{
			double armand = 0;
			double badehkar = 0;

			if(gr.Cells["CreditPrice"].Value != null && gr.Cells["CreditPrice"].Value != System.DBNull.Value)
			{
                armand = Convert.ToDouble(gr.Cells["CreditPrice"].Value);
			}
            if (gr.Cells["DebitPrice"].Value != null && gr.Cells["DebitPrice"].Value != System.DBNull.Value)
			{
                badehkar = Convert.ToDouble(gr.Cells["DebitPrice"].Value);
			}
			if(armand>badehkar)
				armand -= badehkar;
			else
				armand=0;
			return armand;
		}
		
		/// <summary>
		/// Price remainder on the debit side from the same two cells; credit 500 and debit 300 give
		/// 0, credit 300 and debit 500 give 200.
		/// </summary>
		private double CalcTotalRemDebit(GridEXRow gr)
		{
			double armand = 0;
			double badehkar = 0;

            if (gr.Cells["CreditPrice"].Value != null && gr.Cells["CreditPrice"].Value != System.DBNull.Value)
			{
                armand = Convert.ToDouble(gr.Cells["CreditPrice"].Value);
			}
            if (gr.Cells["DebitPrice"].Value != null && gr.Cells["DebitPrice"].Value != System.DBNull.Value)
			{
                badehkar = Convert.ToDouble(gr.Cells["DebitPrice"].Value);
			}
			if(badehkar>armand)
				badehkar-=armand;
			else
				badehkar=0;
			return badehkar;
		}

        /// <summary>
        /// A report definition file name is returned only when the document columns option is
        /// selected; otherwise an empty string is returned.
        /// </summary>
        public override string GetReportFileName()
        {
            if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey))
            {
                return "LedgerDocCol.rdlc";
            }
            else return "";
        }
       

	}
}
