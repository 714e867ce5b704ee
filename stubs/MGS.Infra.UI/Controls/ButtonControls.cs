// Stand-in for MGS.Infra.UI.Controls (MGS framework): the data-aware check box, the option group (a group box whose
// value is the Value of its checked radio button) and the right-to-left tab control.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace MGS.Infra.UI.Controls
{
    public class CheckBox : System.Windows.Forms.CheckBox, IControl
    {
        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }

        public bool EditLock
        {
            get { return !AutoCheck; }
            set { AutoCheck = !value; }
        }

        public object GetValue()
        {
            return Checked;
        }

        public void SetValue(object value)
        {
            Checked = !ControlSupport.IsEmpty(value) && Convert.ToBoolean(value);
        }

        public void Reset()
        {
            Checked = false;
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

    public class RadioButton : System.Windows.Forms.RadioButton
    {
        // The value the owning GroupBox takes when this button is checked.
        public object Value { get; set; }
    }

    public class GroupBox : System.Windows.Forms.GroupBox, IControl
    {
        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        public string DefaultValue { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }

        public bool EditLock
        {
            get { return !Enabled; }
            set { Enabled = !value; }
        }

        public object GetValue()
        {
            foreach (Control c in Controls)
            {
                RadioButton radio = c as RadioButton;
                if (radio != null && radio.Checked)
                    return radio.Value ?? DBNull.Value;
            }
            return DBNull.Value;
        }

        public void SetValue(object value)
        {
            foreach (Control c in Controls)
            {
                RadioButton radio = c as RadioButton;
                if (radio != null)
                    radio.Checked = ControlSupport.SameValue(radio.Value, value);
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

    public class TabControl : System.Windows.Forms.TabControl
    {
        // Lays the tabs out right to left.
        public bool Mirrored
        {
            get { return RightToLeftLayout; }
            set
            {
                RightToLeftLayout = value;
                if (value)
                    RightToLeft = RightToLeft.Yes;
            }
        }
    }
}
