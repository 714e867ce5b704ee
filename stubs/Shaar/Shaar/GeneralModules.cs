// Stand-in for Shaar.General.UtilProject (Shaar; also published as Braviro.General.UtilProject): date helpers.
using System;
using System.Globalization;

namespace Shaar.General.UtilProject
{
    public static class GeneralModules
    {
        private static readonly PersianCalendar calendar = new PersianCalendar();

        /// <summary>The solar (Persian) date as yyyy/MM/dd.</summary>
        public static string ConvertToSolarDate(DateTime date)
        {
            return string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(date), calendar.GetMonth(date), calendar.GetDayOfMonth(date));
        }
    }
}
