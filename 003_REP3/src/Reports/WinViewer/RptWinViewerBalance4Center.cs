/*
 * Builds a center-balance report with four amount columns: debit and credit turnover followed by
 * debit and credit remainders. InitGrid lays out the grid columns. GetData fetches center rows
 * through FinReportsBFL.GetBalance4CenterInfo and returns a filtered DataView. SetReportTitle
 * names the report after the account level. GoInnerLevel opens a FinRptBalance4 drill-down in a
 * new MDI child window, handing over the caller's selections and adding the by-centers option.
 */
using System;
using System.Data;
using MGS.Infra.UI.Controls.Ultra.Grid;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base ; 

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	public class RptWinViewerBalance4Center : RptBalanceWinViewer 
	{
		public RptWinViewerBalance4Center() : base()
		{
		}

		/// <summary>
		/// Columns are added in display order. Their widths are shares of the grid width taken when
		/// the method runs, and the visible shares sum to 100 percent.
		/// </summary>
		public override void InitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gr)
		{
			UltraGridColumn col ;

			col = new UltraGridColumn() ;
			col.Caption = "رديف";
			col.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.RowNo;
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Cells;
			// With integer arithmetic on a grid 1000 wide, the columns come out as 50, 150 and
			// 400, then 100 for each amount column.
			col.Width = gr.Width * 5 / 100 ;
			col.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center ;
			col.DataMember = "";
			col.Key="GRIDROW";
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "ID مرکز";
			// This hidden zero-width column keeps each row's center ID available under the key
			// ROWKEYCENTER.
			col.Width = 0 ;
			col.Visible = false;
			col.Key = "ROWKEYCENTER" ; 
			col.DataMember = FinAccCentersTableBase.FinAccCenterID.ColumnName ;
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "کد مرکز";
			col.Width = gr.Width * 15 / 100 ;
			col.DataMember = FinAccCentersTableBase.FinAccCenterCode.ColumnName ;
			col.Key = "FinAccCode";
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "شرح مرکز";
			col.Width = gr.Width * 40 / 100 ;
			col.DataMember = FinAccCentersTableBase.FinAccCenterPersianName.ColumnName ;
			col.Key = "FinAccPersianName";
			// Only the name column has its owner-drawn mode set to Text. The row-number column
			// above uses Cells instead.
			col.OwnerDrawnMode = Janus.Windows.GridEX.ColumnOwnerDrawnMode.Text;
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "بدهکار";
			col.Width = gr.Width * 10 / 100 ;
			// The first debit/credit pair is bound to turnover (SumDebitPrice, SumCreditPrice).
			// The second pair, further down, is bound to remainders. Both pairs share captions, so
			// only the binding tells them apart.
			col.DataMember = "SumDebitPrice";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndicatorFormatString;
			col.FormatString = App.finAccSysInfo.PriceValFormat; 
			// The Sum aggregate puts a column total in the grid's total row, formatted with the
			// same price format as the cells.
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "بستانکار";
			col.Width = gr.Width * 10 / 100 ;
			col.DataMember = "SumCreditPrice";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndicatorFormatString;
			col.FormatString = App.finAccSysInfo.PriceValFormat; 
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "بدهکار";
			col.Width = gr.Width * 10 / 100 ;
			col.DataMember = "SumDebitRemainder";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndicatorFormatString;
			col.FormatString = App.finAccSysInfo.PriceValFormat; 
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(col);

			col = new UltraGridColumn() ;
			col.Caption = "بستانکار";
			col.Width = gr.Width * 10 / 100 ;
			col.DataMember = "SumCreditRemainder";
			col.FormatMode = Janus.Windows.GridEX.FormatMode.UseIndicatorFormatString;
			col.FormatString = App.finAccSysInfo.PriceValFormat; 
			col.AggregateFunction = Janus.Windows.GridEX.AggregateFunction.Sum;
			col.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(col);
		}

		/// <summary>
		/// Returns the default view of the fetched table. The row filter only hides rows, and the
		/// table keeps all of them.
		/// </summary>
		public override DataView GetData(System.Collections.ArrayList	FinCodes , System.Collections.ArrayList FinCenters, 
			long PeriodID, long StartTransNo, long	EndTransNo , System.Collections.ArrayList FinTransTypes , bool	IncudeTransType)
		{
			DataTable	dt = new DataTable();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// The base class step runs first with all arguments. After that, only the centers and
			// transaction types, converted by GetCodesList, go to the business layer.
			base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncudeTransType);
			FinReportsBFL	finRepList = new FinReportsBFL();
			dt = finRepList.GetBalance4CenterInfo( GetCodesList(FinCenters ) , PeriodID , StartTransNo , EndTransNo ,
				GetCodesList(FinTransTypes) , IncudeTransType);
			DataView dView = dt.DefaultView;
			string	filEx = dView.RowFilter.Trim();

			// If the view already has a filter, the new conditions are appended after an AND.
			if (filEx != "") filEx += " AND ";
			// RemainderTypeFilter is converted to a short and then matched. 1 keeps rows with a
			// positive debit or credit remainder, 2 keeps positive debit remainders, and 3 keeps
			// positive credit remainders. Any other value leaves the filter as it was.
			switch (Convert.ToInt16(RemainderTypeFilter))
			{
				case 1:
					filEx += "(SumCreditRemainder > 0 OR SumDebitRemainder > 0)";
					break;
				case 2:
					filEx += "SumDebitRemainder > 0" ;
					break;
				case 3:
					filEx += "SumCreditRemainder > 0" ;
					break;
				default:
					break;
			}

			// Without the without-transaction option, rows with zero debit and zero credit
			// turnover are hidden. For example, with RemainderTypeFilter 1 the filter reads
			// (SumCreditRemainder > 0 OR SumDebitRemainder > 0) AND (SumDebitPrice <> 0 OR
			// SumCreditPrice <> 0).
			if(!SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
			{
				if (filEx.Trim() != "") filEx += " AND ";
				filEx += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
			}
			dView.RowFilter = filEx ; 
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return dView;
		}

		public override void SetReportTitle()
		{
			// The level name comes from Levels[FinAccLevel - 1], so level 1 reads index 0. When
			// FinAccLevel is not positive, the title is not touched.
			if (FinAccLevel > 0) ReportTitle = " نمايش گزارش تراز مراکز" + App.finAccSysInfo.Levels[FinAccLevel - 1].LevelName + " چهار ستوني ";
		}

		/// <summary>
		/// Creates the detail report and its window, shows the window non-modally and always
		/// returns true.
		/// </summary>
		public override bool GoInnerLevel(System.Collections.ArrayList SelectedFinCodes , 
			System.Collections.ArrayList SelectedFinCenters , long FinPeriod , 
			long StartTransNo , long EndTransNo , System.Windows.Forms.Form frmParent , 
			System.Collections.ArrayList SelectedFinTransTypes , bool IncludeFinTypes)
		{
			// Runs with the selected codes before the inner report or its window is created.
			AppointmentFinAccLastLevel(SelectedFinCodes);

			FinRptBalance4 innerLevel = new Dalvonor.Treasury.UI.Reports.FinRptBalance4();
			FinReportViewerWin newWindow = new FinReportViewerWin();
			
			innerLevel.winViewer.SelectedOptionsKey = this.SelectedOptionsKey ;
			// The inner viewer takes this viewer's option keys and then adds the by-centers key.
			// The cast through object fails at run time unless winViewer is an
			// RptBalanceWinViewer.
			innerLevel.winViewer.SelectedOptionsKey.Add(ReportOptionsInfo.GetAccByCentersInfo().strKey);
			((RptBalanceWinViewer)(object)innerLevel.winViewer).SeprateForEveryCenterAcc = true ; 
			// The key is built from innerLevel's own FinAccLevel, read before it is overwritten
			// with this viewer's level below.
			innerLevel.ReportKey = "Balance4_Center_Detail_" + innerLevel.FinAccLevel.ToString().Trim() ; 


			newWindow.MdiParent = frmParent;
			innerLevel.FinAccLevel = this.FinAccLevel  ; 
			// The window gets the report and every selection passed in: centers, codes,
			// transaction types, the inclusion flag, the period and the transaction-number range.
			newWindow.rptTrans = innerLevel ;
			newWindow.SelectedFinCenters = SelectedFinCenters;
			newWindow.SelectedFinCodes = SelectedFinCodes;
			newWindow.SelectedFinTransType	= SelectedFinTransTypes	; 
			newWindow.IncludeTransType		= IncludeFinTypes		;
		
			newWindow.FinPeriod = FinPeriod ;
			newWindow.StartTransNo = StartTransNo ;
			newWindow.EndTransNo = EndTransNo ;
			newWindow.Show();
			return true;
		}
	}
}
