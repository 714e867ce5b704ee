/*
 * Lists accounting voucher rows with an extra detail-amount column beside debit and credit.
 * Optional document and cost-center columns are added from the selected option keys. GetData
 * fetches rows by period, transaction number range and transaction types.
 * FillNavigationTreeByTransList loads matching transaction headers as flat tree nodes that hold
 * the header id in Tag and the number as text. GetCodeDesc reads that Tag back to describe the
 * node, and GoToTransaction opens the transaction form for an id.
 */
using System;
using System.Collections;
using MGS.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Controls.Ultra.Grid;
using System.Windows.Forms;
using MGS.Infra.UI.Messages;
using System.Data;
using Janus.Windows.GridEX;

namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
	/// <summary>
	/// چاپ سند حسابداري با ستون مبلغ جزء
	/// </summary>
	public class RptWinViewerFinRptTransViewDetailCol : RptTransBaseWinViewer
	{
		#region Constructor
		public  RptWinViewerFinRptTransViewDetailCol()
		{
			ReportTitle = " چاپ سند با ستون مبلغ جزء";
		}
		#endregion
		#region Classes By Override Method
		/// <summary>
		/// The base columns take 5+10+30+15+15+15 = 90 percent of the grid width. The document
		/// option adds 30 and the center option adds 30 more, so with both selected the columns
		/// total 150 percent.
		/// </summary>
		public override void InitGrid(UltraGrid gr)
		{
			UltraGridColumn OrderColumn = new UltraGridColumn();
			OrderColumn.Caption = "رديف";
			OrderColumn.EditType = EditType.IntegerEdit;
			OrderColumn.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawn;
			OrderColumn.Width = (gr.Width * 5) / 100;
			OrderColumn.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			// The row column has no DataMember, so it is not bound to data. It is owner-drawn and
			// keyed "GRIDROW".
			OrderColumn.DataMember = "";
			OrderColumn.Key = "GRIDROW";
			gr.Columns.Add(OrderColumn);


			// Hidden column bound to "FinTransactionsHID" under the key "TRANSID", so each row
			// keeps its transaction header id.
			UltraGridColumn colTransID = new UltraGridColumn();
			colTransID.Caption = "مشخصه سند";
			colTransID.Width = 0;
			colTransID.Visible = false;
			colTransID.DataMember = "FinTransactionsHID";
			colTransID.Key = "TRANSID";
			gr.Columns.Add(colTransID);

			UltraGridColumn colCode = new UltraGridColumn();
			colCode.Caption = "کد سرفصل";
			colCode.Width = (gr.Width * 10) / 100;
			colCode.DataMember  = "FinAccCode";
			colCode.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawn;
			colCode.LeftReadingOrder = true;			
			gr.Columns.Add(colCode);

			UltraGridColumn colName = new UltraGridColumn();
			colName.Caption = "شرح سند"; 
			colName.Width = (gr.Width * 30) / 100;
			colName.DataMember   = "RowDescription";
			gr.Columns.Add(colName);

			// The detail, debit and credit amounts are each summed into a total row and use the
			// system price format.
			UltraGridColumn colDetailPrice = new UltraGridColumn();
			colDetailPrice.Caption = "مبلغ جزء";
			colDetailPrice.Width = (gr.Width * 15) / 100;
			colDetailPrice.DataMember = "DetailPrice";
			colDetailPrice.FormatMode = FormatMode.UseStringFormat; 
			colDetailPrice.FormatString = App.finAccSysInfo.PriceValFormat; 
			colDetailPrice.AggregateFunction =AggregateFunction.Sum; 
			colDetailPrice.TotalFormatString = App.finAccSysInfo.PriceValFormat;
			gr.Columns.Add(colDetailPrice);

			UltraGridColumn colDebit = new UltraGridColumn();
			colDebit.Caption = "بدهکار";
			colDebit.Width = (gr.Width * 15) / 100;
			colDebit.DataMember = "DebitPrice";
			colDebit.FormatMode = FormatMode.UseStringFormat; 
			colDebit.FormatString = App.finAccSysInfo.PriceValFormat; 
			colDebit.AggregateFunction = AggregateFunction.Sum; 
			colDebit.TotalFormatString = App.finAccSysInfo.PriceValFormat; 
			gr.Columns.Add(colDebit);

			UltraGridColumn colCredit = new UltraGridColumn();
			colCredit.Caption = "بستانکار";
			colCredit.Width  = (gr.Width * 15) / 100;
			colCredit.DataMember  = "CreditPrice";
			colCredit.FormatMode = FormatMode.UseStringFormat; 
			colCredit.FormatString = App.finAccSysInfo.PriceValFormat; 
			colCredit.AggregateFunction = AggregateFunction.Sum; 
			colCredit.TotalFormatString = App.finAccSysInfo.PriceValFormat; 
			gr.Columns.Add(colCredit);


			// The document number and date columns are added only when the show-document-columns
			// option is selected. The date column uses a date editor and owner drawing.
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetShowDocColumns().strKey))
			{
				UltraGridColumn colDocNo  = new UltraGridColumn();
				colDocNo.DataMember = Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDocNo.ColumnName;
				colDocNo.Caption = "شماره مدرک";
				colDocNo.Key="DocNo";
				colDocNo.Width = (gr.Width * 15) / 100;
				colDocNo.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				gr.Columns.Add(colDocNo);

				UltraGridColumn colDocDate = new UltraGridColumn();
				colDocDate.DataMember = Dalvonor.Treasury.Data.Base.FinTransactionRowTableBase.FinTransactionsDDate.ColumnName;
				colDocDate.EditType = EditType.DateEdit;
				colDocDate.OwnerDrawnMode = ColumnOwnerDrawnMode.OwnerDrawn;
				colDocDate.Caption = "تاريخ مدرک";
				colDocDate.Key="DocDate";
				colDocDate.Width = (gr.Width * 15) / 100;
				colDocDate.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				gr.Columns.Add(colDocDate);


			}

			// The center code and name columns are added only when the center-column option is
			// selected.
			if(SelectedOptionsKey.Contains(ReportOptionsInfo.GetHaveCenterColInfo().strKey))
			{
					
				UltraGridColumn colCenterCode  = new UltraGridColumn();
				colCenterCode.DataMember = Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterCode.ColumnName;
				colCenterCode.Caption = "کد مرکز";
				colCenterCode.Width = (gr.Width * 10) / 100;
				colCenterCode.HeaderAlignment = Janus.Windows.GridEX.TextAlignment.Center;
				gr.Columns.Add(colCenterCode);

				UltraGridColumn colCenterName  = new UltraGridColumn();
				colCenterName.DataMember=Dalvonor.Treasury.Data.Base.FinAccCentersTableBase.FinAccCenterPersianName.ColumnName;
				colCenterName.Caption = "نام مرکز";
				colCenterName.Width = (gr.Width * 20) / 100;
				gr.Columns.Add(colCenterName);
			}
		}

		/// <summary>
		/// FinCodes and FinCenters reach only the base GetData. The facade call filters by period,
		/// number range and transaction types alone, and the default view comes back with no row
		/// filter.
		/// </summary>
		public override System.Data.DataView GetData(
			System.Collections.ArrayList FinCodes , 
			System.Collections.ArrayList FinCenters ,
			long PeriodID ,
			long StartTransNo ,
			long EndTransNo ,
			System.Collections.ArrayList FinTransTypes, 
			bool IncludeTransType)
		{	
			System.Data.DataTable dt = new System.Data.DataTable();

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			base.GetData(FinCodes,FinCenters,PeriodID,StartTransNo,EndTransNo,FinTransTypes,IncludeTransType);

			Dalvonor.Treasury.BizFacadeLayer.FinReportsBFL rprt=new Dalvonor.Treasury.BizFacadeLayer.FinReportsBFL();
			dt = rprt.GetTransViewDetailCol(PeriodID,StartTransNo,EndTransNo,GetCodesList(FinTransTypes),IncludeTransType);

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return dt.DefaultView;
		}

		/// <summary>
		/// A negative transID is ignored. Otherwise the form is shown as an MDI child of frmParent
		/// and then loaded with the transaction.
		/// </summary>
		public override void GoToTransaction(long transID, long transRowID, Form frmParent)
		{
			if(transID < 0) 
				return;
			FinTransaction winFinTransaction = new FinTransaction();
			winFinTransaction.MdiParent = frmParent;
			winFinTransaction.Show();
			winFinTransaction.LoadTransaction(transID);
		}

		public override bool FillNavigationTreeByTransList(System.Windows.Forms.TreeView tvwNavigation ,long m_startTransNo , long m_endTransNo ,long m_PeriodID , System.Collections.ArrayList FinTransTypes, bool IncludeTransType)
		{
			// Both range bounds are inclusive: start 10 and end 12 select numbers 10, 11 and 12,
			// within the given period only.
			Criteria critTransFrom = Criteria.GreaterThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName,m_startTransNo);
			Criteria critTransTo = Criteria.LessThanOrEqualCriteria(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName,m_endTransNo);
			Criteria critTransPeriod = Criteria.EqualCriteria(Dalvonor.Treasury.Data.Base.FinTransactionsHTableBase.FinPeriodID.ColumnName,m_PeriodID);

			Criteria critAllTrans = Criteria.AndCriteria(critTransFrom , critTransTo);
			critAllTrans = Criteria.AndCriteria(critAllTrans , critTransPeriod);

			// The type condition is applied only for a non-null, non-empty list. When
			// IncludeTransType is false the IN condition is negated, so the listed types are
			// excluded instead of kept.
			if(FinTransTypes!=null && FinTransTypes.Count>0)
			{
				object[] objArrFinType=new object[FinTransTypes.Count];
				for (int i=0;i<FinTransTypes.Count;i++)
					objArrFinType[i] = FinTransTypes[i];

				Criteria critFinType=Criteria.InCriteria(Data.Base.FinTransactionsHTableBase.FinTransactionType.ColumnName,objArrFinType);
				if(!IncludeTransType)
					critFinType=Criteria.NotCriteria(critFinType);

				critAllTrans = Criteria.AndCriteria(critAllTrans , critFinType);
			}

			// Sorting by ascending transaction number sets the order in which the nodes are added.
			OrderByItem OrderByTransNo = new OrderByItem(Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName,OrderingType.Ascending);	
			OrderBy orderby = new OrderBy();
			orderby.Add(OrderByTransNo);

			System.Windows.Forms.TreeNode trNode = new TreeNode();
			// Existing nodes are cleared before the query, so the tree shows only the current
			// result.
			tvwNavigation.Nodes.Clear();
			System.Data.DataTable dt = new System.Data.DataTable();
			Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL bflTrans = new Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL();
			dt = (System.Data.DataTable) bflTrans.GetByCriteria(critAllTrans , orderby);

			foreach(System.Data.DataRow dr in dt.Rows)
			{
				trNode = new TreeNode();
				// Tag holds the header id as a string, which GetCodeDesc later reads to load the
				// header. The node text is the transaction number.
				trNode.Tag = dr[Data.Base.FinTransactionsHTableBase.FinTransactionsHID.ColumnName].ToString();
				trNode.Text = dr[Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName].ToString();
				tvwNavigation.Nodes.Add(trNode);
			}

			// Only top-level nodes are added. The first one is selected when the query returned
			// any rows.
			tvwNavigation.ExpandAll();
			if(tvwNavigation.Nodes.Count > 0) 
				tvwNavigation.SelectedNode  = tvwNavigation.Nodes[0];

			// Enables the print menu, and the method returns true whether or not any transaction
			// was found.
			HavePrintMenu = true;

			return true;
		}

		/// <summary>
		/// Loads the header whose id is in the node's Tag and builds the number and short-date text
		/// from it. When no header is found, the empty string is returned.
		/// </summary>
		public override string GetCodeDesc(TreeNode trNode)
		{
			string txtDesc="";
			Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL bflTrans = new Dalvonor.Treasury.BizFacadeLayer.FinTransactionsHBFL();
			MGS.Data.Identity ident = new MGS.Data.Identity(Data.Base.FinTransactionsHTableBase.FinTransactionsHID);
			ident.Columns[0].Value = trNode.Tag;
			MGS.Data.DataRowBase dr = bflTrans.GetByID(ident);
			if(dr!=null)
				txtDesc = "شماره سند: " + dr[Data.Base.FinTransactionsHTableBase.FinTransactionsNo.ColumnName].ToString() + "    تاريخ سند : " + MGS.Infra.Common.Utils.DateHelper.ToShortDateString( System.Convert.ToDateTime ( dr[Data.Base.FinTransactionsHTableBase.FinTransactionsDate.ColumnName])) ;
			return txtDesc;
		}

		/// <summary>
		/// Returns an empty string, so this report gives no transaction range description.
		/// </summary>
		public override string GetTransRangeDesc()
		{
			return "";
		}

		/// <summary>
		/// Ignores both dates and returns an empty string.
		/// </summary>
		public override string GetTransDateDesc(DateTime dtFrom, DateTime dtTo)
		{
			return "";
		}
		#endregion
	}
}
