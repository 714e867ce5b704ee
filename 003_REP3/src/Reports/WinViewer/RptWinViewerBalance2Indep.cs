/*
 * Shows a balance report over independent account headings in a grid. InitGrid lays out the
 * columns, GetData fetches the rows through FinReportsBFL.GetBalance4IndepInfo and narrows them
 * with a DataView row filter, and GoInnerLevel opens a detail window for the selected rows. Each
 * column's DataMember must match a column name that GetBalance4IndepInfo returns, and the filter
 * strings use those same names. GetData reads RemainderTypeFilter and SelectedOptionsKey from the
 * inherited viewer, so both must be set before it runs.
 */
using MGS.Infra.UI.Controls.Ultra.Grid;
using System;
using System.Data;
using System.Collections;
using MGS.Infra.UI.Controls;
using Janus.Windows.GridEX;
using Dalvonor.Treasury.UI;
using Dalvonor.Treasury.Data.Base;
using Dalvonor.Treasury.BizFacadeLayer;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	public class RptWinViewerBalance2Indep : Dalvonor.Treasury.UI.Reports.WinViewer.RptBalanceWinViewer
	{
		#region constructors
		public RptWinViewerBalance2Indep()
		{
		}
		#endregion

		#region overriden methods
		public override void InitGrid(MGS.Infra.UI.Controls.Ultra.Grid.UltraGrid gr)
		{
			#region row parameters

			UltraGridColumn grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "رديف";
			grbRowParam.EditType = MGS.Infra.UI.Controls.Ultra.Grid.EditType.RowList;
			grbRowParam.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
			// Widths are integer percentages of the grid width, multiplied before dividing. With a
			// width of 1000 the visible columns get 50, 150, 400, 100 and 100. With a width of 333
			// this column gets 1665 / 100 = 16.
			grbRowParam.Width = gr.Width * 5 / 100;
			grbRowParam.HeaderAlignment = TextAlignment.Center;
			grbRowParam.DataMember = "";
			grbRowParam.Key = "GRIDROW";
			gr.Columns.Add(grbRowParam);

			#endregion

			grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "ID سرفصل";
			grbRowParam.Width = 0;
			grbRowParam.Visible = false;
			grbRowParam.Key = "ROWKEY";
			// This hidden column is keyed ROWKEY and bound to FinAccIndependentID, so it carries
			// each row's ID without showing it.
			grbRowParam.DataMember = FinAccIndependentCodesTableBase.FinAccIndependentID.ColumnName;
			gr.Columns.Add(grbRowParam);

			grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "کد سرفصل";
			grbRowParam.Width = gr.Width * 15 / 100;
			grbRowParam.DataMember = FinAccIndependentCodesTableBase.FinInDepCode.ColumnName;
			grbRowParam.Key = "FinAccCode";
			grbRowParam.OwnerDrawnMode = ColumnOwnerDrawnMode.Cells;
			grbRowParam.LeftReadingOrder = true;
			gr.Columns.Add(grbRowParam);

			grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "کد سرفصل پدر";
			grbRowParam.Width = 0;
			grbRowParam.Visible = false;
			grbRowParam.DataMember = "BeforeLevelCode";
			grbRowParam.Key = "BeforeLevelCode";
			gr.Columns.Add(grbRowParam);
			// The GridEXGroup is built from grbRowParam while it still refers to the hidden
			// BeforeLevelCode column. This block must therefore stay directly after that column is
			// added, and gr.Tables[0] must already exist.
			if (
				this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey)
				)
			{
				GridEXGroup grGroup = new GridEXGroup
					(grbRowParam);
				grGroup.GroupPrefix = "زير سرفصلهاي مرتبط با سرفصل : ";
				gr.Tables[0].Groups.Add(grGroup);
			}

			grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "شرح سرفصل";
			grbRowParam.Width = gr.Width * 40 / 100;
			grbRowParam.DataMember = FinAccIndependentCodesTableBase.FinInDepFarsiName.ColumnName;
			grbRowParam.Key = "FinAccPersianName";
			grbRowParam.OwnerDrawnMode = ColumnOwnerDrawnMode.Text;
			gr.Columns.Add(grbRowParam);

			grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "بدهکار";
			grbRowParam.Width = gr.Width * 10 / 100;
			grbRowParam.DataMember = "SumDebitRemainder";
			grbRowParam.FormatMode = FormatMode.UseStringFormat;
			grbRowParam.FormatString = App.finAccSysInfo.PriceValFormat;
			// The Sum aggregate adds a total for the column, and TotalFormatString makes that
			// total use the same price format as the cells.
			grbRowParam.AggregateFunction = AggregateFunction.Sum;
			grbRowParam.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(grbRowParam);

			grbRowParam = new UltraGridColumn();
			grbRowParam.Caption = "بستانکار";
			grbRowParam.Width = gr.Width * 10 / 100;
			grbRowParam.DataMember = "SumCreditRemainder";
			grbRowParam.FormatMode = FormatMode.UseStringFormat;
			grbRowParam.FormatString = App.finAccSysInfo.PriceValFormat;
			grbRowParam.AggregateFunction = AggregateFunction.Sum;
			grbRowParam.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(grbRowParam);
		}

		public override System.Data.DataView GetData(System.Collections.ArrayList FinCodes
			, System.Collections.ArrayList FinCenters
			, long PeriodID
			, long StartTransNo, long EndTransNo
			, System.Collections.ArrayList FinTransTypes
			, bool IncudeTransType)
		{
			DataTable result = new System.Data.DataTable();
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			// The base call gets the same arguments, but the view it returns is not kept. The rows
			// shown come only from GetBalance4IndepInfo below.
			base.GetData(FinCodes, FinCenters, PeriodID, StartTransNo, EndTransNo, FinTransTypes
				, IncudeTransType);

			FinReportsBFL BFL = new FinReportsBFL();

			// Each ArrayList of codes, centers and transaction types goes through GetCodesList
			// before it is passed on.
			result = BFL.GetBalance4IndepInfo(
				GetCodesList(FinCodes), GetCodesList(FinCenters), PeriodID, StartTransNo, EndTransNo
				, false, false, false, GetCodesList(FinTransTypes), IncudeTransType);

			DataView resultView = result.DefaultView;
			// The filter starts from whatever the view already holds. " AND " is added only when
			// that text is non-empty, so the next condition joins it correctly.
			string strRowFilter = resultView.RowFilter.Trim();
			if (strRowFilter != "")
				strRowFilter += " AND ";

			// A value of 1 keeps rows where either remainder is positive, 2 keeps only positive
			// debit remainders and 3 keeps only positive credit remainders. Any other value adds
			// no remainder condition.
			switch (Convert.ToInt16(RemainderTypeFilter))
			{
				case 1:
					strRowFilter += "(SumCreditRemainder > 0 OR SumDebitRemainder > 0)";
					break;
				case 2:
					strRowFilter += "SumDebitRemainder > 0";
					break;
				case 3:
					strRowFilter += "SumCreditRemainder > 0";
					break;
			}

			//اضافه شد که در صورت عدم انتخاب کد هاي حساب بدون گردش
			//کد حساب هايي که گردش هم ندارند نمايش داده نشوند
			if (
				!this.SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccWithoutTransactionInfo().strKey)
				)
			{
				if (strRowFilter.Trim() != "")
					strRowFilter += " AND ";
				// For example, with RemainderTypeFilter 2 and the option absent, the final filter
				// is "SumDebitRemainder > 0 AND (SumDebitPrice <> 0 OR SumCreditPrice <> 0)".
				strRowFilter += "(SumDebitPrice <> 0 OR SumCreditPrice <> 0)";
			}


			// Setting RowFilter only hides rows in the view; the table keeps all rows returned by
			// the query.
			resultView.RowFilter = strRowFilter;
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return resultView;
		}

		public override void SetReportTitle()
		{
			// The title is replaced only when FinAccLevel is above zero; at zero or below, the
			// title is left as it was.
			if (this.FinAccLevel > 0)
				this.ReportTitle = " نمايش گزارش تراز سرفصل هاي مستقل";
		}

		public override bool GoInnerLevel(System.Collections.ArrayList SelectedFinCodes
			, System.Collections.ArrayList SelectedFinCenters, long FinPeriod, long	StartTransNo
			, long EndTransNo, System.Windows.Forms.Form frmParent, ArrayList SelectedFinTransTypes, bool IncludeFinTypes)
		{
			// This runs on the selection as passed in, before the IDs are mapped to other IDs
			// below.
			AppointmentFinAccLastLevel(SelectedFinCodes);

			FinRptBalance2 FinRptBalance = new FinRptBalance2();
			FinReportViewerWin frmReport = new FinReportViewerWin();

			Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL BFL = new Dalvonor.Treasury.BizFacadeLayer.FinAccCodesBFL();

			System.Data.DataTable tbl = new System.Data.DataTable();
			System.Data.DataTable dtParams = new System.Data.DataTable();
			// GetFinAccDependIDForTheseIndepend takes a row collection, so the selected IDs are
			// wrapped in a one-column table, one row each, stored as strings.
			dtParams.Columns.Add("FinAccID");
			System.Data.DataRow NewRow;
			for (int i = 0; i < SelectedFinCodes.Count; i++)
			{
				NewRow = dtParams.NewRow();
				NewRow["FinAccID"] = (SelectedFinCodes[i]).ToString();
				dtParams.Rows.Add(NewRow);
			}

			tbl = BFL.GetFinAccDependIDForTheseIndepend(dtParams.Rows);

			System.Collections.ArrayList arrlFinCodes = new System.Collections.ArrayList();

			for (int i = 0; i < tbl.Rows.Count; i++)
			{
				// Only the first column of each returned row is kept, as a string. An empty result
				// leaves the new window with no selected codes.
				arrlFinCodes.Add(tbl.Rows[i][0].ToString());
			}

			FinRptBalance.winViewer.SelectedOptionsKey = this.SelectedOptionsKey;
			// The detail viewer receives this viewer's option keys plus the
			// separate-per-independent-account key, and its SeprateForEveryIndepAcc flag is turned
			// on.
			FinRptBalance.winViewer.SelectedOptionsKey.Add(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey);
			((RptBalanceWinViewer)FinRptBalance.winViewer).SeprateForEveryIndepAcc = true;

			// The key is built from FinRptBalance.FinAccLevel as it stands here, before this
			// viewer's level is copied into it below.
			FinRptBalance.ReportKey = "Balance2_Indep_Detail_" + FinRptBalance.FinAccLevel.ToString().Trim();

			frmReport.MdiParent = frmParent;
			FinRptBalance.FinAccLevel = this.FinAccLevel;
			frmReport.rptTrans = FinRptBalance;
			frmReport.SelectedFinCenters = SelectedFinCenters;
			frmReport.SelectedFinCodes = arrlFinCodes;
			frmReport.SelectedFinTransType = SelectedFinTransTypes;
			frmReport.IncludeTransType = IncludeFinTypes;
			frmReport.FinPeriod = FinPeriod;
			frmReport.StartTransNo = StartTransNo;
			frmReport.EndTransNo = EndTransNo;
			// The window opens as a non-modal MDI child of frmParent. The method returns true on
			// every path that reaches here.
			frmReport.Show();

			return true;
		}
		#endregion
	}
}
