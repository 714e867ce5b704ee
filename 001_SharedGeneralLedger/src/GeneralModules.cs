// The shared ledger's small helpers: lenient conversions of cell values (null, DBNull or text that is no number give
// the type's empty value), a cell of a table as text, and where to open a dialog under a control.
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Dalvonor.QUARERIO.SharedGeneralLedger
{
    public static class GeneralModules
    {
        public static string ConvertObjectToString(object value)
        {
            if (value == null || value == DBNull.Value)
                return string.Empty;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static decimal ConvertObjectToDecimal(object value)
        {
            decimal result;
            if (IsEmpty(value))
                return 0;
            // Non-text values such as int, double or bool go straight to Convert.ToDecimal, so
            // true gives 1. Text is parsed with the invariant culture, so "1,234.5" gives 1234.5
            // and "12/3" gives 0.
            if (value is IConvertible && !(value is string))
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return decimal.TryParse(value.ToString().Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public static int ConvertObjectToInt(object value)
        {
            // The cast drops the fraction toward zero, so 2.9 gives 2 and -2.9 gives -2. It throws
            // OverflowException outside int's range.
            return (int)ConvertObjectToDecimal(value);
        }

        public static long ConvertObjectToLong(object value)
        {
            return (long)ConvertObjectToDecimal(value);
        }

        public static bool ConvertObjectToBool(object value)
        {
            return ConvertObjectToNullableBool(value) ?? false;
        }

        public static bool? ConvertObjectToNullableBool(object value)
        {
            if (IsEmpty(value))
                return null;
            if (value is bool)
                return (bool)value;
            bool result;
            if (value is string && bool.TryParse(((string)value).Trim(), out result))
                return result;
            // Text other than "true"/"false" falls back to a number: "1" or "2.5" is true, while
            // "0" or unparsable text is false.
            return ConvertObjectToDecimal(value) != 0;
        }

        // The text of a cell; empty when the row or the column is not there.
        public static string GetTableCellString(DataTable table, string columnName, int rowIndex)
        {
            if (table == null || rowIndex < 0 || rowIndex >= table.Rows.Count || !table.Columns.Contains(columnName))
                return string.Empty;
            return ConvertObjectToString(table.Rows[rowIndex][columnName]);
        }

        // The screen position for a dialog opened from a control (a dialog whose StartPosition is Manual): the control's
        // corner moved by (dx, dy), kept on the control's screen; above the control when there is no room below it.
        public static Point CalculateFormPosition(Control owner, Form dialog, int dx, int dy)
        {
            Point corner = owner.PointToScreen(Point.Empty);
            Rectangle screen = Screen.FromControl(owner).WorkingArea;
            // Keeps the dialog horizontally inside the working area. For example, with a 0..1920
            // screen, a 400-wide dialog and corner.X + dx = 1700, x becomes 1520.
            int x = Math.Max(screen.Left, Math.Min(corner.X + dx, screen.Right - dialog.Width));
            int y = corner.Y + dy;
            // Placed above the control, dy is not applied: the dialog's bottom edge meets the
            // control's top. The result is then held at the screen's top.
            if (y + dialog.Height > screen.Bottom)
                y = corner.Y - dialog.Height;
            return new Point(x, Math.Max(screen.Top, y));
        }

        private static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0);
        }
    }
}
