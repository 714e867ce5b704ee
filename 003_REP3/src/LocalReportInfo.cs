/*
 * Loads a report definition file, edits a copy of its XML according to two display flags, binds
 * parameters and one data view into a WinForms LocalReport, and can print it. GetReportFullPath
 * finds the file, GetCustomizedReportDefinition edits it in memory and GetReport builds the
 * report. RunPrintJob then renders the report to EMF page files through Export and CreateStream.
 * It lets the user choose a printer in Print, draws one page per PrintPage event, and finally
 * closes the page streams through Dispose.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using System.Diagnostics;
using System.Xml;
using Microsoft.Reporting.WinForms;
using System.Configuration;
using MessageBox = MGS.Infra.UI.Messages.MessageBox;

namespace Dalvonor.Treasury.UI
{
    public class LocalReportInfo : IDisposable
    {
        public DataView DataForView;
        public string ReportFileName;
        public string ReportFormTitle;
        private List<ReportParameter> _ReportParameters;
        /// <summary>
        /// The getter never returns null: it creates an empty list on first read, and assigning
        /// null also stores an empty list.
        /// </summary>
        public List<ReportParameter> ReportParameters
        {
            get
            {
                if (_ReportParameters == null)
                    _ReportParameters = new List<ReportParameter>();
                return _ReportParameters;
            }
            set
            {
                if (value != null)
                    _ReportParameters = value;
                else
                    _ReportParameters = new List<ReportParameter>();
            }
        }

        public bool ShowReportDate = true;
        public bool ShowInSeperatePage = true;



        public LocalReportInfo()
        {
            this.DataForView = new DataView();
        }


        /// <summary>
        /// Returns null when no report file was found, so callers must check for null before using
        /// the result.
        /// </summary>
        public LocalReport GetReport()
        {
            LocalReport report = new LocalReport();
            try
            {
                string ReportFullPath = GetReportFullPath(this.ReportFileName);
                if (ReportFullPath.Trim() == "")
                    return null;


                // The report loads the edited XML text rather than the file on disk, so the flag
                // changes never touch the file itself.
                report.LoadReportDefinition(GetCustomizedReportDefinition(ReportFullPath));
                report.EnableHyperlinks = true;
                report.EnableExternalImages = true;


                report.ExecuteReportInCurrentAppDomain(Assembly.GetExecutingAssembly().Evidence);

                // The assembly is trusted by its full strong name, so the string must match
                // exactly for report expressions to call into it.
                report.AddTrustedCodeModuleInCurrentAppDomain("Dalvonor.Treasury.RepUtil, Version=1.0.0.0, Culture=neutral, PublicKeyToken=67bfeced6956472b");

                if (this.ReportParameters != null && this.ReportParameters.Count > 0)
                {
                    report.SetParameters(this.ReportParameters.ToArray());
                }

                
                // The name dsData must match the dataset name declared in the report definition,
                // or the report gets no rows.
                ReportDataSource dataSource = new ReportDataSource("dsData", this.DataForView);
                report.DataSources.Add(dataSource);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                
                throw ex;
            }
            finally
            {
            }
            return report;
        }

        public TextReader GetCustomizedReportDefinition(string rdlc)
        {
            TextReader tr;

            XmlDocument doc = new XmlDocument();
            // With no resolver, loading the document does not fetch external resources it refers
            // to.
            doc.XmlResolver = null;
            doc.Load(rdlc);

            XmlNode node;
            XmlNamespaceManager ns = new XmlNamespaceManager(doc.NameTable);
            // Nodes are selected through the prefix dns because the report elements sit in a
            // default namespace; a plain XPath without the prefix would match nothing.
            ns.AddNamespace("dns", "http://schemas.microsoft.com/sqlserver/reporting/2005/01/reportdefinition");

            if (!ShowReportDate)
            {
                // Set Report Date Value to empty string
                node = doc.SelectSingleNode("//dns:Textbox[@Name='txtCurrentDate']/dns:Value", ns);
                if (node != null)
                    node.InnerText = "";
            }

            // Only the first matching node is changed; if the report has no such group, the XML is
            // left as it was.
            if (!ShowInSeperatePage)
            {
                node = doc.SelectSingleNode("//dns:Grouping[@Name='ShowInSeperatePages_Detail_Group']/dns:PageBreakAtEnd", ns);
                if (node != null)
                    node.InnerText = "false";
            }

            tr = new StringReader(doc.OuterXml);
            return tr;
        }
        
        /// <summary>
        /// Tries the application reports folder first and then the general one. For example, with a
        /// setting of C:\R and a file name of a.rdlc, the path checked is C:\R\a.rdlc. When the
        /// file is missing from both folders, it shows an error box and returns an empty string.
        /// </summary>
        public string GetReportFullPath(string ReportFileName)
        {
            string rptNameSpace = ConfigurationManager.AppSettings["ApplicationReportsPath"];
            string ReportFullPath = rptNameSpace + @"\" + ReportFileName;

            FileInfo fi = new FileInfo(ReportFullPath);
            if (!fi.Exists)
            {
                rptNameSpace = ConfigurationManager.AppSettings["GeneralReportsPath"];
                ReportFullPath = rptNameSpace + @"\" + ReportFileName;
                fi = new FileInfo(ReportFullPath);
                if (!fi.Exists)
                {
                    MessageBox.ShowMessage(".فايل گزارش مورد نظر پيدا نشد", "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }

            return ReportFullPath;
        }











        /// <summary>
        /// These hold the rendered pages in order and the index of the next page to print; Export
        /// fills them and PrintPage reads them.
        /// </summary>
        private IList<Stream> m_streams;
        private int m_currentPageIndex;
        /// <summary>
        /// Called by the renderer for each stream it needs. Each one becomes a file named after
        /// name and extension in the current directory, replacing any existing file, and is kept
        /// open in m_streams.
        /// </summary>
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new FileStream(name + "." + fileNameExtension, FileMode.Create);
            m_streams.Add(stream);
            return stream;
        }
        private void Export(LocalReport report)
        {
            // Letter-size pages with quarter-inch margins, rendered as EMF so that each page can
            // be loaded as a Metafile.
            string deviceInfo =
              "<DeviceInfo>" +
              "  <OutputFormat>EMF</OutputFormat>" +
              "  <PageWidth>8.5in</PageWidth>" +
              "  <PageHeight>11in</PageHeight>" +
              "  <MarginTop>0.25in</MarginTop>" +
              "  <MarginLeft>0.25in</MarginLeft>" +
              "  <MarginRight>0.25in</MarginRight>" +
              "  <MarginBottom>0.25in</MarginBottom>" +
              "</DeviceInfo>";
            m_streams = new List<Stream>();
            Warning[] warnings;
            report.Render("Image", deviceInfo, CreateStream, out warnings);
            // The streams are rewound after writing so that each Metafile reads its page from the
            // start.
            foreach (Stream stream in m_streams)
                stream.Position = 0;
        }
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]);
            ev.Graphics.DrawImage(pageImage, ev.PageBounds);
            m_currentPageIndex++;
            // With 3 pages, the index is 1 after the first page and 3 after the last, so
            // HasMorePages turns false after the third page.
            ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
        }
        public void RunPrintJob()
        {
            LocalReport MyReport = GetReport();
            if (MyReport == null)
                return;

            Export(MyReport);
            // The index is reset before printing so that page drawing starts at the first rendered
            // page.
            m_currentPageIndex = 0;
            Print();

            // Closes and drops the page streams once printing ends, whether or not the user
            // printed.
            this.Dispose();
        }
        private void Print()
        {
            if (m_streams == null || m_streams.Count == 0)
                return;
            PrintDocument printDoc = new PrintDocument();
            PrintDialog printDlg = new PrintDialog();
            DialogResult printDialogResult = DialogResult.None;
            try
            {
                printDialogResult = printDlg.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.ShowMessage(ex.Message, "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (printDialogResult == DialogResult.OK)
            {
                ///set the printer name from dialog box
                printDoc.PrinterSettings = printDlg.PrinterSettings;

                // An invalid printer only writes a line to the console and returns, so nothing is
                // printed and the user sees no message.
                if (!printDoc.PrinterSettings.IsValid)
                {
                    string msg = String.Format("Can't find printer \"{0}\".", printDoc.PrinterSettings.PrinterName);
                    Console.WriteLine(msg);
                    return;
                }
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                printDoc.DocumentName = this.ReportFormTitle;
                printDoc.Print();
            }
        }
        /// <summary>
        /// Calling it again is harmless, because m_streams is null after the first call.
        /// </summary>
        public void Dispose()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }
    }
}
