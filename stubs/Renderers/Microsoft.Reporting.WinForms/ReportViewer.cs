// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): the viewer control shows its local report's parameters
// and a grid per data source.
using System.Windows.Forms;
using Renderers.Shared;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Control
    {
        private readonly DataPanel panel = new DataPanel();
        private readonly LocalReport localReport = new LocalReport();

        public ReportViewer()
        {
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
        }

        public LocalReport LocalReport { get { return localReport; } }

        public void RefreshReport()
        {
            panel.Fill(localReport.ParameterValues, localReport.Data);
        }
    }
}
