// Stand-in for MGS.Infra.UI.Controls (MGS framework): the data-aware combo box and list box, which list the rows of
// a facade (Service, Criteria, DisplayMember/ValueMember) as ComboItems, and the status picker built on the combo.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;

namespace MGS.Infra.UI.Controls
{
    public class ComboBox : System.Windows.Forms.ComboBox, IControl
    {
        private IBusinessFacadeLayerBase service;
        private Criteria criteria;
        private string displayMember = "";
        private string valueMember = "";
        private bool showNull;
        private string nullDisplayText;

        public ComboBox()
        {
            ControlSupport.Attach(this, () => FocusStyle, () => Language);
        }

        public class ComboItem
        {
            public ComboItem(string text, object value)
            {
                Text = text;
                Value = value;
            }

            public string Text { get; private set; }
            public object Value { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }

        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }
        public object DefaultValue { get; set; }

        // A list that shows null starts with a blank item (its value DBNull, its text NullDisplayText), whether the facade's
        // rows or items added by hand follow it.
        public bool ShowNull
        {
            get { return showNull; }
            set
            {
                showNull = value;
                if (value && service == null && DataSource == null && Items.Count == 0)
                    Items.Add(new ComboItem(nullDisplayText ?? "", DBNull.Value));
            }
        }

        public string NullDisplayText
        {
            get { return nullDisplayText; }
            set
            {
                nullDisplayText = value;
                if (showNull && DataSource == null && Items.Count > 0 && Items[0] is ComboItem && ((ComboItem)Items[0]).Value == DBNull.Value)
                    Items[0] = new ComboItem(value ?? "", DBNull.Value);
            }
        }

        // The facade whose rows are listed; setting it (or Criteria, DisplayMember, ValueMember) reloads the list.
        public IBusinessFacadeLayerBase Service
        {
            get { return service; }
            set
            {
                service = value;
                RefreshData();
            }
        }

        public Criteria Criteria
        {
            get { return criteria; }
            set
            {
                criteria = value;
                RefreshData();
            }
        }

