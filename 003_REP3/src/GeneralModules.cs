/*
 * Gathers static helpers for the UI: saving and restoring form positions through CtrlSizeUtil
 * under the application key, building a small XML list, turning Arabic letters into their Persian
 * forms, reversing a string and converting a date to the solar calendar through a shared library.
 */
using System;
using System.Windows.Forms;
using SHCtrl;
using System.Collections;
using Dalvonor.Treasury.Data;
using MGS.Data;
using Dalvonor.Treasury.BizFacadeLayer;
using MGS.Security.Common;

namespace Dalvonor.Treasury.UI
{
	public class GeneralModules
	{
		#region LoadSave_FormPos
		public static bool LoadFormPos(Form frm)
		{
			return CtrlSizeUtil.LoadFormPos(frm,App.AppKeyName);
		}
		public static bool LoadFormPos(Form frm,string formTypeKey)
		{
			return CtrlSizeUtil.LoadFormPos(frm,App.AppKeyName,formTypeKey);
		}
		public static bool SaveFormPos(Form frm)
		{
			return CtrlSizeUtil.SaveFormPos(frm,App.AppKeyName);
		}
		public static bool SaveFormPos(Form frm,string formTypeKey)
		{
			return CtrlSizeUtil.SaveFormPos(frm,App.AppKeyName,formTypeKey);
		}
		#endregion
		#region GetXmlData(ArrayList arrData, string fieldName)
		public static string GetXmlData(ArrayList arrData,string fieldName)
		{
			if(arrData.Count <= 0)
				return "";
			string _value = string.Empty;
			_value="<Data>";
			// Example: items 5 and 8 with field "ID" give <Data><Item ID="5" /><Item ID="8"
			// /></Data>.
			for (int i=0;i<arrData.Count;i++)
			{
				_value=_value+"<Item "+fieldName+"=\""+arrData[i].ToString()+"\" />";
			}	
			_value=_value+"</Data>";
			return _value;
		}
		#endregion
		#region ChangeUniCode(string str)
		public static string ChangeUniCode(string str)
		{
			char[] c;
			// Replaces Arabic kaf and yeh with the Persian keheh and yeh, one character at a time.
			// An empty input returns null, because r starts as null and the loop never runs.
			string r = null;
			c = str.ToCharArray();
			int len = c.Length;
			for(long i = 0;i<len;i++){
				switch(c[i].ToString()){
					case "ك":
						c[i] = 'ک';
						break;
					case "ي":
						c[i] = 'ی';
						break;
				}
				r += c[i].ToString();
			}
			return r;
		}
		#endregion

        public static string Reverse(string str)
        {
            char[] arr = str.ToCharArray();
            // Swaps characters from both ends with three XOR steps until the indices meet, so
            // "abc" becomes "cba" and the middle character stays in place.
            for (int i = str.Length - 1, j = 0; j < i; j++, i--)
            {
                arr[j] ^= arr[i];
                arr[i] ^= arr[j];
                arr[j] ^= arr[i];
            }
            return new string(arr);
        }

        public static string ConvertToSolarDate(DateTime date)
        {
            return Shaar.General.UtilProject.GeneralModules.ConvertToSolarDate(date);
        }
    }
}
