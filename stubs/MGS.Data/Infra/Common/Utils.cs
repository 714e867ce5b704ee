// Stand-in for MGS.Infra.Common.Utils (MGS framework): solar (Persian) dates and the product's expiry date.
using System;
using System.Globalization;

namespace MGS.Infra.Common.Utils
{
    public static class DateHelper
    {
        private static readonly PersianCalendar calendar = new PersianCalendar();

        /// <summary>The solar date as yyyy/MM/dd (empty for a date before the solar calendar, such as DateTime.MinValue).</summary>
        public static string ToShortDateString(DateTime date)
        {
            if (date < calendar.MinSupportedDateTime)
                return "";
            return string.Format("{0:0000}/{1:00}/{2:00}", calendar.GetYear(date), calendar.GetMonth(date), calendar.GetDayOfMonth(date));
        }

        public static string ConvertMiladiToShamsi(DateTime date)
        {
            return ToShortDateString(date);
        }

        /// <summary>The Gregorian date of a solar year, month and day. A month outside 1..12 counts from the year's first month
        /// (0 is the last month of the year before), on its day or its last day if shorter.</summary>
        public static DateTime ToDateTime(int year, int month, int day)
        {
            if (month < 1 || month > 12)
                return calendar.AddMonths(calendar.ToDateTime(year, 1, day, 0, 0, 0, 0), month - 1);
            return calendar.ToDateTime(year, month, day, 0, 0, 0, 0);
        }

        /// <summary>The Gregorian date of a solar date written yyyy/MM/dd.</summary>
        public static DateTime ToDateTime(string solarDate)
        {
            string[] parts = solarDate.Split('/', '-');
            return ToDateTime(int.Parse(parts[0]), int.Parse(parts[1]), int.Parse(parts[2]));
        }

        public static int GetYear(DateTime date) { return calendar.GetYear(date); }
        public static int GetMonth(DateTime date) { return calendar.GetMonth(date); }
        public static int GetDay(DateTime date) { return calendar.GetDayOfMonth(date); }
        public static int GetDaysInMonth(int year, int month) { return calendar.GetDaysInMonth(year, month); }
    }

    public static class Utils
    {
        /// <summary>The date until which this copy of the product is valid; it has passed.</summary>
        public static DateTime ValidDate()
        {
            return new DateTime(2010, 1, 1);
        }
    }
}
