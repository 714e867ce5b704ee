// Stand-in for Janus.Windows.UI.Tab (Janus Systems): a tab control with a painted tab strip; selecting a tab
// shows its page and raises SelectedTabChanged.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page)
        {
            Page = page;
        }

        public UITabPage Page { get; private set; }
    }

    public class TabFormatStyle
    {
        public Color BackColor { get; set; }
        public Color BackColorGradient { get; set; }
        public BackgroundGradientMode BackgroundGradientMode { get; set; }
    }

    public class UITabPage : Panel
    {
        internal UITab Tab { get; set; }

        public int Index
        {
            get { return Tab == null ? -1 : Tab.TabPages.IndexOf(this); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (Tab != null)
            {
                Tab.Invalidate();
            }
        }
    }

    public class UITabPageCollection : IEnumerable<UITabPage>
    {
        private readonly List<UITabPage> pages = new List<UITabPage>();
        private readonly UITab tab;

        internal UITabPageCollection(UITab tab)
        {
            this.tab = tab;
        }

        public int Count
        {
            get { return pages.Count; }
        }

        public UITabPage this[int index]
        {
            get { return pages[index]; }
        }

        public int IndexOf(UITabPage page)
        {
            return pages.IndexOf(page);
        }

        public void Add(UITabPage page)
        {
            if (!pages.Contains(page))
            {
                pages.Add(page);
                tab.PageAdded(page);
            }
        }

        public void AddRange(UITabPage[] items)
        {
            foreach (UITabPage page in items)
            {
                Add(page);
            }
        }

        public IEnumerator<UITabPage> GetEnumerator()
        {
            return pages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }

    public class UITab : Control, ISupportInitialize
    {
        private int selectedIndex = -1;
        private int initDepth;

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            TabStripFormatStyle = new TabFormatStyle();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public event TabEventHandler SelectedTabChanged;

        public UITabPageCollection TabPages { get; private set; }
        public TabFormatStyle TabStripFormatStyle { get; private set; }
        public Color FlatBorderColor { get; set; }
        public ImageList ImageList { get; set; }
        public TabVisualStyle VisualStyle { get; set; }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= TabPages.Count || value == selectedIndex)
                {
                    if (value >= TabPages.Count && initDepth > 0)
                    {
                        selectedIndex = value;
                    }
                    return;
                }
                selectedIndex = value;
                ShowSelected();
                if (value >= 0 && initDepth == 0 && SelectedTabChanged != null)
                {
                    SelectedTabChanged(this, new TabEventArgs(TabPages[value]));
                }
            }
        }

        private int StripHeight
        {
            get { return Font.Height + 10; }
        }

        // The pages fill the area below the strip.
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = ClientRectangle;
                return new Rectangle(r.X + 2, r.Y + StripHeight, Math.Max(0, r.Width - 4), Math.Max(0, r.Height - StripHeight - 2));
            }
        }

        // A designer that never calls EndInit still ends the initialization when the control is shown.
        protected override void OnCreateControl()
        {
            initDepth = 0;
            base.OnCreateControl();
            PerformLayout();
        }

        public void BeginInit()
        {
            initDepth++;
        }

        public void EndInit()
        {
            if (initDepth > 0)
            {
                initDepth--;
            }
            if (selectedIndex >= TabPages.Count)
            {
                selectedIndex = TabPages.Count - 1;
            }
            if (selectedIndex < 0 && TabPages.Count > 0)
            {
                selectedIndex = 0;
            }
            ShowSelected();
        }

        internal void PageAdded(UITabPage page)
        {
            page.Tab = this;
            page.Dock = DockStyle.Fill;
            if (page.Parent != this)
            {
                Controls.Add(page);
            }
            if (selectedIndex < 0)
            {
                selectedIndex = 0;
            }
            ShowSelected();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            UITabPage page = e.Control as UITabPage;
            if (page != null && TabPages.IndexOf(page) < 0)
            {
                TabPages.Add(page);
            }
        }

        private void ShowSelected()
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                TabPages[i].Visible = i == selectedIndex;
            }
            Invalidate();
        }

        private Rectangle TabBounds(int index)
        {
            int x = 2;
            using (Graphics g = CreateGraphics())
            {
                for (int i = 0; i < TabPages.Count; i++)
                {
                    int width = TextRenderer.MeasureText(g, TabPages[i].Text, Font).Width + 20;
                    if (i == index)
                    {
                        Rectangle r = new Rectangle(x, 2, width, StripHeight - 2);
                        if (RightToLeft == RightToLeft.Yes)
                        {
                            r.X = Width - r.Right;
                        }
                        return r;
                    }
                    x += width;
                }
            }
            return Rectangle.Empty;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Color strip = TabStripFormatStyle.BackColor.IsEmpty ? SystemColors.Control : TabStripFormatStyle.BackColor;
            using (Brush b = new SolidBrush(strip))
            {
                e.Graphics.FillRectangle(b, 0, 0, Width, StripHeight);
            }
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle r = TabBounds(i);
                e.Graphics.FillRectangle(i == selectedIndex ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
                TextRenderer.DrawText(e.Graphics, TabPages[i].Text, Font, r, ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
            Color border = FlatBorderColor.IsEmpty ? SystemColors.ControlDark : FlatBorderColor;
            using (Pen p = new Pen(border))
            {
                e.Graphics.DrawRectangle(p, 0, StripHeight, Width - 1, Height - StripHeight - 1);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (TabBounds(i).Contains(e.Location))
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }
    }
}
