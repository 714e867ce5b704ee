// Stand-in for SHCtrl (Shaar control helpers): keeps a form's position and size in the current user's registry.
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SHCtrl
{
    public static class CtrlSizeUtil
    {
        public static bool LoadFormPos(Form frm, string appKeyName)
        {
            return LoadFormPos(frm, appKeyName, null);
        }

        /// <summary>Puts the form where it was last saved; false when nothing (usable) was saved.</summary>
        public static bool LoadFormPos(Form frm, string appKeyName, string formTypeKey)
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath(frm, appKeyName, formTypeKey)))
                {
                    if (key == null || key.GetValue("Left") == null || key.GetValue("Top") == null || key.GetValue("Width") == null || key.GetValue("Height") == null)
                        return false;

                    Rectangle bounds = new Rectangle(Convert.ToInt32(key.GetValue("Left")), Convert.ToInt32(key.GetValue("Top")),
                        Convert.ToInt32(key.GetValue("Width")), Convert.ToInt32(key.GetValue("Height")));
                    if (bounds.Width <= 0 || bounds.Height <= 0 || !Array.Exists(Screen.AllScreens, s => s.WorkingArea.IntersectsWith(bounds)))
                        return false;

                    frm.StartPosition = FormStartPosition.Manual;
                    if (frm.FormBorderStyle == FormBorderStyle.Sizable || frm.FormBorderStyle == FormBorderStyle.SizableToolWindow)
                        frm.Bounds = bounds;
                    else
                        frm.Location = bounds.Location;
                    if (Convert.ToInt32(key.GetValue("Maximized", 0)) == 1)
                        frm.WindowState = FormWindowState.Maximized;
                    return true;
                }
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException || ex is FormatException)
            {
                return false;
            }
        }

        public static bool SaveFormPos(Form frm, string appKeyName)
        {
            return SaveFormPos(frm, appKeyName, null);
        }

        public static bool SaveFormPos(Form frm, string appKeyName, string formTypeKey)
        {
            Rectangle bounds = frm.WindowState == FormWindowState.Normal ? frm.Bounds : frm.RestoreBounds;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath(frm, appKeyName, formTypeKey)))
                {
                    key.SetValue("Left", bounds.Left);
                    key.SetValue("Top", bounds.Top);
                    key.SetValue("Width", bounds.Width);
                    key.SetValue("Height", bounds.Height);
                    key.SetValue("Maximized", frm.WindowState == FormWindowState.Maximized ? 1 : 0);
                }
                return true;
            }
            catch (Exception ex) when (ex is System.Security.SecurityException || ex is UnauthorizedAccessException || ex is System.IO.IOException)
            {
                return false;
            }
        }

        private static string KeyPath(Form frm, string appKeyName, string formTypeKey)
        {
            string path = appKeyName + "\\FormPos\\" + frm.GetType().FullName;
            return string.IsNullOrEmpty(formTypeKey) ? path : path + "\\" + formTypeKey;
        }
    }
}
