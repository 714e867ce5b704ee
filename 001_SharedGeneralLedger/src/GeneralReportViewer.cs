/*
 * Runs as a form configured through its public fields before it is shown, because Load reads them
 * once. On Load it restores the window position, finds the layout file, edits two nodes of its XML
 * in memory, sets the parameters and binds DataForView. On closing it saves the position; both
 * position steps run only when AppKeyName is set.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Reporting.WinForms;
using SHCtrl;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    // Shows a report (an .rdlc layout of the reports folders) over the rows and parameters it is given. The report's
    // rows are the data set "dsData"; the date line and the page break per group follow ShowReportDate and
    // ShowInSeperatePage. The window keeps its place under AppKeyName in the registry.
    public partial class GeneralReportViewer : Form
    {
        /// <summary>
        /// XPath matches only elements in this namespace, so a layout in another schema namespace
        /// ignores both display options.
        /// </summary>
        private const string ReportDefinitionNamespace = "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition";
        private List<ReportParameter> _ReportParameters = new List<ReportParameter>();

        public DataView DataForView = new DataView();
        public string ReportFileName = string.Empty;
        public string ReportFormTitle = string.Empty;
        public string AppKeyName = string.Empty;
        public bool ShowReportDate = true;
        public bool ShowInSeperatePage = true;

        public GeneralReportViewer()
        {
            InitializeComponent();
        }

        public List<ReportParameter> ReportParameters
        {
            get { return _ReportParameters; }
            // A null assignment becomes an empty list, so Load's Count check never meets null.
            set { _ReportParameters = value ?? new List<ReportParameter>(); }
        }

        private void GeneralReportViewer_Load(object sender, EventArgs e)
        {
            Text = ReportFormTitle;
            if (!string.IsNullOrEmpty(AppKeyName))
                CtrlSizeUtil.LoadFormPos(this, AppKeyName);

            LocalReport report = reportViewer.LocalReport;
            string path = GetReportPath();
            // With no file found, the definition load is skipped, but parameters and data are
            // still applied.
            if (path != null)
                report.LoadReportDefinition(GetReportDefinition(path));
            if (_ReportParameters.Count > 0)
                report.SetParameters(_ReportParameters.ToArray());
            // The name must match the data set name inside the layout, or the report has no rows.
            report.DataSources.Add(new ReportDataSource("dsData", DataForView));
            reportViewer.RefreshReport();
        }

        private void GeneralReportViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!string.IsNullOrEmpty(AppKeyName))
                CtrlSizeUtil.SaveFormPos(this, AppKeyName);
        }

        // The layout file in the program's reports folder, else in the general one; null when neither has it.
        private string GetReportPath()
        {
            // The order gives the program's folder precedence: when both folders hold the same
            // file name, the ApplicationReportsPath copy is used.
            foreach (string folder in new string[] { "ApplicationReportsPath", "GeneralReportsPath" })
            {
                string path = ConfigurationManager.AppSettings[folder];
                if (!string.IsNullOrEmpty(path) && !string.IsNullOrEmpty(ReportFileName) && File.Exists(Path.Combine(path, ReportFileName)))
                    return Path.Combine(path, ReportFileName);
            }
            return null;
        }

        private TextReader GetReportDefinition(string path)
        {
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps Load from fetching any external DTD or entity named in the
            // file.
            doc.XmlResolver = null;
            doc.Load(path);
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("dns", ReportDefinitionNamespace);
            XmlNode node = doc.SelectSingleNode("//dns:Textbox[@Name='txtCurrentDate']/dns:Value", ns);
            // Only the value text is cleared, so the textbox stays in the layout; a layout without
            // this textbox is left as it is.
            if (!ShowReportDate && node != null)
                node.InnerText = string.Empty;
            node = doc.SelectSingleNode("//dns:Grouping[@Name='ShowInSeperatePages_Detail_Group']/dns:PageBreakAtEnd", ns);
            if (!ShowInSeperatePage && node != null)
                node.InnerText = "false";
            // The edited XML is passed as a reader, so the file on disk is never changed.
            return new StringReader(doc.OuterXml);
        }
    }
}
