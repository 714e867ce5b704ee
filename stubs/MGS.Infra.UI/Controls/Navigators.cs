// Stand-in for MGS.Infra.UI.Controls (MGS framework): the record toolbars that drive a bind manager: UltraNavigator
// (move, new, edit, delete, save, cancel) and GridEditor (the edit buttons of a grid).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MGS.Infra.UI.Utils;

namespace MGS.Infra.UI.Controls
{
    public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);

    public class ButtonClickEventArgs : EventArgs
    {
        public ButtonClickEventArgs(Button button)
        {
            Button = button;
        }

        public Button Button { get; private set; }
        public bool Cancel { get; set; }
    }

    public abstract class NavigatorBase : UserControl, IDataNavigator
    {
        private readonly List<Button> buttons = new List<Button>();
        private readonly Button first, previous, next, last, addNew, edit, delete, ok, cancel;
        private BindManagerBase manager;
        private FlatStyle flatStyle = FlatStyle.Standard;
        private bool showEditor = true;
        private bool showNavigation = true;

        protected NavigatorBase(bool navigation)
        {
            showNavigation = navigation;
            first = Add("btnFirst", "اولین", m => m.MoveFirst());
            previous = Add("btnPrevious", "قبلی", m => m.MovePrevious());
            next = Add("btnNext", "بعدی", m => m.MoveNext());
            last = Add("btnLast", "آخرین", m => m.MoveLast());
            addNew = Add("btnAddNew", "جدید", m => m.AddNew());
            edit = Add("btnEdit", "ویرایش", m => m.Edit());
            delete = Add("btnDelete", "حذف", m => m.Delete());
            ok = Add("btnOk", "ذخیره", m => m.SaveChanges());
            cancel = Add("btnCancel", "انصراف", m => m.RejectChanges());
            RightToLeft = RightToLeft.Yes;
            // (its buttons leave the grids' checks to the bind manager, which collects their edits: انصراف drops a refused one)
            CausesValidation = false;
            buttons.ForEach(b => b.CausesValidation = false);
            Size = new Size(300, 28);
            UpdateButtons();
        }

        public event ButtonClickEventHandler BeforeButtonClick;
        public event ButtonClickEventHandler AfterButtonClick;

        public bool AllowAdd { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public bool AllowDelete { get; set; } = true;
        public string AddPermissionName { get; set; }
        public string UpdatePermissionName { get; set; }
        public string DeletePermissionName { get; set; }
        // With SelfSecuritySupport, a button with a permission name is enabled by the signed-in user's permission.
        public bool SelfSecuritySupport { get; set; }
        public IDataNavigator ExtendedNavigator { get; set; }

        public bool ShowEditor
        {
            get { return showEditor; }
            set
            {
                showEditor = value;
                UpdateButtons();
            }
        }

        public bool ShowNavigation
        {
            get { return showNavigation; }
            set
            {
                showNavigation = value;
                UpdateButtons();
            }
        }

        public FlatStyle FlatStyle
        {
            get { return flatStyle; }
            set
            {
                flatStyle = value;
                foreach (Button b in buttons)
                    b.FlatStyle = value;
            }
        }

        public BindManagerBase BindingManager
        {
            get { return manager; }
            set
            {
                if (manager == value)
                    return;
                if (manager != null)
                    manager.StateChanged -= ManagerStateChanged;
                BindManagerBase old = manager;
                manager = value;
                if (manager != null)
                {
                    manager.StateChanged += ManagerStateChanged;
                    manager.Navigator = this;
                }
                else if (old != null && old.Navigator == this)
                    old.Navigator = null;
                UpdateButtons();
            }
        }

        internal bool EditAllowed
        {
            get { return ControlSupport.Permitted(AllowEdit, SelfSecuritySupport, UpdatePermissionName); }
        }

        private Button Add(string name, string text, Action<BindManagerBase> command)
        {
            Button b = new Button { Name = name, Text = text, FlatStyle = flatStyle, TabStop = false };
            b.Click += (sender, e) => Press(b, command);
            buttons.Add(b);
            Controls.Add(b);
            return b;
        }

        private void Press(Button button, Action<BindManagerBase> command)
        {
            ButtonClickEventArgs e = new ButtonClickEventArgs(button);
            if (BeforeButtonClick != null)
                BeforeButtonClick(this, e);
            if (e.Cancel || manager == null)
                return;
            command(manager);
            if (AfterButtonClick != null)
                AfterButtonClick(this, e);
        }

        private void ManagerStateChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        // Browsing shows the move, new, edit and delete buttons; editing shows save and cancel.
        private void UpdateButtons()
        {
            bool browsing = manager == null || manager.EditMode == EditModeStyle.View;
            bool any = manager != null && manager.CurrentRow != null;
            foreach (Button b in new[] { first, previous, next, last })
            {
                b.Visible = showNavigation;
                b.Enabled = browsing && any;
            }
            addNew.Visible = edit.Visible = delete.Visible = showEditor && browsing;
            ok.Visible = cancel.Visible = showEditor && !browsing;
            addNew.Enabled = manager != null && ControlSupport.Permitted(AllowAdd, SelfSecuritySupport, AddPermissionName);
            edit.Enabled = any && EditAllowed;
            delete.Enabled = any && ControlSupport.Permitted(AllowDelete, SelfSecuritySupport, DeletePermissionName);
            PerformLayout();
        }

        // Lays the visible buttons out in one row, from the right in a right-to-left toolbar.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            List<Button> shown = buttons.FindAll(b => b.Visible);
            if (shown.Count == 0)
                return;
            int width = Math.Max(ClientSize.Width / shown.Count, 24);
            for (int i = 0; i < shown.Count; i++)
            {
                int x = RightToLeft == RightToLeft.Yes ? ClientSize.Width - (i + 1) * width : i * width;
                shown[i].SetBounds(x, 0, width, ClientSize.Height);
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            UpdateButtons();
        }
    }

    public class UltraNavigator : NavigatorBase
    {
        public UltraNavigator() : base(true)
        {
        }
    }

    public class GridEditor : NavigatorBase
    {
        public GridEditor() : base(false)
        {
        }
    }
}
