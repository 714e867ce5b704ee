/*
 * Checks whether a date falls within the current financial period, counting both the start and end
 * dates, using the dates held in App.finAccSysInfo.
 */
using System;

namespace Dalvonor.Treasury.UI
{
    public class FinPeriodHelper
    {
        public FinPeriodHelper()
        {
        }

        public static bool IsDateValidInCurrentPeriod(DateTime dt)
        {
            if (dt >= App.finAccSysInfo.CurrentFinPeriodStartDate && dt <= App.finAccSysInfo.CurrentFinPeriodEndDate)
                return true;
            else return false;
        }
    }
}
