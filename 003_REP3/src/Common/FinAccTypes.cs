namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// نوع ماسک کد حساب (تعداد سطح‌ها؛ صفر يعني کد کامل تا آخرين سطح)
    /// </summary>
    public static class FinAccCodeMaskTypes
    {
        public const int Complete = 0;
    }

    /// <summary>
    /// سطح حساب‌هاي درخت حساب‌ها (صفر يعني همه سطح‌ها)
    /// </summary>
    public static class FinAccLevelTypes
    {
        public const int AllFinAccLevels = 0;
    }

    /// <summary>
    /// نوع طول کد در FinAccSystemInfo.GetCompleteLevelLen: طول کد کامل با خط تيره‌ها
    /// </summary>
    public enum FinAccDigitTypes
    {
        AccDigit = 3
    }
}

namespace Dalvonor.Treasury
{
    /// <summary>
    /// نوع طول کد در FinAccSystemInfo.GetCompleteLevelLen: تعداد رقم‌هاي کد کامل
    /// </summary>
    public enum FinAccLevels
    {
        Minor = 0
    }
}

namespace Dalvonor.Treasury.UI.Controls
{
    public static class FinAccMaskType
    {
        public const int Last = 0;
    }
}

namespace Dalvonor.Treasury.UI.Types.Enumes
{
    /// <summary>
    /// نوع اقلام سند خزانه بر حسب عمليات (GeneralEnum.TreasuryOprationType): نزد صندوق، نقدي صندوق، در جريان وصول
    /// </summary>
    public enum TreasuryTempDocItemType
    {
        Cash = 1,
        Check = 2,
        Transaction = 3
    }
}
