using System.Configuration;
using System.Reflection;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.UI;
using MGS.Security.Common.Share;

// The program's windows (one main window for all job tests) and its data layer are used by one test at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Dalvonor.Treasury.Tests.Jobs
{
    // What App.Main sets up before MainForm runs, without the sign-in dialog: a signed-in user and the ledger settings.
    public static class ProgramStart
    {
        private static MainForm mainWindow;

        public static MainForm MainWindow()
        {
            if (mainWindow == null || mainWindow.IsDisposed)
            {
                typeof(SecurityContext).GetMethod("SignIn", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "test", ConfigurationManager.AppSettings["ConnectionString"] });
                App.finAccSysInfo = new FinAccSystemInfo();
                App.finAccSysInfo.GetFinAccSystemInfo();
                Dalvonor.QUARERIO.SharedGeneralLedger.GeneralLedgerMain.finAccSysInfo = App.finAccSysInfo;
                mainWindow = new MainForm();
                mainWindow.Show();
                Application.DoEvents();
            }
            return mainWindow;
        }

        /// <summary>Clicks a menu item of the main window (by its name, e.g. "mnuFundInfo") and returns the window it opened.</summary>
        public static Form Open(string menuItemName)
        {
            MainForm main = MainWindow();
            Find(main.MainMenuStrip.Items, menuItemName).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild;
        }

        private static ToolStripItem Find(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                if (item.Name == name)
                    return item;
                ToolStripMenuItem menu = item as ToolStripMenuItem;
                ToolStripItem found = menu == null ? null : Find(menu.DropDownItems, name);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
