// Stand-in for MGS.Infra.UI.Controls (MGS framework): what the data-aware controls share: the focus colour and
// keyboard switch, error marks, value matching and the lookup lists filled from a facade.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MGS.Data;
using MGS.Infra.Tiers.Interfaces;
using MGS.Security.Common;
using MGS.Security.Common.Share;

namespace MGS.Infra.UI.Controls
{
    public enum ExType
    {
        String,
        Int64,
        Numeric
    }

    // Mask kinds of the code boxes, whose MaskType property is an int.
    public static class InputMaskType
    {
        public const int None = 0;
    }

    namespace Enumeration
    {
        public enum SearchOperator
        {
            None,
            Equal,
            Like
        }
    }

    // A column of a lookup list (UltraGridColumn.LookupColumns).
    public class ColumnDescriptor
    {
        public ColumnDescriptor(string columnName, string caption, int width, HorizontalAlignment alignment,
            Enumeration.SearchOperator searchOperator)
        {
            ColumnName = columnName;
            Caption = caption;
            Width = width;
            Alignment = alignment;
            SearchOperator = searchOperator;
        }

        public string ColumnName { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
        public HorizontalAlignment Alignment { get; private set; }
        public Enumeration.SearchOperator SearchOperator { get; private set; }
    }

    internal static class ControlSupport
    {
        private static readonly Color FocusColor = Color.FromArgb(255, 255, 210);
        private static readonly ErrorProvider errors = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink, RightToLeft = true };

        // Hooks a control's Enter/Leave: paints the focus colour, selects the text, switches the keyboard layout.
        public static void Attach(Control control, Func<ControlFocusStyle> style, Func<KeyboardLanguages> language)
        {
            Color normal = Color.Empty;
            control.Enter += delegate
            {
                SwitchKeyboard(language());
                ControlFocusStyle s = style();
                if (s == ControlFocusStyle.WholeField && control is TextBoxBase)
                    ((TextBoxBase)control).SelectAll();
                if (Colours(s))
                {
                    normal = control.BackColor;
                    control.BackColor = FocusColor;
                }
            };
            control.Leave += delegate
            {
                if (normal != Color.Empty)
                    control.BackColor = normal;
                normal = Color.Empty;
            };
        }

        private static bool Colours(ControlFocusStyle style)
        {
            switch (style)
            {
                case ControlFocusStyle.DifferentBackColor:
                case ControlFocusStyle.Highlight:
                case ControlFocusStyle.Colored:
                case ControlFocusStyle.Gradient1:
                case ControlFocusStyle.FocusColor:
                case ControlFocusStyle.Changeable:
                    return true;
                default:
                    return false;
            }
        }

        public static void SwitchKeyboard(KeyboardLanguages language)
        {
            string prefix = language == KeyboardLanguages.English ? "en"
                : language == KeyboardLanguages.Farsi || language == KeyboardLanguages.FarsiOnRightToLeft ? "fa" : null;
            if (prefix == null)
                return;
            try
            {
                foreach (InputLanguage input in InputLanguage.InstalledInputLanguages)
                {
                    if (input.Culture.TwoLetterISOLanguageName == prefix)
                    {
                        InputLanguage.CurrentInputLanguage = input;
                        return;
                    }
                }
            }
            catch (Exception)
            {
                // No keyboard layouts to switch (e.g. under a bare X server).
            }
        }

        public static void SetError(Control control, string message)
        {
            errors.SetError(control, message ?? "");
        }

        // A command is allowed by its Allow… setting, or, with self security and a permission name, by the user's permission.
        public static bool Permitted(bool allow, bool selfSecurity, string permission)
        {
            if (!selfSecurity || string.IsNullOrEmpty(permission))
                return allow;
            try
            {
                return SecurityContext.CurrentUser.Permissions[permission].Authorized;
            }
            catch (SessionExpiredException)
            {
                return false;
            }
        }

        public static bool IsEmpty(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim().Length == 0);
        }

        // Compares a stored value with a list value of possibly another type (Int16 vs Int32, bool vs "False").
        public static bool SameValue(object a, object b)
        {
            if (IsEmpty(a) || IsEmpty(b))
                return IsEmpty(a) && IsEmpty(b);
            if (a.Equals(b))
                return true;
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture).Trim(),
                Convert.ToString(b, CultureInfo.InvariantCulture).Trim(), StringComparison.OrdinalIgnoreCase);
        }

        // The rows a lookup control lists: the facade's rows by the control's criteria (or the facade's own).
        public static List<T> Lookup<T>(IBusinessFacadeLayerBase service, Criteria criteria, string displayMember,
            string valueMember, bool showNull, string nullText, Func<string, object, T> item)
        {
            List<T> items = new List<T>();
            if (showNull)
                items.Add(item(nullText ?? "", DBNull.Value));
            DataTable table = service.GetByCriteria(criteria ?? service.Criteria, service.OrderBy).ADODataTable;
            foreach (DataRow row in table.Rows)
            {
                object value = string.IsNullOrEmpty(valueMember) ? row[0] : row[valueMember];
                string text = string.IsNullOrEmpty(displayMember) ? Convert.ToString(value) : Convert.ToString(row[displayMember]);
                items.Add(item(text, value));
            }
            return items;
        }
    }
}
