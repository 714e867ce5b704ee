/*
 * Keeps one financial account in three linked forms, its complete code, its data row and its ID,
 * and keeps them in step: setting any one through its property runs IsValid, which always returns
 * true, then an UpdateInfo overload that loads the account through FinAccCodesBFL and fills the
 * others. Updates raise FinAccChange so listeners can refresh.
 */
using System;
using System.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.Tiers;
using MGS.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Utils;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	/// <summary>
	/// Summary description for FinAccCodeInfo.
	/// </summary>
	public class FinAccCodeInfo
	{
		public FinAccCodeInfo()
		{			
		}
        string completeCode= "";
		public string CompleteCode 
		{
			// Strips one leading and one trailing dash, e.g. "-12-34-" gives "12-34"; a blank code
			// returns "".
			get 
			{		
                if (completeCode.Trim() == "")
                    return "";
				string stResult = completeCode; 
				if(stResult.Substring(0,1)=="-")
					stResult=stResult.Substring(1,stResult.Length-1);
				if(stResult.Substring(stResult.Length-1,1)=="-")
					stResult=stResult.Substring(0,stResult.Length-1);
				return stResult;
			}
			set 
			{	
				string stResult = value; 
				if(IsValid(stResult))
				{			
					UpdateInfo(stResult);
					completeCode = stResult;
				}
			}
		}


		public delegate void FinAccChangeHandler(object sender, System.EventArgs e);
		public event FinAccChangeHandler FinAccChange;

		protected void OnFinAccChange(System.EventArgs e)
		{
			if (FinAccChange != null)
			{
				FinAccChange(this, e);
			}
		}

		private DataRow finAccDataRow = null;
		public System.Data.DataRow FinAccDataRow 
		{
			get 
			{
                if (finAccDataRow != null)
                    return finAccDataRow;
                else return null;
			}
			set 
			{
				if(value != null)
				{
				DataRow drResult = value;
				if(IsValid(drResult))
				{			
					UpdateInfo(drResult);
					finAccDataRow = drResult;
				}
				}
			}
		}
		
		/// <summary>
		/// -1 means no account has been found.
		/// </summary>
		private long finID=-1;
		public Int64 FinID 
		{
			get {return finID; }
			set 
			{	
				long ptID = value; 
				if(IsValid(ptID))
				{			
					UpdateInfo(ptID);
					finID = ptID;
				}
			}
		}	

		public bool IsValid(string strCode)
		{
				return true;
		}

		public bool IsValid(long codeID)
		{
				return true;
		}
		public bool IsValid(DataRow dr)
		{
				return true;
		}


		/// <summary>
		/// Uses the first row matching the complete code. Assigning FinAccDataRow runs
		/// UpdateInfo(DataRow), which sets the code and ID and raises FinAccChange, and the event
		/// is raised again below; no match clears the row and sets the ID to -1.
		/// </summary>
		public void UpdateInfo(string strCode)
		{
			FinAccCodesBFL bfl = new FinAccCodesBFL();
			
			DataTable dt = (DataTable)bfl.GetByCriteria(
					Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName,strCode));

			if (dt.Rows.Count >0)
			{
				FinAccDataRow = dt.Rows[0];
				this.finID = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName]);
			}
			else
			{
				finAccDataRow = null;
				this.finID = -1;
			}
			System.EventArgs e = new System.EventArgs();
			OnFinAccChange(e);
		}

		
		/// <summary>
		/// Looks up by key; when nothing is found the row becomes null and it returns with no
		/// event, leaving completeCode unchanged, while the FinID setter still stores the given ID.
		/// </summary>
		public void UpdateInfo(Int64 codeID)
		{
			FinAccCodesBFL bfl = new FinAccCodesBFL();
			Identity id = new Identity(FinAccCodesTableBase.FinAccID);
			id.Columns[0].Value = codeID;
			finAccDataRow = (DataRow)bfl.GetByID(id);
			if(FinAccDataRow==null) return;
			completeCode = FinAccDataRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();

			System.EventArgs e = new System.EventArgs();
			OnFinAccChange(e);
		}
		
		/// <summary>
		/// A null row changes nothing; otherwise the code and ID are read from the row's columns.
		/// </summary>
		public void UpdateInfo(DataRow dr)
		{
			if(dr==null) return;
			else 
			{               
                finAccDataRow = dr;
                completeCode = dr[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
                this.finID = Convert.ToInt64(dr[FinAccCodesTableBase.FinAccID.ColumnName]);				

				System.EventArgs e = new System.EventArgs();
				OnFinAccChange(e);
            }
		}


		/// <summary>
		/// Passes the question straight to FinAccCodesBFL.IsLastLevel.
		/// </summary>
		public bool IsLastLevel(Int64 codeID)
		{
			FinAccCodesBFL bfl = new FinAccCodesBFL();
			return bfl.IsLastLevel(codeID);
		}


	}
}
