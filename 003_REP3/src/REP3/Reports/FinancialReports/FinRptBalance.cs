namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// پايه گزارش‌هاي تراز آزمايشي
    /// </summary>
    public class FinRptBalance : FinRptTransBase
    {
    }
}
