// Stand-in for MGS.Infra.UI.Controls.DateTimePicker (MGS framework): a Persian (solar) date box. The date is typed
// as yyyy/MM/dd in a masked box; GregorianValue gives the same day as a DateTime.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using MGS.Infra.Common.Utils;

namespace MGS.Infra.UI.Controls
{
    public class DateTimePicker : UserControl, IControl
    {
        private readonly MaskedTextBox box = new MaskedTextBox();
        private string value = "";

        public DateTimePicker()
        {
            box.Culture = CultureInfo.InvariantCulture;
            box.Mask = "0000/00/00";
            box.TextAlign = HorizontalAlignment.Center;
            box.RightToLeft = RightToLeft.No;
            box.Dock = DockStyle.Fill;
            box.TextChanged += delegate { Accept(false); };
            box.Leave += delegate { Accept(true); };
            box.KeyDown += (sender, e) => OnKeyDown(e);
            Controls.Add(box);
            Height = box.Height;
            ControlSupport.Attach(box, () => FocusStyle, () => KeyboardLanguages.English);
            Value = DateHelper.ToShortDateString(DateTime.Today);
        }

        // Raised when the box holds a new valid date.
        public event EventHandler Changed;

        public string DataMember { get; set; }
        public string FarsiName { get; set; }
        [DefaultValue(false)] public bool Required { get; set; }
        [DefaultValue(false)] public bool Resetable { get; set; }
        public ControlFocusStyle FocusStyle { get; set; }
        public KeyboardLanguages Language { get; set; }
        // True: the bound column holds the solar text; false: it holds a DateTime.
        public bool SolarValue { get; set; }
        public bool TimeControlEnable { get; set; }

        public string Mask { get { return box.Mask; } set { box.Mask = value; } }
        public bool AllowPromptAsInput { get { return box.AllowPromptAsInput; } set { box.AllowPromptAsInput = value; } }
        public bool AsciiOnly { get { return box.AsciiOnly; } set { box.AsciiOnly = value; } }
        public bool BeepOnError { get { return box.BeepOnError; } set { box.BeepOnError = value; } }
        public MaskFormat CutCopyMaskFormat { get { return box.CutCopyMaskFormat; } set { box.CutCopyMaskFormat = value; } }
        public MaskFormat TextMaskFormat { get { return box.TextMaskFormat; } set { box.TextMaskFormat = value; } }
        public bool HidePromptOnLeave { get { return box.HidePromptOnLeave; } set { box.HidePromptOnLeave = value; } }
        public InsertKeyMode InsertKeyMode { get { return box.InsertKeyMode; } set { box.InsertKeyMode = value; } }
        public char PromptChar { get { return box.PromptChar; } set { box.PromptChar = value; } }
        public bool RejectInputOnFirstFailure { get { return box.RejectInputOnFirstFailure; } set { box.RejectInputOnFirstFailure = value; } }
        public bool ResetOnPrompt { get { return box.ResetOnPrompt; } set { box.ResetOnPrompt = value; } }
        public bool ResetOnSpace { get { return box.ResetOnSpace; } set { box.ResetOnSpace = value; } }
        public bool SkipLiterals { get { return box.SkipLiterals; } set { box.SkipLiterals = value; } }

        // The solar date as yyyy/MM/dd, or "" when the box is empty.
        public string Value
        {
            get { return value; }
            set
            {
                DateTime date;
                string text = Parse(value, out date) ? DateHelper.ToShortDateString(date) : "";
                box.Text = text;
                Accept(false);
            }
        }

        public DateTime GregorianValue
        {
            get
            {
                DateTime date;
                return Parse(value, out date) ? date : DateTime.MinValue;
            }
            set { Value = DateHelper.ToShortDateString(value); }
        }

        public bool EditLock
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        public object GetValue()
        {
            if (value.Length == 0)
                return DBNull.Value;
            return SolarValue ? (object)value : GregorianValue;
        }

        public void SetValue(object v)
        {
            if (v is DateTime)
                GregorianValue = (DateTime)v;
            else
                Value = ControlSupport.IsEmpty(v) ? "" : Convert.ToString(v);
        }

        public void Reset()
        {
            GregorianValue = DateTime.Today;
        }

        public void SetError(string message)
        {
            ControlSupport.SetError(this, message);
        }

        public void ClearError()
        {
            ControlSupport.SetError(this, "");
        }

        // Takes the box's text as the value when it is a valid solar date or empty; on leaving, puts back the last valid value.
        private void Accept(bool leaving)
        {
            DateTime date;
            string next = box.Text.Replace("/", "").Trim().Length == 0 ? ""
                : box.MaskCompleted && Parse(box.Text, out date) ? DateHelper.ToShortDateString(date) : null;
            if (next == null)
            {
                if (leaving)
                    box.Text = value;
                return;
            }
            if (next == value)
                return;
            value = next;
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }

        private static bool Parse(string text, out DateTime date)
        {
            date = DateTime.MinValue;
            try
            {
                date = DateHelper.ToDateTime((text ?? "").Trim());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
