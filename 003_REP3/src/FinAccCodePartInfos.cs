/*
 * Breaks an account's dashed complete code into its levels, from the root down, and checks how
 * much of a typed code exists. Setting CompleteCode wraps the value in dashes. UpdateInfo then
 * clears the list, finds the account by that code and calls AddLevel, which walks the parent IDs
 * and inserts a FinAccCodePartInfo for each level. GetValidCompleteCode and GetFirstInvalidPart
 * read the stored code and query each growing prefix in turn, so their results reflect the last
 * code set.
 */
using System;
using System.Collections;
using System.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;

namespace Dalvonor.Treasury.UI
{
	public class FinAccCodePartInfos : ArrayList
	{
		private string _completeCode = "";
	
		public FinAccCodePartInfos()
		{}

		public int Add(FinAccCodePartInfo level)
		{
			return base.Add(level);
		}

		public new FinAccCodePartInfo this[int index] 
		{
			get 
			{
				return (FinAccCodePartInfo) base[index];

			}
			set 
			{
				base[index] = value;
			}
		}


		public string CompleteCode
		{
			get
			{
				string temp = this._completeCode;
				return temp;
			}
			set
			{
				string code = value;
				// An empty value is ignored, leaving the list and the stored code as they were.
				if (code.Length < 1)
					return;

				// Example: "101-02" becomes "-101-02-", matching the dashed complete-code column.
				if(code.Substring(0,1) != "-")
					code = "-" + code;
				if(code.Substring(code.Length - 1,1) != "-")
					code = code + "-";
	
				if(this.IsValid(code))
				{
					this.UpdateInfo(code);
					this._completeCode = code;
				}
			}
		}

		public bool IsValid(string strCode)
		{
			return true;
		}

		public void UpdateInfo(string strCode)
		{
			this.Clear();

			FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
			DataTable dt = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName,strCode));
			if(dt.Rows.Count > 0)
			{
				if(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName] != DBNull.Value)
				{
					long accLevelID = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName].ToString());
					this.AddLevel(accLevelID);
				}
			}
		}

		private void AddLevel(long finAccID)
		{
			FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
			DataTable dt = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName,finAccID));
			if(dt.Rows.Count > 0)
			{
				FinAccCodePartInfo finAccInfo = new FinAccCodePartInfo();
				finAccInfo.DataLevel = dt.Rows[0];
				finAccInfo.PartCode = dt.Rows[0][FinAccCodesTableBase.FinAccCode.ColumnName].ToString();
				finAccInfo.PartName = dt.Rows[0][FinAccCodesTableBase.FinAccPersianName.ColumnName].ToString();
				// Each level is inserted at index 0 before recursing on its parent, so the root
				// ends up first. For an account whose parent has no parent, the list ends as
				// [parent, account].
				this.Insert(0,finAccInfo);
				if(dt.Rows[0][FinAccCodesTableBase.FinAccParentID.ColumnName] != DBNull.Value)
				{
					long accParentLevelID = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccParentID.ColumnName].ToString());
					this.AddLevel(accParentLevelID);
				}
				else
					return;
			}
		}

		public string GetValidCompleteCode()
		{
			string temp = "-";
			string search = "-";
			// Splitting "-101-02-" gives empty entries at both ends, which the empty check skips.
			string[] levels = this._completeCode.Split('-');
			for(int i = 0; i < levels.Length; i++)
			{
				if(levels[i] != "")
				{
					FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
					DataTable dt = new DataTable();
					search = search + levels[i] + "-";
					dt = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName,search));
					if(dt.Rows.Count > 0)
					{
						if(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName] != DBNull.Value)
						{
							// A found row with a null ID still lengthens the search prefix but
							// adds nothing to the result.
							temp = temp + levels[i] + "-";
						}
					}
					else
					{
						// Stops at the first missing prefix. For "-101-02-9-", where "-101-02-"
						// exists and "-101-02-9-" does not, the result is "-101-02-".
						break;
					}
				}
			}
			// When no level matched, the method returns an empty string rather than a lone dash.
			if(temp == "-")
				temp = "";
			return temp;
		}

		public string GetFirstInvalidPart()
		{
			string temp = "-";
			string search = "-";
			string[] levels = this._completeCode.Split('-');
			for(int i = 0; i < levels.Length; i++)
			{
				if(levels[i] != "")
				{
					FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
					DataTable dt = new DataTable();
					search = search + levels[i] + "-";
					dt = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCodeWithDash.ColumnName,search));
					// The first segment whose prefix is missing is returned; in the same example
					// that is "9".
					if(dt.Rows.Count <= 0)
					{
						temp = temp + levels[i] + "-";
						break;
					}
				}
			}

			while(temp.StartsWith("-"))
				temp = temp.Substring(1);

			if(temp == "-" || temp == "")
				return "";

			while(temp.EndsWith("-"))
				temp = temp.Substring(0,temp.Length -1);

			return temp;
		}


	}
}
