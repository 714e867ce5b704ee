using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Dalvonor.Treasury.Tests.Jobs
{
    // Answers the message boxes (MGS MessageBox shows Windows Forms' one) that come up while a screen works, and keeps
    // their texts. Mono's message box is a form that holds its text in the field msgbox_text.
    public sealed class ShownMessages : IDisposable
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly DialogResult answer;

        public ShownMessages(DialogResult answer = DialogResult.Yes)
        {
            this.answer = answer;
            Texts = new List<string>();
            timer.Tick += Answer;
            timer.Start();
        }

        public List<string> Texts { get; private set; }

        public string All
        {
            get { return string.Join("\n", Texts); }
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null && form.Visible)
                {
                    Texts.Add((string)text.GetValue(form));
                    form.DialogResult = answer;
                }
            }
        }

        // Lets the screen's timers and queued events run for a while.
        public static void Wait(int milliseconds = 700)
        {
            for (int waited = 0; waited < milliseconds; waited += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
