// Stand-in for Janus.Windows.UI.Dock (Janus Systems): docking panels. A UIPanel is a captioned container around its
// inner container; a UIPanelGroup shows its panels as tabs; UIPanelManager docks the groups on the form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Dock
{
    public abstract class UIPanelBase : Control, ISupportInitialize
    {
        private bool closed;

        protected UIPanelBase()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Guid Id { get; set; }
        public InheritableBoolean AutoHideButtonVisible { get; set; }
        public InheritableBoolean CloseButtonVisible { get; set; }
        public PanelTextAlignment TextAlignment { get; set; }

        public bool Closed
        {
            get { return closed; }
            set
            {
                closed = value;
                Visible = !value;
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected TextFormatFlags AlignmentFlags(PanelTextAlignment alignment)
        {
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            bool rtl = RightToLeft == RightToLeft.Yes;
            if (rtl)
            {
                flags |= TextFormatFlags.RightToLeft;
            }
            if (alignment == PanelTextAlignment.Center)
            {
                return flags | TextFormatFlags.HorizontalCenter;
            }
            return flags | ((alignment == PanelTextAlignment.Far) != rtl ? TextFormatFlags.Right : TextFormatFlags.Left);
        }
    }

    public class UIPanelInnerContainer : Panel
    {
    }

    public class UIPanel : UIPanelBase
    {
        private UIPanelInnerContainer innerContainer;
        private string infoText = "";

        public UIPanel()
        {
            UpdatePadding();
        }

        public PanelInnerAreaStyle InnerAreaStyle { get; set; }
        public PanelTextAlignment InfoTextAlignment { get; set; }

        public string InfoText
        {
            get { return infoText; }
            set
            {
                infoText = value ?? "";
                UpdatePadding();
                Invalidate();
            }
        }

        public UIPanelInnerContainer InnerContainer
        {
            get { return innerContainer; }
            set
            {
                if (innerContainer != null)
                {
                    Controls.Remove(innerContainer);
                }
                innerContainer = value;
                if (value != null)
                {
                    value.Dock = DockStyle.Fill;
                    Controls.Add(value);
                }
            }
        }

        // A panel shown as a tab of a group has no caption of its own.
        internal bool InGroup { get; set; }

        internal void UpdatePadding()
        {
            int top = InGroup ? 0 : Font.Height + 8;
            if (infoText.Length > 0)
            {
                top += Font.Height + 6;
            }
            Padding = new Padding(1, top, 1, 1);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int y = 0;
            if (!InGroup)
            {
                Rectangle caption = new Rectangle(0, 0, Width, Font.Height + 8);
                e.Graphics.FillRectangle(SystemBrushes.ActiveCaption, caption);
                TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(caption, -4, 0), SystemColors.ActiveCaptionText,
                    AlignmentFlags(TextAlignment));
                y = caption.Bottom;
            }
            if (infoText.Length > 0)
            {
                Rectangle info = new Rectangle(0, y, Width, Font.Height + 6);
                e.Graphics.FillRectangle(SystemBrushes.Info, info);
                TextRenderer.DrawText(e.Graphics, infoText, Font, Rectangle.Inflate(info, -4, 0), SystemColors.InfoText,
                    AlignmentFlags(InfoTextAlignment));
            }
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }
    }

    public class UIPanelCollection : IEnumerable<UIPanelBase>
    {
        private readonly List<UIPanelBase> panels = new List<UIPanelBase>();
        private readonly UIPanelGroup group;

        internal UIPanelCollection(UIPanelGroup group)
        {
            this.group = group;
        }

        public int Count
        {
            get { return panels.Count; }
        }

        public UIPanelBase this[int index]
        {
            get { return panels[index]; }
        }

        public void Add(UIPanelBase panel)
        {
            panels.Add(panel);
            if (group != null)
            {
                group.PanelAdded(panel);
            }
        }

        public void Remove(UIPanelBase panel)
        {
            if (panels.Remove(panel) && group != null)
            {
                group.PanelRemoved(panel);
            }
        }

        public IEnumerator<UIPanelBase> GetEnumerator()
        {
            return panels.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return panels.GetEnumerator();
        }
    }

    public class UIPanelGroup : UIPanelBase
    {
        private UIPanelBase selected;

        public UIPanelGroup()
        {
            Panels = new UIPanelCollection(this);
            GroupStyle = PanelGroupStyle.Tab;
        }

        public UIPanelCollection Panels { get; private set; }
        public PanelGroupStyle GroupStyle { get; set; }
        public Point FloatingLocation { get; set; }
        public Size FloatingSize { get; set; }
        public bool StaticGroup { get; set; }

        private int TabHeight
        {
            get { return Font.Height + 10; }
        }

        // The panels are laid out in the group less its tab strip.
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, 0, ClientSize.Width, Math.Max(ClientSize.Height - TabHeight, 0)); }
        }

        internal void PanelAdded(UIPanelBase panel)
        {
            UIPanel p = panel as UIPanel;
            if (p != null)
            {
                p.InGroup = true;
                p.UpdatePadding();
            }
            panel.Dock = DockStyle.Fill;
            Controls.Add(panel);
            Select(selected ?? panel);
        }

        internal void PanelRemoved(UIPanelBase panel)
        {
            Controls.Remove(panel);
            if (selected == panel)
            {
                selected = null;
                Select(Panels.Count > 0 ? Panels[0] : null);
            }
            Invalidate();
        }

        private void Select(UIPanelBase panel)
        {
            selected = panel;
            foreach (UIPanelBase p in Panels)
            {
                p.Visible = p == panel;
            }
            Invalidate();
        }

        private Rectangle TabBounds(int index)
        {
            int width = Panels.Count == 0 ? Width : Width / Panels.Count;
            int x = RightToLeft == RightToLeft.Yes ? Width - (index + 1) * width : index * width;
            return new Rectangle(x, Height - TabHeight, width, TabHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Panels.Count; i++)
            {
                Rectangle r = TabBounds(i);
                e.Graphics.FillRectangle(Panels[i] == selected ? SystemBrushes.Window : SystemBrushes.Control, r);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                TextRenderer.DrawText(e.Graphics, Panels[i].Text, Font, r, ForeColor, AlignmentFlags(PanelTextAlignment.Center));
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            for (int i = 0; i < Panels.Count; i++)
            {
                if (TabBounds(i).Contains(e.Location))
                {
                    Select(Panels[i]);
                    // The panel picked by its tab is activated: the focus goes into it, so that its containers' Enter runs.
                    Panels[i].SelectNextControl(null, true, true, true, false);
                    return;
                }
            }
        }
    }

    public class UIPanelManager : Component, ISupportInitialize
    {
        private readonly Dictionary<Guid, KeyValuePair<PanelDockStyle, Size>> docks = new Dictionary<Guid, KeyValuePair<PanelDockStyle, Size>>();

        public UIPanelManager()
        {
            Panels = new UIPanelCollection(null);
        }

        public UIPanelManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        public ContainerControl ContainerControl { get; set; }
        public UIPanelCollection Panels { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void BeginPanelInfo()
        {
            docks.Clear();
        }

        /// <summary>
        /// Only the dock side and size are kept, keyed by panel id. The group style, auto-hide and
        /// visible arguments are ignored here, whereas Janus applies them when it builds the
        /// docking layout.
        /// </summary>
        public void AddDockPanelInfo(Guid id, PanelGroupStyle groupStyle, PanelDockStyle dockStyle, bool autoHide, Size size, bool visible)
        {
            docks[id] = new KeyValuePair<PanelDockStyle, Size>(dockStyle, size);
        }

        /// <summary>
        /// Empty in this stub, so this info never places a panel inside its parent group; Janus
        /// uses it to nest the panel in that parent at the given index.
        /// </summary>
        public void AddDockPanelInfo(Guid id, Guid parentId, int index, bool visible)
        {
        }

        /// <summary>
        /// All three floating overloads are empty here, so no panel ever floats in this stub; in
        /// Janus this info puts the panel in a floating window at the given location and size.
        /// </summary>
        public void AddFloatingPanelInfo(Guid id, Point location, Size size, bool visible)
        {
        }

        public void AddFloatingPanelInfo(Guid id, Guid parentId, int index, bool visible)
        {
        }

        public void AddFloatingPanelInfo(Guid id, PanelGroupStyle groupStyle, bool autoHide, Point location, Size size, bool visible)
        {
        }

        // Docks the top-level panels on the container's side named in their dock info.
        public void EndPanelInfo()
        {
            foreach (UIPanelBase panel in Panels)
            {
                KeyValuePair<PanelDockStyle, Size> info;
                if (!docks.TryGetValue(panel.Id, out info))
                {
                    continue;
                }
                switch (info.Key)
                {
                    case PanelDockStyle.Left:
                        panel.Dock = DockStyle.Left;
                        panel.Width = info.Value.Width;
                        break;
                    case PanelDockStyle.Right:
                        panel.Dock = DockStyle.Right;
                        panel.Width = info.Value.Width;
                        break;
                    case PanelDockStyle.Top:
                        panel.Dock = DockStyle.Top;
                        panel.Height = info.Value.Height;
                        break;
                    default:
                        panel.Dock = DockStyle.Bottom;
                        panel.Height = info.Value.Height;
                        break;
                }
            }
        }
    }
}
