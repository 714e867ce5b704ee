namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// فيلتر مانده حساب‌ها؛ مقادير همان FinRptTransBase.RemainderTypes است
    /// </summary>
    public enum ERemFilter
    {
        /// <summary>
        /// Numbering starts at 1 to match the switch cases 1, 2 and 3 in the balance viewers'
        /// GetData.
        /// </summary>
        HaveRem = 1,
        HaveDebit = 2,
        HaveCredit = 3
    }
}
