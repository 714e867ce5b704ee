// Stand-in for Janus.Windows.GridEX.EditControls.NumericEditBox (Janus Systems): a text box that accepts numbers only.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    public class NumericEditBox : TextBox
    {
        private TextAlignment textAlignment = TextAlignment.Near;

        public NumericEditBox()
        {
            ValueType = NumericEditValueType.Decimal;
        }

        public NumericEditValueType ValueType { get; set; }
        public Size AutoScrollMargin { get; set; }
        public Size AutoScrollMinSize { get; set; }

        public TextAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                TextAlign = value == TextAlignment.Center ? HorizontalAlignment.Center
                    : value == TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        // The number typed, or DBNull when the box is empty.
        public object Value
        {
            get
            {
                decimal d;
                if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                {
                    return d;
                }
                return DBNull.Value;
            }
            set
            {
                Text = value == null || value == DBNull.Value ? "" : Convert.ToString(value, CultureInfo.CurrentCulture);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            string sep = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            bool ok = char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
                || (ValueType != NumericEditValueType.Unsigned && e.KeyChar == '-' && SelectionStart == 0)
                || (sep.IndexOf(e.KeyChar) >= 0 && Text.IndexOf(sep, StringComparison.Ordinal) < 0);
            if (!ok)
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
