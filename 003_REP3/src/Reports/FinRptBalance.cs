namespace Dalvonor.Treasury.UI.Reports
{
    /// <summary>
    /// پايه گزارش‌هاي تراز آزمايشي: گزينه‌هايي که همه ترازها (حساب‌ها، حساب‌هاي مستقل و مراکز) دارند
    /// </summary>
    public class FinRptBalance : FinRptTransBase
    {
        public FinRptBalance()
        {
            RptOptionsList.Add(ReportOptionsInfo.GetAccWithoutTransactionInfo());
        }
    }
}
