/*
 * Holds ledger settings shared across the program in the static finAccSysInfo and checks the
 * current user's section permissions.
 */
using Dalvonor.Treasury.Data.Base;
using MGS.Infra.UI;
using MGS.Infra.UI.Controls;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Infra.Tiers;
using MGS.Security.Common.Share;
using MGS.Infra.UI.Messages;
using MGS.Data;
using System;
using Dalvonor.Treasury.Data;
using Microsoft.Reporting.WinForms;
using Janus.Windows.GridEX;
using MGS.Infra.UI.Utils;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
	/// <summary>
	/// Summary description for GeneralLedgerMain.
	/// </summary>
	public class GeneralLedgerMain
	{
		public GeneralLedgerMain()
		{
		}

		public static FinAccSystemInfo finAccSysInfo;
		
        	
		/// <summary>
		/// Grants access only when the section's permission is Authorized and the collection also
		/// contains the section. Any exception returns false silently; otherwise a denial shows a
		/// message only when ShowMessage is true.
		/// </summary>
		public static bool HaveUserPermition(string strSection, bool ShowMessage)
		{
			bool havePermit=false;
			try
			{
                if (SecurityContext.CurrentUser.Permissions[strSection, true].Authorized == true)
                    if (SecurityContext.CurrentUser.Permissions.Contains(strSection) == true)
                        havePermit = true;
            }
			catch
			{
				return false;
			}
			if(ShowMessage && (! havePermit))
				MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما مجوز ورود به اين بخش را نداريد");
			return havePermit;
		}

	}
}
