// Stand-in for the MGS sign-in window (MGS.Security): user name, password and system, right to left.
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using MGS.Security.Common.Share;

namespace MGS.Security.Common
{
    internal class LoginForm : Form
    {
        private readonly TextBox txtUserName = new TextBox();
        private readonly TextBox txtPassword = new TextBox();
        private readonly ComboBox cmbSystem = new ComboBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancel = new Button();

        public LoginForm(ConnectionStringSettingsCollection systems, string selectedSystemName)
        {
            Text = "ورود به سيستم";
            RightToLeft = RightToLeft.Yes;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = true;
            ClientSize = new Size(320, 150);

            AddRow("نام کاربر:", txtUserName, 15);
            AddRow("رمز عبور:", txtPassword, 47);
            AddRow("سيستم:", cmbSystem, 79);
            txtPassword.UseSystemPasswordChar = true;

            foreach (ConnectionStringSettings system in systems)
                cmbSystem.Items.Add(system.Name);
            cmbSystem.Text = selectedSystemName ?? (cmbSystem.Items.Count > 0 ? (string)cmbSystem.Items[0] : "");
            txtUserName.Text = SecurityContext.SignedInUserName ?? "";

            btnOk.Text = "تاييد";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Bounds = new Rectangle(165, 112, 80, 26);
            btnCancel.Text = "انصراف";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Bounds = new Rectangle(75, 112, 80, 26);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            txtUserName.TextChanged += delegate { btnOk.Enabled = txtUserName.Text.Trim().Length > 0; };
            btnOk.Enabled = txtUserName.Text.Trim().Length > 0;
            Shown += delegate { (txtUserName.Text.Length > 0 ? txtPassword : txtUserName).Focus(); };
        }

        public string UserName { get { return txtUserName.Text.Trim(); } }
        public string SystemName { get { return cmbSystem.Text.Trim(); } }

        private void AddRow(string caption, Control input, int top)
        {
            Label label = new Label();
            label.Text = caption;
            label.TextAlign = ContentAlignment.MiddleRight;
            label.Bounds = new Rectangle(225, top, 85, 22);
            input.Bounds = new Rectangle(15, top, 200, 22);
            Controls.Add(label);
            Controls.Add(input);
        }
    }
}
