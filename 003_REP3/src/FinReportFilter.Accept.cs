using System;
using System.Windows.Forms;
using Dalvonor.Treasury.UI.Reports;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// تاييد شرايط گزارش: محدوده اسناد (با کنترل‌هاي SetRange)، گزينه‌ها و نوع مانده براي نمايشگر گزارش؛
    /// در صورت رد، فرم باز مي‌ماند و گرنه گزارش مانند نمودار با MainForm نمايش داده و فرم بسته مي‌شود
    /// </summary>
    public partial class FinReportFilter
    {
        /// <summary>
        /// صفحه‌هاي گزينه‌هاي گزارش (groupBox1) و محدوده‌هاي انتخاب شده (groupBox8) که طراح فرم مي‌سازد ولي در
        /// tabCtrlRptOptions نمي‌گذارد؛ فهرست گزينه‌ها جاي بالاي نوع مانده را پر مي‌کند و صفحه گزينه‌ها نشان داده مي‌شود
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Adds the pages only once. The option list is stretched down to 4 px above the
            // remainder group, e.g. Top 140 and list Top 41 give a height of 95.
            if (groupBox1 != null && groupBox1.Parent == null)
            {
                chklstReportItem.Height = grpRemainderOption.Top - chklstReportItem.Top - 4;
                AddOptionsPage(groupBox1, "گزينه هاي گزارش");
                AddOptionsPage(groupBox8, "محدوده هاي انتخاب شده");
                // Index 0 is tabPageTransTypes, so 1 is the options page added just above.
                tabCtrlRptOptions.SelectedIndex = 1;
            }
            // base.OnLoad raises Load, so FinReportFilter_Load and InitFormUI run after the pages
            // exist and after the list is sized.
            base.OnLoad(e);
        }

        private void AddOptionsPage(Control content, string title)
        {
            Janus.Windows.UI.Tab.UITabPage page = new Janus.Windows.UI.Tab.UITabPage();
            page.Text = title;
            page.Controls.Add(content);
            tabCtrlRptOptions.TabPages.Add(page);
        }

        private bool AcceptRange()
        {
            if (SetRange())
                return true;
            // None cancels btnOK's DialogResult of OK, which would otherwise close the form on a
            // rejected range.
            DialogResult = DialogResult.None;
            return false;
        }

        private void AcceptReport()
        {
            if (!AcceptRange())
                return;
            // Keys are cleared, then defaults set, then checked items added. Item i maps to
            // RptOptionsList[i] because Load fills the list in that order.
            rptClass.winViewer.SelectedOptionsKey.Clear();
            rptClass.winViewer.SetDefaultOptions();
            for (int i = 0; i < chklstReportItem.Items.Count; i++)
                if (chklstReportItem.GetItemChecked(i))
                    rptClass.winViewer.SelectedOptionsKey.Add(rptClass.RptOptionsList[i].strKey);
            if (rdoAccWithOnlyRem.Checked)
                rptClass.winViewer.RemainderTypeFilter = FinRptTransBase.RemainderTypes.HaveRemainder;
            else if (rdoAccWithDebitRem.Checked)
                rptClass.winViewer.RemainderTypeFilter = FinRptTransBase.RemainderTypes.OnlyDebitRem;
            else if (rdoAccWithCreditRem.Checked)
                rptClass.winViewer.RemainderTypeFilter = FinRptTransBase.RemainderTypes.OnlyCreditRem;
            else
                rptClass.winViewer.RemainderTypeFilter = FinRptTransBase.RemainderTypes.AllType;

            string invalid = rptClass.winViewer.IsValidReportOptions();
            if (invalid != "")
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(invalid, "اخطار", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Keeps the form open so the options can be corrected.
                DialogResult = DialogResult.None;
                return;
            }
            MainForm mf = MdiParent as MainForm;
            if (mf != null)
                mf.ShowReportViewer(rptClass);
            Close();
        }
    }
}
