using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // Answers the modal windows that an action of the program opens, as the user would: a message box is read and
    // answered with Yes (or OK); any other dialog is handed to the test's answer (after the timer's tick, so that the timer goes on
    // answering the message boxes that the answer causes), which fills it and closes it.
    public static class Dialogs
    {
        public static List<string> Answering(Action action, Action<Form> answer = null)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            // A dialog still open a second after it was answered is answered again: on Mono, a call posted to a dialog that is
            // still being shown can be lost.
            Dictionary<Form, DateTime> answered = new Dictionary<Form, DateTime>();
            HashSet<Form> answering = new HashSet<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // A dialog is taken once, when first seen; later only if it was handed to answer,
                // is not inside answer now, and was last answered over a second ago. ToArray
                // copies the list, since answering closes forms.
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && (seen.Add(f)
                    || (answered.ContainsKey(f) && !answering.Contains(f) && DateTime.Now - answered[f] > TimeSpan.FromSeconds(1)))).ToArray())
                {
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        MessageBoxButtons buttons = (MessageBoxButtons)form.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                        // Setting DialogResult on a modal form closes it. Yes/No boxes get Yes,
                        // every other set of buttons gets OK.
                        form.DialogResult = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel ? DialogResult.Yes : DialogResult.OK;
                    }
                    else if (answer != null)
                    {
                        answered[form] = DateTime.Now;
                        form.BeginInvoke((Action)(() =>
                        {
                            answering.Add(form);
                            try { answer(form); }
                            finally { answering.Remove(form); answered[form] = DateTime.Now; }
                        }));
                    }
                    else
                        form.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even when the action throws, so no tick runs on into
                // the next test.
                timer.Dispose();
            }
            return messages;
        }
    }
}
