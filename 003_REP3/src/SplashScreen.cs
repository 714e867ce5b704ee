using System;
using System.Windows.Forms;

namespace Dalvonor.Treasury.UI
{
    /// <summary>
    /// صفحه آغاز برنامه: نام نرم افزار را لحظه اي نشان مي دهد و خود بسته مي شود
    /// </summary>
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }

        private void SplashScreen_Load(object sender, EventArgs e)
        {
            timerClose.Start();
        }

        private void timerClose_Tick(object sender, EventArgs e)
        {
            timerClose.Stop();
            this.Close();
        }
    }
}
