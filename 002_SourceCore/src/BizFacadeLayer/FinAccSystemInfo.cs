using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using MGS.Infra.Tiers;

namespace Dalvonor.Treasury.BizFacadeLayer
{
    // The ledger settings (GeneralSystemInfo rows) and the current fiscal period (FinPeriodInfo): the account code
    // levels and the masks and lengths made from them, the features the ledger keeps and the number formats.
    public class FinAccSystemInfo
    {
        // GeneralSystemInfo keys; the levels are the keys from LevelKeyBase + 1 on (value = digits, description = name).
        private const int HaveCenterKey = 10;
        private const int CenterLenKey = 11;
        private const int HaveDocInfoKey = 12;
        private const int HaveIndepAccKey = 13;
        private const int HaveQtyNoInfoKey = 14;
        private const int IsMultiCurrencyKey = 15;
        private const int CalendarTypeKey = 16;
        private const int PriceValFormatKey = 17;
        private const int CurrencyFormatKey = 18;
        private const int CurrentFinPeriodKey = 19;
        private const int LevelKeyBase = 100;

        // The kind of GetCompleteLevelLen that counts the complete code with its dashes (as FinAccCompleteCodeWithDash).
        public const int WithDashLen = 3;

        private readonly List<FinAccCodeLevelInfo> levels = new List<FinAccCodeLevelInfo>();

        public FinAccSystemInfo()
        {
            CalendarType = 1;
            PriceValFormat = "#,##0";
            CurrencyFormat = "#,##0.##";
        }

        public string SystemName { get; set; }
        public string CompanyFarsiName { get; set; }
        public string CompanyEnglishName { get; set; }
        public string CompanyTypeFarsiDesc { get; set; }
        public string CompanyAddressFarsi { get; set; }
        public string CompanyAddressEnglish { get; set; }
        public string CompanyFax { get; set; }
        public string CompanyTel { get; set; }
        public string CompanyWebsite { get; set; }
        public string CompanyEmail { get; set; }

        public bool HaveCenter { get; set; }
        public bool HaveDocInfo { get; set; }
        public bool HaveIndepAcc { get; set; }
        public bool HaveQtyNoInfo { get; set; }
        public bool IsMultiCurrency { get; set; }
        public int CalendarType { get; set; }
        public int CenterLen { get; set; }
        public long StartDayOfPeriodDefault { get; set; }
        public long StartMonthOfPeriodDefault { get; set; }
        public string PriceValFormat { get; set; }
        public string CurrencyFormat { get; set; }

        public List<FinAccCodeLevelInfo> Levels { get { return levels; } }
        public int LevelCount { get { return levels.Count; } }

        public DataRow CurrentPeriodInfo { get; private set; }
        public long CurrentFinPeriodID { get; private set; }
        public int CurrentFinPeriodYear { get; private set; }
        public DateTime CurrentFinPeriodStartDate { get; private set; }
        public DateTime CurrentFinPeriodEndDate { get; private set; }

