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
        /// <summary>
        /// A Windows Forms timer ticks on the UI thread, only while messages are pumped. A modal
        /// loop or DoEvents does that, so boxes shown modally get answered.
        /// </summary>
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
            // The list is copied first because answering a box closes it, which changes OpenForms
            // during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                // Forms without this field are not message boxes; they are left for the test to
                // handle.
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                // Only visible boxes are read, so a box already answered but still listed is not
                // counted twice.
                if (text != null && form.Visible)
                {
                    Texts.Add((string)text.GetValue(form));
                    // Setting DialogResult on a modal form ends its ShowDialog with that value.
                    form.DialogResult = answer;
                }
            }
        }

        // Works a modal window of type T, once it is shown, as the user would (the action runs inside its loop).
        public static void WhenShown<T>(Action<T> work) where T : Form
        {
            System.Windows.Forms.Timer watch = new System.Windows.Forms.Timer { Interval = 100 };
            watch.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                    return;
                // The timer is disposed before the work runs. The work may pump messages, and
                // another tick would then hand over the same form again.
                watch.Dispose();
                work(form);
            };
            watch.Start();
        }

        // Lets the screen's timers and queued events run for a while.
        public static void Wait(int milliseconds = 700)
        {
            // With the default of 700 this runs 35 rounds of 20 ms. The last DoEvents runs what
            // came in during the final sleep.
            for (int waited = 0; waited < milliseconds; waited += 20)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        public void Dispose()
        {
            // Once disposed, no more boxes are answered, but Texts stays readable.
            timer.Stop();
            timer.Dispose();
        }
    }
}
