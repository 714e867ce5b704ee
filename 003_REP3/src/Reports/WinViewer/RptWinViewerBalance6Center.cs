/*
 * Shows a six-column trial balance grouped by cost center in a grid. For each center it shows
 * debit and credit turnover and debit and credit remainder, and each of those four columns has a
 * summed total. InitGrid lays out the columns, and their DataMember names must match the columns
 * of the table that GetData fetches. GetData loads the rows and filters them by the chosen
 * remainder side and by whether accounts with no transactions are wanted. GoInnerLevel opens a
 * detail balance report, split per center, in a new MDI preview window.
 */
namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	#region "Using"

	using System;
	using System.Data;
	using System.Collections;
	using System.Windows.Forms;


	using Dalvonor.Treasury.Data;
	using Dalvonor.Treasury.Data.Base;
	using Dalvonor.Treasury.BizFacadeLayer;

	using MGS.Infra.UI.Controls.Ultra.Grid;
	using MGS.Infra.UI.Messages;
	using MGS.Infra.Common.Utils;
	using MGS.Data;

	using Janus.Windows.GridEX;

	#endregion




	#region 'Win Viewer RptBalanceWinViewer ' 
	public class RptWinViewerBalance6Center : RptBalanceWinViewer
	{
		
		public RptWinViewerBalance6Center()
		{
		}


        #region IRptWinViewer Members

        /// <summary>
        /// Builds the columns in display order. Widths are percentages of the grid width and add up
        /// to 100 (5+15+40+4×10). The multiply comes before the integer divide, so a 1000-pixel
        /// grid gives the row column 1000*5/100 = 50 rather than truncating to 0.
        /// </summary>
        public override void InitGrid(UltraGrid gr)
		{
			#region Row
			
			// Row-number column with no data member; the grid fills it by sequence.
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

			// Hidden center ID column under the key ROWKEYCENTER, kept so the row's center can be
			// read without showing it.
			clmCol = new UltraGridColumn();
			clmCol.Caption = "ID مرکز";
			clmCol.Width = 0;
			clmCol.Visible = false;
			clmCol.Key = "ROWKEYCENTER";
			clmCol.DataMember = FinAccCentersTableBase.FinAccCenterID.ColumnName;
			gr.Columns.Add(clmCol);

			clmCol = new UltraGridColumn();
			clmCol.Caption = "کد مرکز";
			clmCol.Width = gr.Width * 15 / 100;
			clmCol.DataMember = FinAccCentersTableBase.FinAccCenterCode.ColumnName;
			clmCol.Key = "FinAccCode";
			gr.Columns.Add(clmCol);
				
			clmCol = new UltraGridColumn();
			clmCol.Caption = "شرح مرکز";
			clmCol.Width = gr.Width * 40 / 100;
			clmCol.DataMember = FinAccCentersTableBase.FinAccCenterPersianName.ColumnName;
			clmCol.Key = "FinAccPersianName";
			clmCol.OwnerDrawnMode = ColumnOwnerDrawnMode.Custom;
			gr.Columns.Add(clmCol);
				
			clmCol = new UltraGridColumn();
			clmCol.Caption = "بدهکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.DataMember = "SumDebitPrice";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.AggregateFunction = AggregateFunction.Sum;
			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(clmCol);	

			clmCol = new UltraGridColumn();
			clmCol.Caption = "بستانکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.DataMember = "SumCreditPrice";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.AggregateFunction = AggregateFunction.Sum;
			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(clmCol);	

			// The two remainder columns reuse the debit and credit captions of the turnover
			// columns and differ only in the fields they bind to.
			clmCol = new UltraGridColumn();
			clmCol.Caption = "بدهکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.DataMember = "SumDebitRemainder";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.AggregateFunction = AggregateFunction.Sum;
			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(clmCol);	

			clmCol = new UltraGridColumn();
			clmCol.Caption = "بستانکار";
			clmCol.Width = gr.Width * 10 / 100;
			clmCol.DataMember = "SumCreditRemainder";
			clmCol.FormatMode = FormatMode.UseIndicatorFormat;
			clmCol.FormatString = App.finAccSysInfo.PriceValFormat;
			clmCol.AggregateFunction = AggregateFunction.Sum;
			clmCol.TotalFormatString = App.finAccSysInfo.PriceValFormat;

			gr.Columns.Add(clmCol);		
		}

        public override DataView GetData(ArrayList FinCodes, ArrayList FinCenters, long PeriodID, long StartTransNo, long EndTransNo, ArrayList FinTransTypes, bool IncudeTransType)
		{
			// The result of base.GetData is discarded; the rows shown come only from
			// GetBalance8CenterInfo below. That call is given the center and transaction-type
			// lists but not FinCodes.
			DataTable _tblBalance6Info = new DataTable();
			Cursor.Current = Cursors.WaitCursor;
			base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes, IncudeTransType);
			FinReportsBFL _tblBalance6InfoBFL = new FinReportsBFL();
			_tblBalance6Info = _tblBalance6InfoBFL.GetBalance8CenterInfo(this.GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo, this.GetCodesList(FinTransTypes), IncudeTransType);


			DataView _dataViewBalance8 = _tblBalance6Info.DefaultView;

			// Starts from any filter already on the view and joins each extra condition with AND.
			string strRowFilter = _dataViewBalance8.RowFilter.Trim();
			if(strRowFilter != "")
				strRowFilter += " AND ";
			// Remainder filter: AllAcc keeps rows with either remainder above zero, and the debit
			// or credit side keeps only rows with that remainder above zero. Any other value adds
			// no condition here.
			switch(Convert.ToInt16(this.RemainderTypeFilter))
			{
				case (int)ReportOptionsInfo.REMAINDERTYPE.AllAcc:
					strRowFilter += "(SumCreditRemainder > 0 OR SumDebitRemainder > 0)";
					break;
				case (int)ReportOptionsInfo.REMAINDERTYPE.DebitAccSide:
					strRowFilter += "SumDebitRemainder > 0";
					break;
				case (int)ReportOptionsInfo.REMAINDERTYPE.CreditAccSide :
					strRowFilter += "SumCreditRemainder > 0";
					break;				
			}
			// Unless the option for accounts without transactions is selected, rows with zero
			// debit and zero credit turnover are removed. For example, a center with SumDebitPrice
			// 0 and SumCreditPrice 0 is hidden.
			if(!this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
			{
				if(strRowFilter.Trim() != "")
					strRowFilter += " AND ";
				strRowFilter += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
			}
			_dataViewBalance8.RowFilter = strRowFilter;
			// The wait cursor set at the start is reset only here, after the filter is applied.
			Cursor.Current = Cursors.Default;
			return _dataViewBalance8;
		}

		public override void SetReportTitle()
		{
			// Levels is indexed from zero while FinAccLevel counts from one, so level 2 reads
			// Levels[1]. At level 0 or below the title is left unchanged.
			if(this.FinAccLevel > 0)
                ReportTitle = " نمايش گزارش تراز مراکز" + App.finAccSysInfo.Levels[this.FinAccLevel - 1].LevelName + " شش ستوني ";
		}

		/// <summary>
		/// Opens a new balance report with center-split options in its own preview window and
		/// always returns true. The new viewer gets this viewer's options key, then the
		/// accounts-by-centers key and per-center separation.
		/// </summary>
		public override bool GoInnerLevel(ArrayList SelectedFinCodes, ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent, ArrayList SelectedFinTransTypes, bool IncludeFinTypes)
		{
            base.AppointmentFinAccLastLevel(SelectedFinCodes);
			FinRptBalance6 frmBalance6 = new FinRptBalance6();
			FinReportViewerWin frmPreview = new FinReportViewerWin();
			((RptBalanceWinViewer)frmBalance6.winViewer).SelectedOptionsKey = this.SelectedOptionsKey;

			((RptBalanceWinViewer)frmBalance6.winViewer).SelectedOptionsKey.Add(ReportOptionsInfo.GetAccByCentersInfo().strKey);

			((RptBalanceWinViewer)frmBalance6.winViewer).SeprateForEveryCenterAcc = true;
			
			// The key is built from the new form's FinAccLevel as it stands here, before the
			// assignment below copies this viewer's level into it.
			frmBalance6.ReportKey = "Balance6_Center_Detail_" + frmBalance6.FinAccLevel.ToString().Trim();
			
			// The preview is shown as an MDI child of frmParent with the same codes, centers,
			// period, transaction-number range and type filter the caller passed in.
			frmPreview.MdiParent = frmParent;
			frmBalance6.FinAccLevel = FinAccLevel;
			frmPreview.rptTrans = frmBalance6;
			frmPreview.SelectedFinCenters = SelectedFinCenters;
			frmPreview.SelectedFinCodes = SelectedFinCodes;
			frmPreview.SelectedFinTransType = SelectedFinTransTypes;
			frmPreview.IncludeTransType = IncludeFinTypes;
			frmPreview.FinPeriod = FinPeriod;
			frmPreview.StartTransNo = StartTransNo;
			frmPreview.EndTransNo = EndTransNo;
			frmPreview.Show();
			return true;
		}
        #endregion

    }
	#endregion

}
