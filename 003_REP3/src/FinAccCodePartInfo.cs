/*
 * Holds one level of an account code: the part's code, its name and the database row it came from.
 * FinAccCodePartInfos fills one of these for each level it finds.
 */
using System.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.Data.Base;
using MGS.Data;

namespace Dalvonor.Treasury.UI
{
	public class FinAccCodePartInfo
	{
		private string _partCode = "";
		private string _partName = "";
		private DataRow _dataLevel;

		public FinAccCodePartInfo()
		{}

		public string PartCode
		{
			get
			{
				return _partCode;
			}
			set
			{
				_partCode = value;
			}
		}
		public string PartName
		{
			get
			{
				return _partName;
			}
			set
			{
				_partName = value;
			}
		}
		public DataRow DataLevel
		{
			get
			{
				return this._dataLevel;
			}
			set
			{
				this._dataLevel = value;
			}
		}
	}
}
