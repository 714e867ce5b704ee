using System.Windows.Forms;

namespace Dalvonor.Treasury.UI.Reports.WinForms
{
    /// <summary>
    /// فيلتر گزارش جديد (App.FrmFilterNewReport): کد برنامه کار اين فرم را نمي گويد، فرمي خالي با عنوان آن است
    /// </summary>
    public partial class FrmFilterNewReport : Form
    {
        public FrmFilterNewReport()
        {
            InitializeComponent();
        }
    }
}
