/*
 * Keeps one ledger account's complete code, its account row and its FinAccID in step for UI code,
 * looking accounts up through FinAccCodesBFL. Each setter first checks that the value exists. An
 * UpdateInfo overload then loads the account, fills the other two fields and raises FinAccChange.
 * In design mode IsValid returns true and UpdateInfo returns at once, so the setters store the
 * value as given.
 */
using System;
using System.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;

namespace Dalvonor.Treasury.UI
{
	public class FinAccCodeInfo
	{
		private string _completeCode = "";
		private DataRow _finAccDataRow = null;
		/// <summary>
		/// -1 until an account is set.
		/// </summary>
		private long _finID = -1;

		public delegate void FinAccChangeHandler(object sender, EventArgs e);
		public event FinAccChangeHandler FinAccChange;

		public FinAccCodeInfo()
		{}

		public string CompleteCode
		{
			get
			{
				// Drops one leading and one trailing dash, so "-101-05-" reads as "101-05". A
				// blank code reads as "".
				if(_completeCode.Trim() == "")
					return "";
				else
				{
					string temp = _completeCode;
					if(temp.Substring(0,1) == "-")
						temp = temp.Substring(1,temp.Length - 1);
					if(temp.Substring(temp.Length - 1,1) == "-")
						temp = temp.Substring(0,temp.Length - 1);
					return temp;
				}
			}
			set
			{
				string code = value;
				if(this.IsValid(code))
				{
					// When the code is found, UpdateInfo goes through FinAccDataRow, so
					// FinAccChange is raised there and again at the end of UpdateInfo. The typed
					// code is then stored as given, replacing the one copied from the row.
					this.UpdateInfo(code);
					this._completeCode = code;
				}
			}
		}

		public DataRow FinAccDataRow
		{
			get
			{
				if(this._finAccDataRow != null)
					return this._finAccDataRow;
				else
					return null;
			}
			set
			{
				// A null row is ignored and the current account stays; IsValid(DataRow) accepts
				// every other row.
				if(value != null)
				{
					DataRow dr = value;
					if(this.IsValid(dr))
					{
						this.UpdateInfo(dr);
						this._finAccDataRow = dr;
					}
				}
			}
		}

		public long FinID
		{
			get
			{
				return _finID;
			}
			set
			{
				long id = value;
				if(this.IsValid(id))
				{
					// If GetByID finds no row, UpdateInfo leaves the row and code as they were and
					// raises no event, but the ID is still stored here.
					this.UpdateInfo(id);
					this._finID = id;
				}
			}
		}

		public bool IsValid(string strCode)
		{
			if (App.IsDesignMode) return true;

			// True only when at least one account has this complete code; a null table counts as
			// not found.
			Criteria criteria = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName,strCode);
			FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
			DataTable dt = (DataTable)finAccCodesBFL.GetByCriteria(criteria);
			if(dt != null)
			{
				if(dt.Rows.Count > 0)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
		}
		public bool IsValid(long codeID)
		{
			if (App.IsDesignMode) return true;

			Criteria criteria = Criteria.EqualCriteria(FinAccCodesTableBase.FinAccID.ColumnName,codeID);
			FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
			DataTable dt = (DataTable)finAccCodesBFL.GetByCriteria(criteria);
			if(dt != null)
			{
				if(dt.Rows.Count > 0)
					return true;
				else
					return false;
			}
			else
			{
				return false;
			}
		}
		public bool IsValid(DataRow dr)
		{
			return true;
		}

		public void UpdateInfo(string strCode)
		{
			if (App.IsDesignMode) return;

			FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
			DataTable dt = (DataTable)finAccCodesBFL.GetByCriteria(Criteria.EqualCriteria(FinAccCodesTableBase.FinAccCompleteCode.ColumnName,strCode));
			if(dt.Rows.Count > 0)
			{
				this.FinAccDataRow = dt.Rows[0];
				// When no account matches, the row and ID keep their old values and FinAccChange
				// is still raised.
				this._finID = Convert.ToInt64(dt.Rows[0][FinAccCodesTableBase.FinAccID.ColumnName]);
			}
			EventArgs e = new EventArgs();
			this.OnFinAccChange(e);
		}
		public void UpdateInfo(long codeID)
		{
			if (App.IsDesignMode) return;

			FinAccCodesBFL finAccCodesBFL = new FinAccCodesBFL();
			Identity id = new Identity(FinAccCodesTableBase.FinAccID);
			id.Columns[0].Value = codeID;
			// Sets the field directly rather than through FinAccDataRow, so FinAccChange is raised
			// only once, below.
			this._finAccDataRow = (DataRow)finAccCodesBFL.GetByID(id);
			if(this._finAccDataRow == null)
				return;
			this._finID = codeID;
			this._completeCode = this.FinAccDataRow[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
			EventArgs e = new EventArgs();
			this.OnFinAccChange(e);
		}
		public void UpdateInfo(DataRow dr)
		{
			if (App.IsDesignMode) return;
			if(dr == null)
				return;
			this._finAccDataRow = dr;
			this._completeCode = dr[FinAccCodesTableBase.FinAccCompleteCode.ColumnName].ToString();
			this._finID = Convert.ToInt64(dr[FinAccCodesTableBase.FinAccID.ColumnName]);
			EventArgs e = new EventArgs();
			this.OnFinAccChange(e);
		}

		public bool IsLastLevel(long codeID)
		{
			FinAccCodesBFL bfl = new FinAccCodesBFL();
			return bfl.IsLastLevel(codeID);
		}

		protected void OnFinAccChange(EventArgs e)
		{
			if(this.FinAccChange != null)
				this.FinAccChange(this,e);
		}
	}
}
