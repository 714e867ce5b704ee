/*
 * Shows a six-column balance report by reusing the eight-column grid and dropping its two total
 * turnover columns. The title comes from the configured name of the current account level.
 * Drill-down opens a further six-column window one level deeper until the last level is reached.
 * The report file is chosen from the selected option keys.
 */
using System;
using MGS.Infra.UI.Controls.Ultra.Grid;
using MGS.Infra.UI.Controls;
using System.Collections;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	/// <summary>
	/// گزارش تراز--(شش ستوني)
	/// </summary>
	public class RptWinViewerBalance6 : RptWinViewerBalance8
	{
		#region Constructor
		public RptWinViewerBalance6()
		{
		}
		#endregion
		#region Classes By Override Method
		public override void InitGrid(UltraGrid gr)
		{
			base.InitGrid(gr);
			// Each position is looked up by key right before its removal, so the index stays
			// correct after the first column is gone.
			gr.Columns.RemoveAt(gr.Columns.ThisKeyPosition ("SumDebit") );
			gr.Columns.RemoveAt(gr.Columns.ThisKeyPosition ("SumCredit") );
		}
		public override void SetReportTitle()
		{
			if(FinAccLevel > 0)
			{

				// Levels is zero-based, so level 1 reads Levels[0]. The guard above keeps the
				// index at or above zero.
				ReportTitle = " نمايش گزارش تراز"+App.finAccSysInfo.Levels[FinAccLevel-1].LevelName+" شش ستوني";
			}
		}
		
		/// <summary>
		/// Returns false once AppointmentFinAccLastLevel marks the last level. Otherwise it opens a
		/// new window at FinAccLevel + 1 with the same selection and returns true.
		/// </summary>
		public override bool GoInnerLevel(System.Collections.ArrayList SelectedFinCodes , System.Collections.ArrayList SelectedFinCenters ,long FinPeriod, long StartTransNo, long EndTransNo , Form frmParent, System.Collections.ArrayList SelectedFinTypes, bool IncludeFinTypes) 
		{
			AppointmentFinAccLastLevel(SelectedFinCodes);
			if(FinAccLastLevel )
			{
				return false;
			}
			else
			{
				FinRptBalance6 rptBalance6 = new FinRptBalance6();
				FinReportViewerWin selectionDetailWin = new FinReportViewerWin();

				rptBalance6.winViewer.SelectedOptionsKey = SelectedOptionsKey;
				
				selectionDetailWin.MdiParent = frmParent;
				rptBalance6.FinAccLevel = FinAccLevel +1;
				selectionDetailWin.rptTrans = rptBalance6;
				selectionDetailWin.SelectedFinCenters = SelectedFinCenters;
				selectionDetailWin.SelectedFinCodes = SelectedFinCodes ;
				selectionDetailWin.IncludeTransType = IncludeFinTypes;
				selectionDetailWin.SelectedFinTransType = SelectedFinTypes;
				selectionDetailWin.FinPeriod = FinPeriod;
				selectionDetailWin.StartTransNo = StartTransNo;
				selectionDetailWin.EndTransNo = EndTransNo;
				selectionDetailWin.Show();
				return true;
			}
		}

		public override void SetDefaultOptions()
		{
			if(SeprateForEveryIndepAcc)
			{
				SelectedOptionsKey.Add(ReportOptionsInfo.GetShowSeprateForEveryIndepAcc().strKey);
			}

			if(SeprateForEveryCenterAcc)
			{
				SelectedOptionsKey.Add(ReportOptionsInfo.GetAccByCentersInfo().strKey);
			}
		}
		/// <summary>
		/// The separate-per-account option is checked first, so it wins when both keys are present.
		/// Without either key an empty name is returned.
		/// </summary>
		public override string GetReportFileName()
		{
			
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowSeprateForEveryAcc().strKey))
			{
				return "Balance6SeprateAcc.rdlc" ;
			}
			else if (SelectedOptionsKey.Contains(ReportOptionsInfo.GetAccByCentersInfo().strKey))
			{
				return "Balance6ByCenter.rdlc" ;
			}
			else return "";
		}

		#endregion
	}
}
