// Stand-in for Janus.Windows.ButtonBar (Janus Systems): a vertical bar of item buttons in groups; clicking an
// item selects it and raises ItemSelected.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.ButtonBar
{
    public enum VisualStyle
    {
        Standard,
        Office2003
    }

    public class ButtonBarItem
    {
        public ButtonBarItem(string text, int largeImageIndex, int smallImageIndex)
        {
            Text = text;
            LargeImageIndex = largeImageIndex;
            SmallImageIndex = smallImageIndex;
        }

        public string Text { get; set; }
        public string Key { get; set; }
        public int LargeImageIndex { get; set; }
        public int SmallImageIndex { get; set; }
        public object Tag { get; set; }
        internal ButtonBar Bar { get; set; }
    }

    public class ButtonBarItemCollection : IEnumerable<ButtonBarItem>
    {
        private readonly List<ButtonBarItem> items = new List<ButtonBarItem>();
        internal ButtonBarGroup Group;

        public int Count
        {
            get { return items.Count; }
        }

        public ButtonBarItem this[int index]
        {
            get { return items[index]; }
        }

        public void Add(ButtonBarItem item)
        {
            items.Add(item);
            if (Group != null && Group.Bar != null)
            {
                Group.Bar.Invalidate();
            }
        }

        public IEnumerator<ButtonBarItem> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    public class ButtonBarGroup
    {
        private string text = "";

        public ButtonBarGroup()
        {
            Items = new ButtonBarItemCollection();
            Items.Group = this;
        }

        public string Key { get; set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? "";
                if (Bar != null)
                {
                    Bar.Invalidate();
                }
            }
        }

        public ButtonBarItemCollection Items { get; private set; }
        internal ButtonBar Bar { get; set; }
    }

    public class ButtonBarGroupCollection : IEnumerable<ButtonBarGroup>
    {
        private readonly List<ButtonBarGroup> groups = new List<ButtonBarGroup>();
        private readonly ButtonBar bar;

        internal ButtonBarGroupCollection(ButtonBar bar)
        {
            this.bar = bar;
        }

        public int Count
        {
            get { return groups.Count; }
        }

        public ButtonBarGroup this[int index]
        {
            get { return groups[index]; }
        }

        public void AddRange(ButtonBarGroup[] items)
        {
            foreach (ButtonBarGroup g in items)
            {
                g.Bar = bar;
                groups.Add(g);
            }
            bar.Invalidate();
        }

        public IEnumerator<ButtonBarGroup> GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return groups.GetEnumerator();
        }
    }

    public class ButtonBar : Control, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private ButtonBarItem selectedItem;

        public ButtonBar()
        {
            Groups = new ButtonBarGroupCollection(this);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
        }

        public event EventHandler ItemSelected;

        public ButtonBarGroupCollection Groups { get; private set; }
        public ImageList LargeImageList { get; set; }
        public ImageList SmallImageList { get; set; }
        /// <summary>
        /// Only stored in this stub: OnPaint draws every header and item the same way whatever
        /// style is set, while the Janus ButtonBar changes its look by this style.
        /// </summary>
        public VisualStyle VisualStyle { get; set; }

        public ButtonBarItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                Invalidate();
                if (value != null && ItemSelected != null)
                {
                    ItemSelected(this, EventArgs.Empty);
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private int ItemHeight
        {
            get
            {
                int image = LargeImageList != null ? LargeImageList.ImageSize.Height + 4 : 0;
                return Math.Max(Font.Height * 2 + 8, image + Font.Height + 8);
            }
        }

        // Walks the layout: each group header, then its items; returns the bounds through the callback.
        private void WalkItems(Func<ButtonBarGroup, ButtonBarItem, Rectangle, bool> visit)
        {
            int y = 0;
            foreach (ButtonBarGroup g in Groups)
            {
                if (visit(g, null, new Rectangle(0, y, Width, HeaderHeight)))
                {
                    return;
                }
                y += HeaderHeight;
                foreach (ButtonBarItem item in g.Items)
                {
                    if (visit(g, item, new Rectangle(0, y, Width, ItemHeight)))
                    {
                        return;
                    }
                    y += ItemHeight;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.Bottom | TextFormatFlags.WordEllipsis;
            if (RightToLeft == RightToLeft.Yes)
            {
                flags |= TextFormatFlags.RightToLeft;
            }
            WalkItems((g, item, r) =>
            {
                if (item == null)
                {
                    e.Graphics.FillRectangle(SystemBrushes.Control, r);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                    TextRenderer.DrawText(e.Graphics, g.Text, Font, r, ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                    return false;
                }
                if (item == selectedItem)
                {
                    using (Brush b = new SolidBrush(Color.FromArgb(255, 220, 140)))
                    {
                        e.Graphics.FillRectangle(b, Rectangle.Inflate(r, -2, -2));
                    }
                }
                if (LargeImageList != null && item.LargeImageIndex >= 0 && item.LargeImageIndex < LargeImageList.Images.Count)
                {
                    Size s = LargeImageList.ImageSize;
                    LargeImageList.Draw(e.Graphics, r.X + (r.Width - s.Width) / 2, r.Y + 4, item.LargeImageIndex);
                }
                TextRenderer.DrawText(e.Graphics, item.Text, Font, Rectangle.Inflate(r, -2, -3), ForeColor, flags);
                return false;
            });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            WalkItems((g, item, r) =>
            {
                if (item != null && r.Contains(e.Location))
                {
                    SelectedItem = item;
                    return true;
                }
                return false;
            });
        }
    }
}
