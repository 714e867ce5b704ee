/*
 * Dialog that asks for a document date inside the current financial period and whether the
 * document goes last on that day. The caller presets dtTransSelectDate and IsLastTransOfDay and
 * reads them back after DialogResult.OK; Cancel leaves them unchanged.
 */
using System;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// گرفتن تاريخ سند جديد يا تاريخ جابجايي سند، و اين که سند آخرين سند آن روز باشد يا جاي آن انتخاب شود
    /// </summary>
    public partial class FinAccTransGetDate : Form
    {
        public DateTime dtTransSelectDate = DateTime.Today;
        public bool IsLastTransOfDay = true;

        public FinAccTransGetDate()
        {
            InitializeComponent();
        }

        private void FinAccTransGetDate_Load(object sender, EventArgs e)
        {
            DateTime date = dtTransSelectDate;
            // An out-of-period preset is replaced by the period end when today is past that end,
            // and by the period start otherwise, so the picker opens on a valid date.
            if (!FinPeriodHelper.IsDateValidInCurrentPeriod(date))
                date = DateTime.Today > App.finAccSysInfo.CurrentFinPeriodEndDate ? App.finAccSysInfo.CurrentFinPeriodEndDate : App.finAccSysInfo.CurrentFinPeriodStartDate;
            dtDate.GregorianValue = date.Date;
            chkLastTransOfDay.Checked = IsLastTransOfDay;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DateTime date = dtDate.GregorianValue;
            // MinValue is treated as no valid date entered.
            if (date == DateTime.MinValue)
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("تاريخ وارد شده معتبر نميباشد.");
                return;
            }
            if (!FinPeriodHelper.IsDateValidInCurrentPeriod(date))
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("تاريخ وارد شده در محدوده دوره مالي نميباشد.");
                return;
            }
            dtTransSelectDate = date;
            IsLastTransOfDay = chkLastTransOfDay.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
