// Stand-in for Stimulsoft.Report (Stimulsoft Reports): a report that keeps the data and variables it is handed and shows them
// in a window; the .mrt layout file is only remembered by name (it need not exist).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Renderers.Shared;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        private readonly List<KeyValuePair<string, DataSet>> data = new List<KeyValuePair<string, DataSet>>();
        private readonly StiDictionary dictionary = new StiDictionary();
        private string reportFile = "";
        private List<KeyValuePair<string, string>> renderedValues;
        private List<KeyValuePair<string, DataView>> renderedData;

        public StiDictionary Dictionary { get { return dictionary; } }

        public void Load(string path)
        {
            reportFile = path;
            renderedValues = null;
            renderedData = null;
        }

        public void RegData(string name, DataSet dataSet)
        {
            Register(name, dataSet);
        }

        public void RegBusinessObject(string name, DataSet dataSet)
        {
            Register(name, dataSet);
        }

        // The data sources a report declares come from its .mrt layout, which the stand-in does not read: nothing to add.
        public void RegReportDataSources()
        {
        }

        // Without the layout there is no report script to compile.
        public void Compile()
        {
        }

        // Takes the variables' values and the registered tables as the rendered report; showProgress is not needed for that.
        public void Render(bool showProgress)
        {
            renderedValues = dictionary.Variables.Items.ConvertAll(v => new KeyValuePair<string, string>(v.Name, Convert.ToString(v.Value)));
            renderedData = new List<KeyValuePair<string, DataView>>();
            foreach (KeyValuePair<string, DataSet> entry in data)
            {
                foreach (DataTable table in entry.Value.Tables)
                {
                    renderedData.Add(new KeyValuePair<string, DataView>(entry.Key + "." + table.TableName, new DataView(table)));
                }
            }
        }

        public void Show()
        {
            if (renderedData == null)
                Render(false);
            DataPanel panel = new DataPanel();
            panel.Dock = DockStyle.Fill;
            panel.Fill(renderedValues, renderedData);
            Form window = new Form();
            window.Text = reportFile.Substring(reportFile.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            window.Size = new Size(800, 560);
            window.StartPosition = FormStartPosition.CenterScreen;
            window.Controls.Add(panel);
            window.Show();
        }

        private void Register(string name, DataSet dataSet)
        {
            data.RemoveAll(d => d.Key == name);
            data.Add(new KeyValuePair<string, DataSet>(name, dataSet));
        }
    }
}
