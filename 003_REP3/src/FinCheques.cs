using System.Windows.Forms;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// چک ها (App.FinCheques): کد برنامه کار اين فرم را نمي گويد، فرمي خالي با عنوان آن است
    /// </summary>
    public partial class FinCheques : Form
    {
        public FinCheques()
        {
            InitializeComponent();
        }
    }
}
