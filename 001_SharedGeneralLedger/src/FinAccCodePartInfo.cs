/*
 * Breaks a financial account's complete code into its chain of levels. Setting CompleteCode on
 * FinAccCodePartInfos wraps the code in dashes and finds the matching account. It then walks up
 * through parent IDs, adding one FinAccCodePartInfo per level with its part code, name and row.
 */
using System;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data;
using MGS.Infra.Tiers;
using MGS.Data;
using Dalvonor.Treasury.Data.Base;
using System.Data;
using MGS.Infra.UI.Controls;
using MGS.Infra.UI.Utils;
using System.Collections;


namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	/// <summary>
	/// Summary description for FinAccCodePartInfo.
	/// </summary>
	public class FinAccCodePartInfo
	{
		public FinAccCodePartInfo()
		{			
		}
		private string partCode="";
		public string PartCode 
		{
			get {return partCode; }
			set {partCode=value;}
		}	
		private string partName="";
		public string PartName
		{
			get {return partName; }
			set {partName=value;}
		}	

		DataRow dataLevel;
		public DataRow DataLevel
		{
			get {return dataLevel; }
			set {dataLevel=value;}
		}
	}

	/// <summary>
	/// ArrayList of levels ordered from the topmost ancestor down to the account itself.
	/// </summary>
	public class FinAccCodePartInfos:ArrayList
	{

		public FinAccCodePartInfos()
		{		
		}
		public int Add(FinAccCodePartInfo level)
		{
			return base.Add((object)level);
		}

		/// <summary>
		/// Typed indexer hiding ArrayList's; reading an element that is not a FinAccCodePartInfo
		/// throws InvalidCastException.
		/// </summary>
		public new FinAccCodePartInfo this[int index]
		{
			get{return (FinAccCodePartInfo)base[index];}
			set{base[index]=value;}
		}
		string completeCode= "";
		public string CompleteCode 
		{
			get 
			{
				string stResult = completeCode; 
				return stResult;
			}
			// Adds a missing leading or trailing dash, e.g. "12-34" becomes "-12-34-", to match
			// the dashed code column; an empty value is ignored.
			set 
			{
				string stResult = value; 
				if(stResult.Length<1) 
					return;
                if (stResult.Length >= 1 && stResult.Substring(0,1) != "-")
					stResult="-" +stResult;
				if(stResult.Length >= 1 && stResult.Substring(stResult.Length-1,1) != "-")
					stResult=stResult+ "-";
				if(IsValid(stResult))
				{					
					UpdateInfo(stResult);
					completeCode = stResult;
				}
			}
		}

		public bool IsValid(string strCode)
		{
			return true;
		}
		
		/// <summary>
		/// Clears the list first, so a code with no match or a null ID leaves it empty.
		/// </summary>
		public void UpdateInfo(string strCode)
		{
			this.Clear();
			FinAccCodesBFL bfl = new FinAccCodesBFL();
			
			DataTable dt = (DataTable)bfl.GetByCriteria(
				Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName,strCode));

			if (dt.Rows.Count >0)
			{
				if(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName]!=System.DBNull.Value)
				{
					Int64  ill = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName].ToString());
					AddLevel(ill);
				}
			}
		}

		/// <summary>
		/// Inserts each level at index 0 before recursing to its parent, so the starting account
		/// ends last; the walk stops at a null parent ID or a missing row.
		/// </summary>
		private void AddLevel(Int64   finAccID)
		{
			FinAccCodesBFL bfl = new FinAccCodesBFL();
			
			DataTable dt = (DataTable)bfl.GetByCriteria(
				Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName,finAccID));

			if (dt.Rows.Count >0)
			{
				FinAccCodePartInfo fa= new FinAccCodePartInfo();
				fa.DataLevel = dt.Rows[0];
				fa.PartCode = dt.Rows[0][FinAccCodesTableBase.FinAccCode.ColumnName].ToString();
				fa.PartName = dt.Rows[0][FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
				Insert(0,fa);

				if(dt.Rows[0][FinAccCodesTableBase.FinAccParentID.ColumnName]!=System.DBNull.Value)
				{
					Int64   ill = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccParentID.ColumnName].ToString());
					AddLevel(ill);
				}
				else return;
			}
		}
	}
}
