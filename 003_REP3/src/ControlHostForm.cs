/*
 * Hosts one control in a plain window that MainForm opens as an MDI child. The control is built by
 * the create callback from a chosen row. With a choice table, a combo at the top lists its rows,
 * and picking another row throws away the current control and builds a new one from that row.
 * Without a table, the control is built once from null.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// پنجره ساده اي که يک کنترل را در خود جا مي دهد. اگر کنترل به انتخابي نياز دارد (موجوديت، شعبه، سند موقت)
    /// فهرست آن در بالاي پنجره است و کنترل با سطر انتخاب شده دوباره ساخته مي شود
    /// </summary>
    public class ControlHostForm : Form
    {
        private readonly Func<DataRow, Control> create;
        private readonly ComboBox cmbChoice;
        private Control hosted;
        private DataRow chosen;

        /// <summary>
        /// choices null means no combo: create is then called once with null. displayMember is the
        /// column the combo shows.
        /// </summary>
        public ControlHostForm(string title, string choiceCaption, DataTable choices, string displayMember, Func<DataRow, Control> create)
        {
            this.create = create;
            Text = title;
            Font = new Font("Tahoma", 8.25F);
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            // The early return leaves cmbChoice null, which Host reads when it sizes the window.
            if (choices == null)
            {
                Host(null);
                return;
            }

            cmbChoice = new ComboBox();
            cmbChoice.Name = "cmbChoice";
            cmbChoice.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChoice.Width = 300;
            cmbChoice.DisplayMember = displayMember;
            cmbChoice.DataSource = choices;
            cmbChoice.SelectedIndexChanged += new EventHandler(cmbChoice_SelectedIndexChanged);
            FlowLayoutPanel pnlChoice = new FlowLayoutPanel();
            pnlChoice.Dock = DockStyle.Top;
            pnlChoice.Height = 30;
            pnlChoice.Controls.Add(new Label { Text = choiceCaption, AutoSize = true, Padding = new Padding(0, 6, 0, 0) });
            pnlChoice.Controls.Add(cmbChoice);
            Controls.Add(pnlChoice);
            // An empty choice table still builds the control, passing null, so every create
            // callback must accept a null row.
            Host(choices.Rows.Count > 0 ? choices.Rows[0] : null);
        }

        /// <summary>
        /// کنترلي که پنجره نشان مي دهد
        /// </summary>
        public Control Hosted
        {
            get { return hosted; }
        }

        private void Host(DataRow choice)
        {
            if (hosted != null)
            {
                Controls.Remove(hosted);
                hosted.Dispose();
            }
            chosen = choice;
            // hosted is still the old, disposed control here, so first is true only on the first
            // call. The window is sized once and keeps whatever size the user gives it later.
            bool first = hosted == null;
            hosted = create(choice);
            // Example: a 350×60 control with a combo gives a 400×120 client area: width at least
            // 400, height at least 90, plus the 30-pixel choice panel.
            if (first)
                ClientSize = new Size(Math.Max(hosted.Width, 400), Math.Max(hosted.Height, 90) + (cmbChoice == null ? 0 : 30));
            // Controls that set their own Dock, such as Top or Right, keep it; the rest fill the
            // window.
            if (hosted.Dock == DockStyle.None)
                hosted.Dock = DockStyle.Fill;
            Controls.Add(hosted);
            // Bringing the control to the front makes WinForms dock it after the top panel, so a
            // Fill control takes the space below the combo instead of lying under it.
            hosted.BringToFront();
        }

        private void cmbChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataRowView choice = cmbChoice.SelectedItem as DataRowView;
            // Reselecting the row already shown does not rebuild the control.
            if (choice != null && choice.Row != chosen)
                Host(choice.Row);
        }
    }
}
