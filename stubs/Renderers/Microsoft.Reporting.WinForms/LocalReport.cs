// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): a local report that keeps the definition, parameters
// and data sources it is handed and renders the data as plain table pages (no .rdlc layout is interpreted).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Security.Policy;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    // The stand-in's rendering raises no warnings; the type is here for Render's out parameter.
    public sealed class Warning
    {
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        internal string Value { get; private set; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }

        internal DataView View
        {
            get
            {
                DataTable table = Value as DataTable;
                if (table != null)
                    return table.DefaultView;
                DataView view = Value as DataView;
                if (view != null)
                    return view;
                // The library also takes business-object lists and other enumerable sources; here
                // anything but a table or view throws when the report renders.
                throw new NotSupportedException("Report data source '" + Name + "' must be a DataView or a DataTable.");
            }
        }
    }

    public class LocalReport
    {
        private static readonly Regex fieldReference = new Regex(@"Fields!(\w+)\.Value");
        private readonly List<ReportParameter> parameters = new List<ReportParameter>();
        private readonly Collection<ReportDataSource> dataSources = new Collection<ReportDataSource>();
        private string definition = "";

        public bool EnableExternalImages { get; set; }
        public bool EnableHyperlinks { get; set; }
        public IList<ReportDataSource> DataSources { get { return dataSources; } }

        public void LoadReportDefinition(TextReader reader)
        {
            definition = reader.ReadToEnd();
        }

        // The stand-in runs none of the report's expressions or code modules, so there is nothing to sandbox or trust.
        public void ExecuteReportInCurrentAppDomain(Evidence reportEvidence)
        {
        }

        public void AddTrustedCodeModuleInCurrentAppDomain(string assemblyName)
        {
        }

        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            foreach (ReportParameter parameter in values)
            {
                // Names are not checked against the definition, so an unknown parameter is kept
                // here, where the library throws.
                parameters.RemoveAll(p => p.Name == parameter.Name);
                parameters.Add(parameter);
            }
        }

        // Renders the data sources as table pages, one stream per page: format "Image", with the device info's OutputFormat
        // EMF (the default), PNG, BMP, JPEG, GIF or TIFF.
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            // The library also renders PDF, Excel and Word; here any format but Image throws
            // NotSupportedException.
            if (!string.Equals(format, "Image", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("The report stand-in renders only the Image format.");
            XmlDocument info = new XmlDocument();
            if (!string.IsNullOrEmpty(deviceInfo))
                info.LoadXml(deviceInfo);
            string output = Setting(info, "OutputFormat", "EMF").ToUpperInvariant();
            Size page = new Size(Pixels(Setting(info, "PageWidth", "8.5in")), Pixels(Setting(info, "PageHeight", "11in")));
            int left = Pixels(Setting(info, "MarginLeft", "0.25in"));
            int top = Pixels(Setting(info, "MarginTop", "0.25in"));
            Rectangle body = Rectangle.FromLTRB(left, top, page.Width - Pixels(Setting(info, "MarginRight", "0.25in")),
                page.Height - Pixels(Setting(info, "MarginBottom", "0.25in")));

            List<ReportPage> pages = ReportPage.Layout(page, body, ParameterValues, Data, UsedColumns);
            for (int i = 0; i < pages.Count; i++)
            {
                if (output == "EMF")
                {
                    pages[i].WriteEmf(createStream("page" + (i + 1), "emf", null, "image/x-emf", false));
                }
                else
                {
                    string extension = output.ToLowerInvariant();
                    pages[i].WriteImage(createStream("page" + (i + 1), extension, null, "image/" + extension, false), RasterFormat(output));
                }
            }
            warnings = new Warning[0];
        }

        internal List<KeyValuePair<string, string>> ParameterValues
        {
            get { return parameters.ConvertAll(p => new KeyValuePair<string, string>(p.Name, p.Value)); }
        }

        internal List<KeyValuePair<string, DataView>> Data
        {
            get
            {
                List<KeyValuePair<string, DataView>> data = new List<KeyValuePair<string, DataView>>();
                foreach (ReportDataSource source in dataSources)
                {
                    data.Add(new KeyValuePair<string, DataView>(source.Name, source.View));
                }
                return data;
            }
        }

        // The columns the definition refers to (Fields!Name.Value), in their order there; all columns when it names none of them.
        private List<DataColumn> UsedColumns(DataView view)
        {
            List<DataColumn> columns = new List<DataColumn>();
            foreach (Match match in fieldReference.Matches(definition))
            {
                DataColumn column = view.Table.Columns[match.Groups[1].Value];
                if (column != null && !columns.Contains(column))
                    columns.Add(column);
            }
            if (columns.Count == 0)
            {
                foreach (DataColumn column in view.Table.Columns)
                {
                    columns.Add(column);
                }
            }
            return columns;
        }

        private static string Setting(XmlDocument info, string name, string fallback)
        {
            XmlNode node = info.DocumentElement == null ? null : info.DocumentElement.SelectSingleNode(name);
            return node == null || node.InnerText.Trim() == "" ? fallback : node.InnerText.Trim();
        }

        // A length such as 8.5in, 21cm, 210mm or 72pt in pixels at 96 dpi.
        private static int Pixels(string length)
        {
            Match match = Regex.Match(length, @"^([0-9.]+)\s*(in|cm|mm|pt)?$");
            if (!match.Success)
                throw new FormatException("Bad length in device info: " + length);
            double value = double.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);
            switch (match.Groups[2].Value)
            {
                case "cm": value /= 2.54; break;
                case "mm": value /= 25.4; break;
                case "pt": value /= 72; break;
            }
            return (int)Math.Round(value * 96);
        }

        private static ImageFormat RasterFormat(string name)
        {
            switch (name)
            {
                case "PNG": return ImageFormat.Png;
                case "BMP": return ImageFormat.Bmp;
                case "JPEG": return ImageFormat.Jpeg;
                case "GIF": return ImageFormat.Gif;
                case "TIFF": return ImageFormat.Tiff;
            }
            throw new NotSupportedException("Unknown image output format: " + name);
        }
    }
}
