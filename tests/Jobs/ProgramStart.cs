using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using System.Windows.Forms;
using Dalvonor.Treasury.BizFacadeLayer;
using Dalvonor.Treasury.UI;
using MGS.Security.Common.Share;

// The job tests share one main window and its forms: they run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Dalvonor.Treasury.Tests.Jobs
{
    // What App.Main sets up before MainForm runs, without the sign-in dialog: a signed-in user, the ledger settings and the
    // handler of Application.ThreadException.
    public static class ProgramStart
    {
        private static MainForm mainWindow;

        public static MainForm MainWindow()
        {
            // Built again when a test has closed the main window; otherwise every call shares the
            // one window.
            if (mainWindow == null || mainWindow.IsDisposed)
            {
                RunAsProgram();
                // The user's desktop, where Mono's file dialog opens (without it the dialog stops on a message).
                Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
                // The handler is removed before it is added, so building the window again leaves a
                // single handler. Removing one that was never added does nothing.
                ThreadExceptionEventHandler shown = (ThreadExceptionEventHandler)Delegate.CreateDelegate(typeof(ThreadExceptionEventHandler), typeof(App), "Application_ThreadException");
                Application.ThreadException -= shown;
                Application.ThreadException += shown;
                // SignIn is not public. It is called with the user "test" and the connection
                // string of the test's configuration.
                typeof(SecurityContext).GetMethod("SignIn", BindingFlags.NonPublic | BindingFlags.Static)
                    .Invoke(null, new object[] { "test", ConfigurationManager.AppSettings["ConnectionString"] });
                App.finAccSysInfo = new FinAccSystemInfo();
                App.finAccSysInfo.GetFinAccSystemInfo();
                // The shared ledger and the program hold the same settings object, read before the
                // main window is built.
                Dalvonor.QUARERIO.SharedGeneralLedger.GeneralLedgerMain.finAccSysInfo = App.finAccSysInfo;
                mainWindow = new MainForm();
                mainWindow.Show();
                // Lets the new window handle its pending messages before a test uses it.
                Application.DoEvents();
            }
            return mainWindow;
        }

        // The test runner's application domain has no entry assembly, which the program takes for the forms designer
        // (App.IsDesignMode: FinAccCodeInfo then looks nothing up). The domain runs an empty program first, as a process has.
        private static void RunAsProgram()
        {
            // Runs once per domain: after ExecuteAssembly, the empty program is the entry
            // assembly.
            if (Assembly.GetEntryAssembly() != null)
                return;
            string folder = Path.GetTempPath();
            // Saved to the temporary folder because ExecuteAssembly loads from a file. Its Main
            // only returns.
            AssemblyBuilder program = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("TestProgram"), AssemblyBuilderAccess.Save, folder);
            TypeBuilder type = program.DefineDynamicModule("TestProgram.exe", "TestProgram.exe").DefineType("TestProgram");
            MethodBuilder main = type.DefineMethod("Main", MethodAttributes.Public | MethodAttributes.Static, typeof(void), Type.EmptyTypes);
            main.GetILGenerator().Emit(OpCodes.Ret);
            type.CreateType();
            program.SetEntryPoint(main);
            program.Save("TestProgram.exe");
            AppDomain.CurrentDomain.ExecuteAssembly(Path.Combine(folder, "TestProgram.exe"));
        }

        /// <summary>Clicks a menu item of the main window (by its name, e.g. "mnuFundInfo") and returns the window it opened.</summary>
        public static Form Open(string menuItemName)
        {
            MainForm main = MainWindow();
            // Find gives null for an unknown name, so a wrong name fails here.
            Find(main.MainMenuStrip.Items, menuItemName).PerformClick();
            Application.DoEvents();
            return main.ActiveMdiChild;
        }

        /// <summary>
        /// Depth first through the drop-down items; the first item with the name wins.
        /// </summary>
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
