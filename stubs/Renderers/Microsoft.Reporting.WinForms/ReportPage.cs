// Stand-in for Microsoft.Reporting.WinForms (Microsoft Report Viewer): the table pages LocalReport.Render draws, written as an
// EMF (text as filled outlines, which GDI+ on Windows and on Mono both play back) or as a raster image.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// Pages here always follow one fixed table layout built from the data sources and parameters,
    /// whereas the Report Viewer's LocalReport lays its pages out from the RDLC report definition
    /// it is given.
    /// </summary>
    internal sealed class ReportPage
    {
        private const int Scale = 10;
        private const float RowHeight = 18f;
        private static readonly FontFamily family = new Font("Tahoma", 9f).FontFamily;
        private readonly Size size;
        private readonly List<KeyValuePair<GraphicsPath, Color>> shapes = new List<KeyValuePair<GraphicsPath, Color>>();

        private ReportPage(Size size)
        {
            this.size = size;
        }

        // One or more pages per data source: a title, the parameters, then the rows as a right-to-left table.
        public static List<ReportPage> Layout(Size size, Rectangle body, List<KeyValuePair<string, string>> parameters,
            List<KeyValuePair<string, DataView>> data, Func<DataView, List<DataColumn>> columnsOf)
        {
            List<ReportPage> pages = new List<ReportPage>();
            foreach (KeyValuePair<string, DataView> source in data)
            {
                List<DataColumn> columns = columnsOf(source.Value);
                float width = body.Width / (float)Math.Max(1, columns.Count);
                int row = 0;
                do
                {
                    ReportPage page = new ReportPage(size);
                    pages.Add(page);
                    float y = page.Header(body, source.Key, parameters);
                    page.Row(body, y, width, columns.ConvertAll(c => c.Caption), true);
                    y += RowHeight;
                    while (row < source.Value.Count && y + 2 * RowHeight <= body.Bottom)
                    {
                        DataRowView record = source.Value[row++];
                        page.Row(body, y, width, columns.ConvertAll(c => Format(record[c.ColumnName])), false);
                        y += RowHeight;
                    }
                }
                while (row < source.Value.Count);
            }
            if (pages.Count == 0)
            {
                pages.Add(new ReportPage(size));
                pages[0].Header(body, "", parameters);
            }
            for (int i = 0; i < pages.Count; i++)
            {
                pages[i].Text((i + 1) + " / " + pages.Count, 11f, FontStyle.Regular,
                    new RectangleF(body.Left, body.Bottom - RowHeight, body.Width, RowHeight), StringAlignment.Center, false);
            }
            return pages;
        }

        public void WriteImage(Stream stream, ImageFormat format)
        {
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            {
                bitmap.SetResolution(96, 96);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    foreach (KeyValuePair<GraphicsPath, Color> shape in shapes)
                    {
                        using (SolidBrush brush = new SolidBrush(shape.Value))
                        {
                            graphics.FillPath(brush, shape.Key);
                        }
                    }
                }
                bitmap.Save(stream, format);
            }
        }

        // An enhanced metafile of filled polygons (device units of 1/960 inch), for callers that print the pages as Metafile.
        public void WriteEmf(Stream stream)
        {
            List<Color> colors = new List<Color>();
            foreach (KeyValuePair<GraphicsPath, Color> shape in shapes)
            {
                if (!colors.Contains(shape.Value))
                    colors.Add(shape.Value);
            }
            MemoryStream records = new MemoryStream();
            BinaryWriter w = new BinaryWriter(records);
            int count = 0;
            Record(w, ref count, 19, 1);                 // EMR_SETPOLYFILLMODE: alternate
            Record(w, ref count, 38, 1, 5, 0, 0, 0);     // EMR_CREATEPEN: handle 1, no outline
            Record(w, ref count, 37, 1);                 // EMR_SELECTOBJECT
            bool[] created = new bool[colors.Count];
            int selected = -1;
            foreach (KeyValuePair<GraphicsPath, Color> shape in shapes)
            {
                List<Point[]> polygons = Polygons(shape.Key);
                if (polygons.Count == 0)
                    continue;
                int brush = colors.IndexOf(shape.Value);
                if (brush != selected)
                {
                    // Each brush is selected right after it is made: Mono's playback keeps only the last object made until it is selected.
                    if (!created[brush])
                    {
                        Color c = colors[brush];
                        Record(w, ref count, 39, 2 + brush, 0, c.R | c.G << 8 | c.B << 16, 0); // EMR_CREATEBRUSHINDIRECT
                        created[brush] = true;
                    }
                    Record(w, ref count, 37, 2 + brush);
                    selected = brush;
                }
                int points = 0;
                polygons.ForEach(p => points += p.Length);
                RectangleF bounds = shape.Key.GetBounds();
                w.Write(91);                             // EMR_POLYPOLYGON16
                w.Write(32 + 4 * polygons.Count + 4 * points);
                w.Write((int)(bounds.Left * Scale));
                w.Write((int)(bounds.Top * Scale));
                w.Write((int)Math.Ceiling(bounds.Right * Scale));
                w.Write((int)Math.Ceiling(bounds.Bottom * Scale));
                w.Write(polygons.Count);
                w.Write(points);
                polygons.ForEach(p => w.Write(p.Length));
                foreach (Point[] polygon in polygons)
                {
                    foreach (Point point in polygon)
                    {
                        w.Write((short)point.X);
                        w.Write((short)point.Y);
                    }
                }
                count++;
            }
            Record(w, ref count, 14, 0, 16, 20);         // EMR_EOF
            w.Flush();

            BinaryWriter header = new BinaryWriter(stream);
            int[] fields = { 1, 88, 0, 0, size.Width * Scale - 1, size.Height * Scale - 1, 0, 0, size.Width * 2540 / 96,
                size.Height * 2540 / 96, 0x464D4520, 0x10000, 88 + (int)records.Length, count + 1 };
            foreach (int field in fields)
            {
                header.Write(field);
            }
            header.Write((short)(colors.Count + 2));
            header.Write((short)0);
            foreach (int field in new[] { 0, 0, 0, 96 * Scale * 10, 96 * Scale * 10, 254, 254 })
            {
                header.Write(field);
            }
            header.Flush();
            records.WriteTo(stream);
        }

        private float Header(Rectangle body, string title, List<KeyValuePair<string, string>> parameters)
        {
            float y = body.Top;
            Text(title, 15f, FontStyle.Bold, new RectangleF(body.Left, y, body.Width, 24), StringAlignment.Center, true);
            y += 26;
            float cell = body.Width / 3f;
            for (int i = 0; i < parameters.Count; i++)
            {
                Text(parameters[i].Key + ": " + parameters[i].Value, 11f, FontStyle.Regular,
                    new RectangleF(body.Right - (i % 3 + 1) * cell, y + (i / 3) * 16, cell, 16), StringAlignment.Near, true);
            }
            return y + (parameters.Count + 2) / 3 * 16 + 8;
        }

        private void Row(Rectangle body, float y, float width, List<string> cells, bool heading)
        {
            if (heading)
                Box(new RectangleF(body.Left, y, body.Width, RowHeight), Color.Gainsboro);
            for (int i = 0; i < cells.Count; i++)
            {
                Text(cells[i], 11f, heading ? FontStyle.Bold : FontStyle.Regular,
                    new RectangleF(body.Right - (i + 1) * width + 3, y, width - 6, RowHeight), StringAlignment.Near, true);
            }
            Box(new RectangleF(body.Left, y + RowHeight - 1, body.Width, 1), heading ? Color.Black : Color.Silver);
        }

        // Text as outlines, cut short with an ellipsis where it is wider than its box.
        private void Text(string text, float pixels, FontStyle style, RectangleF rect, StringAlignment alignment, bool rightToLeft)
        {
            if (string.IsNullOrEmpty(text))
                return;
            GraphicsPath path = Outline(text, pixels, style, rect, alignment, rightToLeft);
            float width = path.GetBounds().Width;
            for (int length = text.Length; width > rect.Width && length > 1; width = path.GetBounds().Width)
            {
                length = Math.Max(1, Math.Min(length - 1, (int)(length * rect.Width / width)));
                path.Dispose();
                path = Outline(text.Substring(0, length) + "\u2026", pixels, style, rect, alignment, rightToLeft);
            }
            shapes.Add(new KeyValuePair<GraphicsPath, Color>(path, Color.Black));
        }

        private static GraphicsPath Outline(string text, float pixels, FontStyle style, RectangleF rect, StringAlignment alignment,
            bool rightToLeft)
        {
            GraphicsPath path = new GraphicsPath();
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                if (rightToLeft)
                    format.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                path.AddString(text, family, (int)style, pixels, rect, format);
            }
            return path;
        }

        private void Box(RectangleF rect, Color color)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(rect);
            shapes.Add(new KeyValuePair<GraphicsPath, Color>(path, color));
        }

        private static string Format(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy/MM/dd");
            if (value is decimal || value is double || value is float)
                return string.Format("{0:#,0.##}", value);
            return Convert.ToString(value);
        }

        private static void Record(BinaryWriter w, ref int count, int type, params int[] values)
        {
            w.Write(type);
            w.Write(8 + 4 * values.Length);
            foreach (int value in values)
            {
                w.Write(value);
            }
            count++;
        }

        // The outlines of a path as simple polygons: each hole (a ring inside an odd number of others) is joined to the ring
        // around it by a cut traced both ways, so that playback which fills polygons one by one still leaves the hole open.
        private static List<Point[]> Polygons(GraphicsPath path)
        {
            List<PointF[]> rings = new List<PointF[]>();
            using (GraphicsPath flat = (GraphicsPath)path.Clone())
            {
                flat.Flatten(null, 0.1f);
                if (flat.PointCount == 0)
                    return new List<Point[]>();
                PointF[] points = flat.PathPoints;
                byte[] types = flat.PathTypes;
                int start = 0;
                for (int i = 1; i <= points.Length; i++)
                {
                    if (i < points.Length && (types[i] & 7) != 0)
                        continue;
                    if (i - start > 2)
                    {
                        PointF[] ring = new PointF[i - start];
                        Array.Copy(points, start, ring, 0, ring.Length);
                        rings.Add(ring);
                    }
                    start = i;
                }
            }
            int[] owner = new int[rings.Count];
            for (int i = 0; i < rings.Count; i++)
            {
                int depth = 0;
                owner[i] = -1;
                for (int j = 0; j < rings.Count; j++)
                {
                    if (j == i || !Inside(rings[i][0], rings[j]))
                        continue;
                    depth++;
                    if (owner[i] < 0 || Area(rings[j]) < Area(rings[owner[i]]))
                        owner[i] = j;
                }
                if (depth % 2 == 0)
                    owner[i] = -1;
            }
            Dictionary<int, List<PointF>> outlines = new Dictionary<int, List<PointF>>();
            for (int i = 0; i < rings.Count; i++)
            {
                if (owner[i] < 0 || owner[owner[i]] >= 0)
                    outlines[i] = new List<PointF>(rings[i]);
            }
            for (int i = 0; i < rings.Count; i++)
            {
                if (!outlines.ContainsKey(i))
                    Bridge(outlines[owner[i]], rings[i]);
            }
            List<Point[]> polygons = new List<Point[]>();
            foreach (List<PointF> outline in outlines.Values)
            {
                polygons.Add(outline.ConvertAll(p => new Point((int)Math.Round(p.X * Scale), (int)Math.Round(p.Y * Scale))).ToArray());
            }
            return polygons;
        }

        private static void Bridge(List<PointF> outline, PointF[] hole)
        {
            int a = 0;
            int b = 0;
            float best = float.MaxValue;
            for (int i = 0; i < outline.Count; i++)
            {
                for (int j = 0; j < hole.Length; j++)
                {
                    float dx = outline[i].X - hole[j].X;
                    float dy = outline[i].Y - hole[j].Y;
                    if (dx * dx + dy * dy < best)
                    {
                        best = dx * dx + dy * dy;
                        a = i;
                        b = j;
                    }
                }
            }
            List<PointF> cut = new List<PointF>();
            for (int k = 0; k <= hole.Length; k++)
            {
                cut.Add(hole[(b + k) % hole.Length]);
            }
            cut.Add(outline[a]);
            outline.InsertRange(a + 1, cut);
        }

        private static bool Inside(PointF point, PointF[] ring)
        {
            bool inside = false;
            for (int i = 0, j = ring.Length - 1; i < ring.Length; j = i++)
            {
                if ((ring[i].Y > point.Y) != (ring[j].Y > point.Y)
                    && point.X < (ring[j].X - ring[i].X) * (point.Y - ring[i].Y) / (ring[j].Y - ring[i].Y) + ring[i].X)
                    inside = !inside;
            }
            return inside;
        }

        private static float Area(PointF[] ring)
        {
            float area = 0;
            for (int i = 0, j = ring.Length - 1; i < ring.Length; j = i++)
            {
                area += (ring[j].X + ring[i].X) * (ring[j].Y - ring[i].Y);
            }
            return Math.Abs(area / 2);
        }
    }
}