        /// <summary>Loads the settings and the current fiscal period: the one the settings name, else the one holding today, else the last.</summary>
        public void GetFinAccSystemInfo()
        {
            Dictionary<int, DataRow> settings = QueryBFL.ExecuteDataTable("SELECT * FROM GeneralSystemInfo ORDER BY SystemInfoKey").Rows
                .Cast<DataRow>().ToDictionary(r => Convert.ToInt32(r["SystemInfoKey"]));
            Func<int, string> value = key => settings.ContainsKey(key) ? settings[key]["SystemInfoValue"].ToString().Trim() : null;
            Func<int, bool> flag = key => value(key) == "1";

            levels.Clear();
            foreach (KeyValuePair<int, DataRow> setting in settings.Where(s => s.Key > LevelKeyBase))
            {
                FinAccCodeLevelInfo level = new FinAccCodeLevelInfo();
                level.LevelLen = int.Parse(setting.Value["SystemInfoValue"].ToString(), CultureInfo.InvariantCulture);
                level.LevelName = setting.Value["SystemInfoDesc"].ToString();
                levels.Add(level);
            }
            HaveCenter = flag(HaveCenterKey);
            CenterLen = value(CenterLenKey) == null ? 0 : int.Parse(value(CenterLenKey), CultureInfo.InvariantCulture);
            HaveDocInfo = flag(HaveDocInfoKey);
            HaveIndepAcc = flag(HaveIndepAccKey);
            HaveQtyNoInfo = flag(HaveQtyNoInfoKey);
            IsMultiCurrency = flag(IsMultiCurrencyKey);
            if (value(CalendarTypeKey) != null)
                CalendarType = int.Parse(value(CalendarTypeKey), CultureInfo.InvariantCulture);
            PriceValFormat = value(PriceValFormatKey) ?? PriceValFormat;
            CurrencyFormat = value(CurrencyFormatKey) ?? CurrencyFormat;

            DataTable periods = QueryBFL.ExecuteDataTable("SELECT * FROM FinPeriodInfo ORDER BY "
                + "FinPeriodID::text = @p0 DESC, (now() BETWEEN FinPeriodStartDate AND FinPeriodEndDate + interval '1 day') DESC, FinPeriodStartDate DESC, FinPeriodID LIMIT 1",
                value(CurrentFinPeriodKey) ?? "");
            CurrentPeriodInfo = periods.Rows.Count == 0 ? null : periods.Rows[0];
            if (CurrentPeriodInfo != null)
            {
                CurrentFinPeriodID = Convert.ToInt64(CurrentPeriodInfo["FinPeriodID"]);
                CurrentFinPeriodYear = Convert.ToInt32(CurrentPeriodInfo["FinPeriodYear"]);
                CurrentFinPeriodStartDate = Convert.ToDateTime(CurrentPeriodInfo["FinPeriodStartDate"]);
                CurrentFinPeriodEndDate = Convert.ToDateTime(CurrentPeriodInfo["FinPeriodEndDate"]);
            }
        }

        /// <summary>The input mask of a complete code down to a level (levels), or of that level's code alone.</summary>
        public string GetMask(int levels, bool onlyThisLevel)
        {
            return onlyThisLevel ? GetMask(levels, levels) : GetMask(1, levels);
        }

        /// <summary>The input mask of the codes of the levels fromLevel..toLevel, joined by '-'; empty past the last level.</summary>
        public string GetMask(int fromLevel, int toLevel)
        {
            List<string> parts = new List<string>();
            for (int level = Math.Max(fromLevel, 1); level <= Math.Min(toLevel, LevelCount); level++)
                parts.Add(GetMask(levels[level - 1].LevelLen));
            return string.Join("-", parts.ToArray());
        }

        /// <summary>The input mask of a code of len digits (e.g. a cost center code).</summary>
        public string GetMask(int len)
        {
            return len > 0 ? new string('0', len) : "";
        }

        /// <summary>
        /// The length of a complete code down to a level (0 or past the last: all levels): with its dashes, as
        /// FinAccCompleteCodeWithDash (-1-01-), for kind WithDashLen; else its digits, as the FinAccLevel column holds.
        /// </summary>
        public int GetCompleteLevelLen(int level, int kind)
        {
            if (level <= 0 || level > LevelCount)
                level = LevelCount;
            int digits = levels.Take(level).Sum(l => l.LevelLen);
            return kind == WithDashLen ? digits + level + 1 : digits;
        }

        public int GetCompleteLevelLen(int level, Enum kind)
        {
            return GetCompleteLevelLen(level, Convert.ToInt32(kind));
        }

        /// <summary>The level (1…) of an account from its FinAccLevel (the digits of its complete code); 0 for none.</summary>
        public int GetLevelFormLen(int len)
        {
            if (len <= 0)
                return 0;
            int digits = 0;
            for (int level = 1; level <= LevelCount; level++)
            {
                digits += levels[level - 1].LevelLen;
                if (digits >= len)
                    return level;
            }
            return LevelCount;
        }
    }
}
