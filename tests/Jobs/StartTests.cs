/*
 * Opens the program's main window and checks two things a user first sees: the period in the
 * status panel and the fund list opened from its menu item.
 */
using System.Windows.Forms;
using Dalvonor.Treasury.UI;
using Xunit;

namespace Dalvonor.Treasury.Tests.Jobs
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsTheCurrentPeriodInItsStatusPanel()
        {
            MainForm main = ProgramStart.MainWindow();

            // Find searches nested controls too, and [0] takes the first control of that name.
            Janus.Windows.GridEX.GridEX panel = (Janus.Windows.GridEX.GridEX)main.Controls.Find("TransSysInfo", true)[0];
            Assert.Equal("1405", panel.GetRow(0).Cells[2].Value);
        }

        [Fact]
        public void FundListOpensFromTheMenu()
        {
            Form form = ProgramStart.Open("mnuFundInfo");

            Assert.IsType<FundInfo>(form);
        }
    }
}
