// Stand-in for MGS.Infra.UI.Controls (MGS framework): the data-aware text box (with numeric input and formats),
// masked edit box and label.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace MGS.Infra.UI.Controls
{
    public class TextBox : System.Windows.Forms.TextBox, IControl
    {
        private string defaultValue = "";

        public TextBox()
        {
            ControlSupport.Attach(this, () => FocusStyle, () => Language);
        }

        public event EventHandler Load;

        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }
        public ExType DataType { get; set; }
        // A .NET number format (e.g. "###,###") used to show numeric values.
        public string DataFormat { get; set; }

        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value ?? ""; }
        }

        public bool EditLock
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        private bool Numeric
        {
            get { return DataType != ExType.String; }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Load != null)
                Load(this, EventArgs.Empty);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)
                && !(DataType == ExType.Numeric && (e.KeyChar == '.' || e.KeyChar == '-')))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            if (Numeric && Text.Length > 0)
                SetValue(GetValue());
            base.OnLeave(e);
        }

        public object GetValue()
        {
            if (!Numeric)
                return Text;
            string digits = Text.Replace(",", "").Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "").Trim();
            decimal number;
            if (!decimal.TryParse(digits, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
                return DBNull.Value;
            return DataType == ExType.Int64 ? (object)(long)number : number;
        }

        public void SetValue(object value)
        {
            if (ControlSupport.IsEmpty(value))
                Text = "";
            else if (Numeric && !string.IsNullOrEmpty(DataFormat) && !(value is string))
            {
                decimal number = Convert.ToDecimal(value);
                Text = number == 0 ? "0" : number.ToString(DataFormat, CultureInfo.InvariantCulture);
            }
            else
                Text = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void Reset()
        {
            Text = DefaultValue;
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

    // A text box with an input mask (.NET mask syntax, e.g. "000-00-0000"), like Janus' MaskedEditBox.
    public class MaskedEditBox : MaskedTextBox, IControl
    {
        private string mask = "";
        private string defaultValue = "";
        private Janus.Windows.GridEX.BorderStyle borderStyle;
        private Janus.Windows.GridEX.TextAlignment textAlignment;

        public MaskedEditBox()
        {
            ControlSupport.Attach(this, () => FocusStyle, () => Language);
        }

        public MaskedEditBox(IContainer container) : this()
        {
            container.Add(this);
        }

        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }
        public System.Drawing.Size AutoScrollMargin { get; set; }
        public System.Drawing.Size AutoScrollMinSize { get; set; }

        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value ?? ""; }
        }

        public new string Mask
        {
            get { return mask; }
            set
            {
                mask = value ?? "";
                base.Mask = mask.Trim().Length == 0 ? "" : mask;
            }
        }

        public new Janus.Windows.GridEX.BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == Janus.Windows.GridEX.BorderStyle.Flat
                    ? System.Windows.Forms.BorderStyle.FixedSingle : System.Windows.Forms.BorderStyle.Fixed3D;
            }
        }

        public Janus.Windows.GridEX.TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == Janus.Windows.GridEX.TextAlignment.Center ? HorizontalAlignment.Center
                    : value == Janus.Windows.GridEX.TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        public bool EditLock
        {
            get { return ReadOnly; }
            set { ReadOnly = value; }
        }

        public object GetValue()
        {
            return Text;
        }

        // A stored value that the mask can't hold (a code of another level than the mask's) is shown as it is.
        public void SetValue(object value)
        {
            string text = ControlSupport.IsEmpty(value) ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            base.Mask = mask.Trim().Length == 0 || !new MaskedTextProvider(mask).Set(text) ? "" : mask;
            Text = text;
        }

        public void Reset()
        {
            base.Mask = mask.Trim().Length == 0 ? "" : mask;
            Text = DefaultValue;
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

    public class Label : System.Windows.Forms.Label, IControl
    {
        private string defaultValue = "";

        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }
        public bool EditLock { get; set; }

        public string DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value ?? ""; }
        }

        public object GetValue()
        {
            return Text;
        }

        public void SetValue(object value)
        {
            Text = ControlSupport.IsEmpty(value) ? "" : Convert.ToString(value);
        }

        public void Reset()
        {
            Text = DefaultValue;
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
