// Stand-in for MGS.Infra.UI.Messages.MessageBox (MGS framework): the right-to-left Persian message box.
using System;
using System.Windows.Forms;

namespace MGS.Infra.UI.Messages
{
    public static class MessageBox
    {
        private const string DefaultCaption = "پیغام";
        private const string ErrorCaption = "خطا";

        public static DialogResult ShowMessage(string text)
        {
            return ShowMessage(text, DefaultCaption);
        }

        public static DialogResult ShowMessage(Exception exception)
        {
            return ShowMessage(exception.Message, ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult ShowMessage(string text, string caption)
        {
            return ShowMessage(text, caption, MessageBoxButtons.OK);
        }

        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons)
        {
            return ShowMessage(text, caption, buttons, MessageBoxIcon.None);
        }

        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return ShowMessage(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon,
            MessageBoxDefaultButton defaultButton)
        {
            return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defaultButton,
                MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
