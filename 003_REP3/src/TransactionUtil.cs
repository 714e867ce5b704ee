/*
 * Declares an empty utility class with only a public parameterless constructor.
 */
using Dalvonor.Treasury.Data;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;

namespace Dalvonor.Treasury.UI
{
	public class TransactionUtil
	{
		public TransactionUtil()
		{
		}
	}
}
