namespace Dalvonor.Treasury.UI.Reports.WinViewer
{
    /// <summary>
    /// Base viewer. GetReportFileName returns an empty name unless a subclass overrides it.
    /// </summary>
    public class RptGeneralWinViewer
    {
        private string reportTitle = "نمايش گزارش";
        public RptGeneralWinViewer(){}

        public string ReportTitle
        {
            get { return reportTitle; }
            set { reportTitle = value; }
        }
        public virtual string GetReportFileName()
        {
            return "";
        }
    }
}