        // Column of the Service's rows shown (or, without a Service, the member of the DataSource items).
        public new string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? "";
                if (service == null)
                    base.DisplayMember = displayMember;
                RefreshData();
            }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value ?? "";
                if (service == null)
                    base.ValueMember = valueMember;
                RefreshData();
            }
        }

        public new ComboItem SelectedItem
        {
            get
            {
                object item = base.SelectedItem;
                return item == null ? null : item as ComboItem ?? new ComboItem(GetItemText(item), SelectedValue);
            }
        }


        public bool EditLock
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        // Without a DataSource the items added as ComboItems stand for their values; a value given as another number
        // type (a long for the double key of a row) still picks its item.
        public new object SelectedValue
        {
            get { return DataSource == null && base.SelectedItem is ComboItem ? ((ComboItem)base.SelectedItem).Value : base.SelectedValue; }
            set { SetValue(value); }
        }

        // Reloads the list and keeps the value if it is listed; else, as a bound WinForms list, it selects the first item.
        public void RefreshData()
        {
            if (service == null)
                return;
            object selected = SelectedIndex < 0 ? null : GetValue();
            List<ComboItem> items = ControlSupport.Lookup(service, criteria, displayMember, valueMember, ShowNull,
                NullDisplayText, (text, value) => new ComboItem(text, value));
            DataSource = null;
            base.DisplayMember = "Text";
            base.ValueMember = "Value";
            DataSource = items;
            if (selected != null)
                SetValue(selected);
            if (SelectedIndex < 0 && Items.Count > 0)
                SelectedIndex = 0;
        }

        public object GetValue()
        {
            if (SelectedIndex < 0)
                return DBNull.Value;
            object item = Items[SelectedIndex];
            return item is ComboItem ? ((ComboItem)item).Value : FilterItemOnProperty(item, base.ValueMember) ?? DBNull.Value;
        }

        public void SetValue(object value)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                object item = Items[i];
                if (ControlSupport.SameValue(value, item is ComboItem ? ((ComboItem)item).Value : FilterItemOnProperty(item, base.ValueMember)))
                {
                    SelectedIndex = i;
                    return;
                }
            }
            SelectedIndex = -1;
        }

        public void Reset()
        {
            SetValue(DefaultValue);
        }

        public void SetError(string message)
        {
            ControlSupport.SetError(this, message);
        }

        public void ClearError()
        {
            ControlSupport.SetError(this, "");
        }
    }

    public class ListBox : System.Windows.Forms.ListBox, IControl
    {
        private IBusinessFacadeLayerBase service;
        private Criteria criteria;
        private string displayMember = "";
        private string valueMember = "";

        public ListBox()
        {
            ControlSupport.Attach(this, () => FocusStyle, () => Language);
        }

        public class ComboItem : ComboBox.ComboItem
        {
            public ComboItem(string text, object value) : base(text, value)
            {
            }
        }

        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }
        public object DefaultValue { get; set; }
        public bool ShowNull { get; set; }
        public string NullDisplayText { get; set; }

        public IBusinessFacadeLayerBase Service
        {
            get { return service; }
            set
            {
                service = value;
                RefreshData();
            }
        }

        public Criteria Criteria
        {
            get { return criteria; }
            set
            {
                criteria = value;
                RefreshData();
            }
        }

        public new string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? "";
                if (service == null)
                    base.DisplayMember = displayMember;
                RefreshData();
            }
        }

        public new string ValueMember
        {
            get { return valueMember; }
            set
            {
                valueMember = value ?? "";
                if (service == null)
                    base.ValueMember = valueMember;
                RefreshData();
            }
        }

        public bool EditLock
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        private void RefreshData()
        {
            if (service == null)
                return;
            List<ComboItem> items = ControlSupport.Lookup(service, criteria, displayMember, valueMember, ShowNull,
                NullDisplayText, (text, value) => new ComboItem(text, value));
            // Items, not a DataSource: a bound list box selects its first item again when the user takes every choice away.
            DataSource = null;
            Items.Clear();
            Items.AddRange(items.ToArray());
            SelectedIndex = -1;
        }

        public new object SelectedValue
        {
            get { return DataSource == null && SelectedItem is ComboItem ? ((ComboItem)SelectedItem).Value : base.SelectedValue; }
            set { SetValue(value); }
        }

        public object GetValue()
        {
            ComboItem item = SelectedItem as ComboItem;
            return item == null ? DBNull.Value : item.Value;
        }

        public void SetValue(object value)
        {
            SelectedIndex = -1;
            for (int i = 0; i < Items.Count; i++)
            {
                ComboItem item = Items[i] as ComboItem;
                if (item != null && ControlSupport.SameValue(value, item.Value))
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }

        public void Reset()
        {
            SetValue(DefaultValue);
        }

        public void SetError(string message)
        {
            ControlSupport.SetError(this, message);
        }

        public void ClearError()
        {
            ControlSupport.SetError(this, "");
        }
    }

    // A status picker: a drop-down list of the statuses a facade holds, bound to one column.
    public class StatusChanger : UserControl, IControl
    {
        private readonly ComboBox combo = new ComboBox();

        public enum DisplayType
        {
            ComboBox
        }

        public StatusChanger()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Dock = DockStyle.Fill;
            Controls.Add(combo);
            Height = combo.Height;
        }

        public DisplayType DisplayMode { get; set; }
        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }

        public ControlFocusStyle FocusStyle
        {
            get { return combo.FocusStyle; }
            set { combo.FocusStyle = value; }
        }

        public KeyboardLanguages Language
        {
            get { return combo.Language; }
            set { combo.Language = value; }
        }

        public object DefaultValue
        {
            get { return combo.DefaultValue; }
            set { combo.DefaultValue = value; }
        }

        public bool ShowNull
        {
            get { return combo.ShowNull; }
            set { combo.ShowNull = value; }
        }

        public string NullDisplayText
        {
            get { return combo.NullDisplayText; }
            set { combo.NullDisplayText = value; }
        }

        public string DisplayMember
        {
            get { return combo.DisplayMember; }
            set { combo.DisplayMember = value; }
        }

        public string ValueMember
        {
            get { return combo.ValueMember; }
            set { combo.ValueMember = value; }
        }

        public Criteria Criteria
        {
            get { return combo.Criteria; }
            set { combo.Criteria = value; }
        }

        public IBusinessFacadeLayerBase Service
        {
            get { return combo.Service; }
            set { combo.Service = value; }
        }

        public object SelectedValue
        {
            get { return combo.GetValue(); }
            set { combo.SetValue(value); }
        }

        public bool EditLock
        {
            get { return combo.EditLock; }
            set { combo.EditLock = value; }
        }

        public object GetValue()
        {
            return combo.GetValue();
        }

        public void SetValue(object value)
        {
            combo.SetValue(value);
        }

        public void Reset()
        {
            combo.Reset();
        }

        public void SetError(string message)
        {
            ControlSupport.SetError(this, message);
        }

        public void ClearError()
        {
            ControlSupport.SetError(this, "");
        }
    }
}

namespace MGS.Infra.UI
{
    public static class ComboBoxItems
    {
        /// <summary>Adds an item shown as its text and standing for its value.</summary>
        public static int Add(this System.Windows.Forms.ComboBox.ObjectCollection items, string text, object value)
        {
            return items.Add(new Controls.ComboBox.ComboItem(text, value));
        }
    }
}
