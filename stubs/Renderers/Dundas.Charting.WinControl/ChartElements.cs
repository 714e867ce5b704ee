// Stand-in for Dundas.Charting.WinControl (Dundas Chart for Windows Forms): series, data points, chart areas, axes, legends,
// titles and printing of the Chart control; a change to what is drawn repaints the chart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Dundas.Charting.WinControl
{
    public abstract class ChartElement
    {
        private readonly ChartElement parent;
        private Chart chart;

        internal ChartElement(ChartElement parent)
        {
            this.parent = parent;
        }

        internal Chart Chart
        {
            get { return parent != null ? parent.Chart : chart; }
            set { chart = value; }
        }

        internal void Changed()
        {
            Chart owner = Chart;
            if (owner != null)
                owner.Invalidate();
        }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        internal ChartNamedElement() : base(null)
        {
        }

        public string Name { get; set; }
    }

    public class ChartElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                        return item;
                }
                throw new ArgumentException("The chart has no element named '" + name + "'.");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class Series : ChartNamedElement
    {
        private SeriesChartType type = SeriesChartType.Column;
        private string label = "";
        private bool showLabelAsValue;

        /// <summary>
        /// The library's Series has public constructors; here a series can only be made through
        /// SeriesCollection.Add(name).
        /// </summary>
        internal Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
            SmartLabels = new SmartLabelsStyle(this);
        }

        public SeriesChartType Type { get { return type; } set { type = value; Changed(); } }
        public string Label { get { return label; } set { label = value ?? ""; Changed(); } }
        public bool ShowLabelAsValue { get { return showLabelAsValue; } set { showLabelAsValue = value; Changed(); } }
        public DataPointCollection Points { get; private set; }
        public SmartLabelsStyle SmartLabels { get; private set; }
    }

    /// <summary>
    /// In the library DataPoint is a public class with a numeric X value and an array of Y values;
    /// here a point is only a text X and one Y, hidden from callers.
    /// </summary>
    internal sealed class DataPoint
    {
        public readonly string X;
        public readonly double Y;

        public DataPoint(string x, double y)
        {
            X = x;
            Y = y;
        }
    }

    public class DataPointCollection : ChartElement
    {
        private readonly List<DataPoint> points = new List<DataPoint>();

        internal DataPointCollection(ChartElement series) : base(series)
        {
        }

        internal List<DataPoint> Items { get { return points; } }

        public void DataBindXY(IEnumerable xValues, IEnumerable yValues)
        {
            DataBindXY(xValues, null, yValues, null);
        }

        // X and Y from a field of each item (a data record, row or object), or from the items themselves when no field is named.
        // One source given for both (such as a data reader) is read once.
        public void DataBindXY(IEnumerable xValue, string xField, IEnumerable yValue, string yField)
        {
            points.Clear();
            if (ReferenceEquals(xValue, yValue))
            {
                foreach (object item in xValue)
                {
                    Add(Field(item, xField), Field(item, yField));
                }
            }
            else
            {
                IEnumerator xs = xValue.GetEnumerator();
                IEnumerator ys = yValue.GetEnumerator();
                while (xs.MoveNext() && ys.MoveNext())
                {
                    Add(Field(xs.Current, xField), Field(ys.Current, yField));
                }
            }
            Changed();
        }

        private void Add(object x, object y)
        {
            points.Add(new DataPoint(Convert.ToString(x), y == null || y == DBNull.Value ? 0 : Convert.ToDouble(y)));
        }

        private static object Field(object item, string field)
        {
            // A comma-separated list of Y fields, which the library accepts, is taken here as one
            // field name and so fails the lookup.
            if (string.IsNullOrEmpty(field))
                return item;
            IDataRecord record = item as IDataRecord;
            if (record != null)
                return record[field];
            DataRowView view = item as DataRowView;
            if (view != null)
                return view[field];
            DataRow row = item as DataRow;
            if (row != null)
                return row[field];
            PropertyDescriptor property = TypeDescriptor.GetProperties(item)[field];
            if (property == null)
                throw new ArgumentException("The bound item has no field '" + field + "'.");
            return property.GetValue(item);
        }
    }

    public class SmartLabelsStyle : ChartElement
    {
        private bool enabled;

        internal SmartLabelsStyle(ChartElement series) : base(series)
        {
        }

        // When enabled, a point label that would overlap one already drawn moves away from it.
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public LabelOutsidePlotAreaStyle AllowOutsidePlotArea { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        private Color backColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private Color backGradientEndColor = Color.White;
        private GradientType backGradientType;

        public ChartArea()
        {
            Area3DStyle = new ChartArea3DStyle(this);
            AxisX = new Axis(this);
            AxisY = new Axis(this);
        }

        public Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Changed(); } }
        public ChartDashStyle BorderStyle { get; set; }
        public Color BackGradientEndColor { get { return backGradientEndColor; } set { backGradientEndColor = value; Changed(); } }
        public GradientType BackGradientType { get { return backGradientType; } set { backGradientType = value; Changed(); } }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    public class ChartArea3DStyle : ChartElement
    {
        private bool enable3D;

        internal ChartArea3DStyle(ChartElement area) : base(area)
        {
        }

        public bool Enable3D { get { return enable3D; } set { enable3D = value; Changed(); } }
        public LightStyle Light { get; set; }
    }

    public class Axis : ChartElement
    {
        private double interval;

        internal Axis(ChartElement area) : base(area)
        {
            LabelStyle = new LabelStyle(this);
            MajorGrid = new Grid(this);
        }

        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Font TitleFont { get; set; }

        // Every how many categories a label is drawn; 0 lets the chart choose so that the labels fit.
        public double Interval { get { return interval; } set { interval = value; Changed(); } }
    }

    public class LabelStyle : ChartElement
    {
        private Font font;

        internal LabelStyle(ChartElement axis) : base(axis)
        {
        }

        public Font Font { get { return font; } set { font = value; Changed(); } }
    }

    public class Grid : ChartElement
    {
        private bool enabled = true;

        internal Grid(ChartElement axis) : base(axis)
        {
        }

        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
    }

    /// <summary>
    /// The library's Legend carries its own position, style and visibility settings; this one holds
    /// only a name.
    /// </summary>
    public class Legend : ChartNamedElement
    {
    }

    public class Title : ChartNamedElement
    {
        private string text = "";
        private Font font;

        public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
        public Font Font { get { return font; } set { font = value; Changed(); } }
    }

    public class BorderSkin
    {
        public Color FrameBackGradientEndColor { get; set; }
        public Color PageColor { get; set; }
        public BorderSkinStyle SkinStyle { get; set; }
    }

    // The chart's own toolbar is not shown; its look is kept for the designer code that sets it.
    public class ChartUI
    {
        private readonly ChartToolbar toolbar = new ChartToolbar();

        public ChartToolbar Toolbar { get { return toolbar; } }
    }

    public class ChartToolbar
    {
        private readonly BorderSkin borderSkin = new BorderSkin();

        public BorderSkin BorderSkin { get { return borderSkin; } }
    }

    public class PrintingManager
    {
        private readonly Chart chart;
        private readonly PrintDocument document = new PrintDocument();

        internal PrintingManager(Chart chart)
        {
            this.chart = chart;
            document.PrintPage += PrintPage;
        }

        public void PageSetup()
        {
            using (PageSetupDialog dialog = new PageSetupDialog())
            {
                dialog.Document = document;
                dialog.ShowDialog(chart);
            }
        }

        public void PrintPreview()
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.ShowDialog(chart);
            }
        }

        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
            {
                using (PrintDialog dialog = new PrintDialog())
                {
                    dialog.Document = document;
                    if (dialog.ShowDialog(chart) != DialogResult.OK)
                        return;
                }
            }
            document.Print();
        }

        // The chart as on screen, scaled to fit the page margins.
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle margins = e.MarginBounds;
            float scale = Math.Min(margins.Width / (float)Math.Max(1, chart.Width), margins.Height / (float)Math.Max(1, chart.Height));
            e.Graphics.TranslateTransform(margins.X, margins.Y);
            e.Graphics.ScaleTransform(scale, scale);
            chart.Draw(e.Graphics, new Rectangle(0, 0, chart.Width, chart.Height));
        }
    }
}
