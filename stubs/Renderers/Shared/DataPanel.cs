// Stand-in helper shared by the report renderers (Microsoft.Reporting.WinForms, Stimulsoft): shows the values and the data a report was given.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Renderers.Shared
{
    internal class DataPanel : Control
    {
        private readonly ListView values = new ListView();
        private readonly TabControl tables = new TabControl();

        public DataPanel()
        {
            values.View = View.Details;
            values.FullRowSelect = true;
            values.GridLines = true;
            values.Dock = DockStyle.Top;
            values.Height = 110;
            values.Columns.Add("Name", 180);
            values.Columns.Add("Value", 400);
            tables.Dock = DockStyle.Fill;
            Controls.Add(tables);
            Controls.Add(values);
        }

        public void Fill(IEnumerable<KeyValuePair<string, string>> namedValues, IEnumerable<KeyValuePair<string, DataView>> data)
        {
            values.Items.Clear();
            foreach (KeyValuePair<string, string> pair in namedValues)
            {
                values.Items.Add(new ListViewItem(new[] { pair.Key, pair.Value }));
            }
            foreach (TabPage page in tables.TabPages)
            {
                page.Dispose();
            }
            tables.TabPages.Clear();
            foreach (KeyValuePair<string, DataView> pair in data)
            {
                DataGridView grid = new DataGridView();
                grid.Dock = DockStyle.Fill;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.AllowUserToDeleteRows = false;
                grid.DataSource = pair.Value;
                TabPage page = new TabPage(string.Format("{0} ({1})", pair.Key, pair.Value.Count));
                page.Controls.Add(grid);
                tables.TabPages.Add(page);
            }
        }
    }
}
