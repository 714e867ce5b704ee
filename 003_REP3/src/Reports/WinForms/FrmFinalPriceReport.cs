using System.Windows.Forms;

namespace Dalvonor.Treasury.UI.Reports.WinForms
{
    /// <summary>
    /// گزارش قيمت تمام شده (App.FrmFinalPriceReport): کد برنامه کار اين فرم را نمي گويد، فرمي خالي با عنوان آن است
    /// </summary>
    public partial class FrmFinalPriceReport : Form
    {
        public FrmFinalPriceReport()
        {
            InitializeComponent();
        }
    }
}
