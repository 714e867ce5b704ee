/*
 * Builds and fills a four-column balance grid over independent account headings. InitGrid lays out
 * an unbound row column, hidden id and parent-code columns, code and name, then four summed
 * amounts: debit and credit turnover followed by debit and credit remainder. When the
 * separate-per-account option is selected, rows are grouped under their parent code. GetData runs
 * the base GetData, fetches rows from the reports facade and narrows the returned view with a row
 * filter built from RemainderTypeFilter and the without-transaction option. GoInnerLevel maps the
 * chosen independent headings to dependent account ids and opens a detail four-column balance
 * window over those ids.
 */
using System;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Controls;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	/// <summary>
	/// گزارش تراز--(چهار ستوني) با سرفصل هاي مستقل
	/// </summary>
	public class RptWinViewerBalance4Indep : RptBalanceWinViewer
	{
		#region Constructor
		public RptWinViewerBalance4Indep()
		{
		}
		#endregion
		#region Classes By Override Method
		/// <summary>
		/// Widths are integer percentages of the current grid width, and the visible columns add up
		/// to 5+15+40+10*4 = 100 percent. For a 1000-pixel grid this gives 50 for the row column,
		/// 150 for the code, 400 for the name and 100 for each amount. Hidden columns get width 0.
		/// </summary>
		public override void InitGrid(UltraGrid gr)
		{
			// The empty DataMember leaves this column unbound, so its cells are not filled from
			// the data source. It is owner-drawn and keyed "GRIDROW".
			UltraGridColumn OrderColumn = new UltraGridColumn();
			OrderColumn.Caption = "رديف";
			OrderColumn.EditType = EditType.IntegerEdit;
			OrderColumn.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawn;
			OrderColumn.Width = (gr.Width * 5) / 100;
			OrderColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			OrderColumn.DataMember = "";
			OrderColumn.Key = "GRIDROW";
			gr.Columns.Add(OrderColumn);

			// Hidden column bound to the independent heading id and keyed "ROWKEY", so each row
			// carries its id without showing it.
			UltraGridColumn colAccID = new UltraGridColumn();
			colAccID.Caption = "ID سرفصل";
			colAccID.Width = 0;
			colAccID.Visible = false;
			colAccID.Key = "ROWKEY";
			colAccID.DataMember = Data.Base.FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName ;
			gr.Columns.Add(colAccID);

			UltraGridColumn colCode = new UltraGridColumn();
			colCode.Caption = "کد سرفصل"; 
			colCode.Width = (gr.Width * 15) /100;
			colCode.DataMember = Data.Base.FinAccIndependentCodesTableBase.FinInDepCode.ColumnName ;;
			colCode.Key = "FinAccCode";
			colCode.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawn;
			colCode.LeftReadingOrder = true;
			gr.Columns.Add(colCode);

			// Hidden parent-code column bound to "BeforeLevelCode". It has to be in the grid
			// before the group below is built from it.
			UltraGridColumn colParentCode = new UltraGridColumn();
			colParentCode.Caption = "کد سرفصل پدر"; 
			colParentCode.Width = 0;
			colParentCode.Visible = false;
			colParentCode.DataMember = "BeforeLevelCode";
			colParentCode.Key = "BeforeLevelCode";
			gr.Columns.Add(colParentCode);

			// Grouping by parent code is added to the first table only when the
			// separate-per-account option key is in SelectedOptionsKey. Otherwise the grid stays
			// flat.
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
			{
				GridEXGroup firstGroup = new GridEXGroup(colParentCode);
				firstGroup.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
				gr.Tables[0].Groups.Add(firstGroup);
			}

			UltraGridColumn colName = new UltraGridColumn();
			colName.Caption = "شرح سرفصل"; 
			colName.Width =  (gr.Width * 40) /100;
			colName.DataMember  = Data.Base.FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
			colName.Key = "FinAccPersianName";
			colName.OwnerDrawnMode  = ColumnOwnerDrawnMode.MultiLine;
			gr.Columns.Add(colName);

			// Each amount column sums its values into a total row. Both the cells and the total
			// use the system price format.
			UltraGridColumn colDebit = new UltraGridColumn();
			colDebit.Caption = "بدهکار"; 
			colDebit.Width = (gr.Width * 10) /100;
			colDebit.DataMember = "SumDebitPrice"; 
			colDebit.FormatMode = FormatMode.UseStringFormat; 
			colDebit.FormatString = App.finAccSysInfo.PriceValFormat; 
			colDebit.AggregateFunction = AggregateFunction.Sum; 
			colDebit.TotalFormatString = App.finAccSysInfo.PriceValFormat; 
			gr.Columns.Add(colDebit);

			UltraGridColumn colCredit = new UltraGridColumn();
			colCredit.Caption = "بستانکار";
			colCredit.Width = (gr.Width * 10) /100;
			colCredit.DataMember  = "SumCreditPrice"; 
			colCredit.FormatMode = FormatMode.UseStringFormat; 
			colCredit.FormatString = App.finAccSysInfo.PriceValFormat; 
			colCredit.AggregateFunction = AggregateFunction.Sum; 
			colCredit.TotalFormatString = App.finAccSysInfo.PriceValFormat; 
			gr.Columns.Add(colCredit);

			// The remainder pair reuses the same debit and credit captions as the turnover pair.
			// The two pairs differ only in their position and in their bound fields.
			UltraGridColumn colRemDebit = new UltraGridColumn();
			colRemDebit.Caption = "بدهکار";
			colRemDebit.Width = (gr.Width * 10) /100;
			colRemDebit.DataMember  = "SumDebitRemainder";
			colRemDebit.FormatMode = FormatMode.UseStringFormat; 
			colRemDebit.FormatString = App.finAccSysInfo.PriceValFormat; 
			colRemDebit.AggregateFunction = AggregateFunction.Sum; 
			colRemDebit.TotalFormatString = App.finAccSysInfo.PriceValFormat; 
			gr.Columns.Add(colRemDebit);

			UltraGridColumn colRemCredit = new UltraGridColumn();
			colRemCredit.Caption = "بستانکار";
			colRemCredit.Width = (gr.Width * 10) /100;
			colRemCredit.DataMember  = "SumCreditRemainder"; 
			colRemCredit.FormatMode = FormatMode.UseStringFormat; 
			colRemCredit.FormatString = App.finAccSysInfo.PriceValFormat; 
			colRemCredit.AggregateFunction = AggregateFunction.Sum; 
			colRemCredit.TotalFormatString = App.finAccSysInfo.PriceValFormat; 			
			gr.Columns.Add(colRemCredit);
		}

		/// <summary>
		/// The base GetData runs first and its result is discarded. The wait cursor stays on until
		/// the filtered view is ready.
		/// </summary>
		public override System.Data.DataView GetData(System.Collections.ArrayList FinCodes , System.Collections.ArrayList FinCenters,long PeriodID,long StartTransNo,long EndTransNo,System.Collections.ArrayList FinTransTypes,bool IncudeTransType)
		{
			System.Data.DataTable dt = new System.Data.DataTable();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			base.GetData(FinCodes, FinCenters,PeriodID,StartTransNo,EndTransNo,FinTransTypes,IncudeTransType);
			Dalvonor.Treasury.BizFacadeLayer.FinReportsBFL rprt=new Dalvonor.Treasury.BizFacadeLayer.FinReportsBFL();
			// The three array lists pass through GetCodesList before they go to the facade, and
			// three fixed false flags are passed between the transaction range and the type list.
			dt = rprt.GetBalance4IndepInfo(GetCodesList(FinCodes),GetCodesList(FinCenters),PeriodID,StartTransNo,EndTransNo,false,false,false,GetCodesList(FinTransTypes),IncudeTransType);
			
			System.Data.DataView rdr = dt.DefaultView;
			// Any row filter already on the default view is kept. The new conditions are joined to
			// it with AND.
			string strFilter = rdr.RowFilter.Trim();
			
			if(strFilter!="") strFilter+=" AND ";

			// RemainderTypeFilter 1 keeps rows with any positive remainder, 2 keeps only a
			// positive debit remainder, and 3 keeps only a positive credit remainder. Any other
			// value adds no remainder condition.
			switch(System.Convert.ToInt16(RemainderTypeFilter))
			{
				case 1:
					strFilter+="(SumCreditRemainder > 0 OR SumDebitRemainder > 0)";
					break;
				case 2:
					strFilter+="SumDebitRemainder > 0";
					break;
				case 3:
					strFilter+="SumCreditRemainder > 0";
					break;
			}

			// Unless the option to show accounts without transactions is selected, rows with zero
			// debit and zero credit turnover are dropped. With type 2, for example, the filter
			// becomes "SumDebitRemainder > 0 AND (SumDebitPrice <> 0 OR SumCreditPrice <> 0)".
			if(!SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey))
			{
				if(strFilter.Trim()!="") strFilter+=" AND ";
				strFilter+= "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
			}

			rdr.RowFilter = strFilter;
			
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return rdr;
		}

		/// <summary>
		/// The title is set only for a positive FinAccLevel. Otherwise ReportTitle keeps whatever
		/// value it already had.
		/// </summary>
		public override void SetReportTitle()
		{
			if(FinAccLevel > 0)
				ReportTitle = " نمايش گزارش تراز سرفصل هاي مستقل";
		}

		/// <summary>
		/// Opens a detail window instead of drilling into the same report, and returns true on
		/// every path.
		/// </summary>
		public override bool GoInnerLevel(System.Collections.ArrayList SelectedFinCodes, System.Collections.ArrayList SelectedFinCenters, long FinPeriod, long StartTransNo, long EndTransNo, Form frmParent, System.Collections.ArrayList SelectedFinTransTypes, bool IncludeFinTypes)
		{
			AppointmentFinAccLastLevel(SelectedFinCodes);

			FinRptBalance4 rptBalance4 = new FinRptBalance4();
			FinReportViewerWin selectionDetailWin = new FinReportViewerWin();
			
			Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL accBFL = new Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL();
			System.Data.DataTable dt = new System.Data.DataTable();
			// The selected ids are copied as strings into a one-column table, because the facade
			// takes a row collection.
			System.Data.DataTable dtSelectedFinCode = new System.Data.DataTable();
			dtSelectedFinCode.Columns.Add("FinAccID");

			for(int i=0 ; i<SelectedFinCodes.Count; i++)
			{
				System.Data.DataRow newRow=dtSelectedFinCode.NewRow();
				newRow["FinAccID"]=SelectedFinCodes[i].ToString();
				dtSelectedFinCode.Rows.Add(newRow);
			}

			dt = accBFL.GetFinAccDependIDForTheseIndepend(dtSelectedFinCode.Rows);
			System.Collections.ArrayList alAllDependCodes = new System.Collections.ArrayList();

			// Only the first column of each returned row is read, giving the list of dependent
			// account ids.
			for(int i=0;i<dt.Rows.Count;i++)
			{
				alAllDependCodes.Add(dt.Rows[i][0].ToString());
			}

			rptBalance4.winViewer.SelectedOptionsKey = SelectedOptionsKey;
			// The separate-per-independent-account key is added to the options list now held by
			// the detail viewer, and its flag is set to true.
			rptBalance4.winViewer.SelectedOptionsKey.Add(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey);
			((RptBalanceWinViewer)(rptBalance4.winViewer)).SeprateForEveryIndepAcc = true;
			// The report key is built from rptBalance4.FinAccLevel as read here, before that level
			// is assigned below.
			rptBalance4.ReportKey = "Balance4_Indep_Detail_"+rptBalance4.FinAccLevel.ToString().Trim();

			selectionDetailWin.MdiParent = frmParent;
			rptBalance4.FinAccLevel = FinAccLevel;
			selectionDetailWin.rptTrans = rptBalance4;
			selectionDetailWin.SelectedFinCenters = SelectedFinCenters ;
			// The detail window receives the dependent ids found above, not the independent ids
			// that were selected.
			selectionDetailWin.SelectedFinCodes = alAllDependCodes;
			selectionDetailWin.SelectedFinTransType = SelectedFinTransTypes;
			selectionDetailWin.IncludeTransType = IncludeFinTypes;
			selectionDetailWin.FinPeriod = FinPeriod;
			selectionDetailWin.StartTransNo = StartTransNo;
			selectionDetailWin.EndTransNo = EndTransNo;
			selectionDetailWin.Show();
			return true;
		}

		#endregion

	}
}
