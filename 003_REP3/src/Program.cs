/*
 * Starts the general ledger desktop client and holds state and helpers that its forms share. At
 * startup it logs the user in through SecurityClient, checks the entry permission, shows a splash
 * screen and then fills the shared FinAccSystemInfo before the main form runs, so every form
 * opened later reads the same system settings. The ApplicationRun path also loads settings from
 * isolated storage and copies them into AppSettings first. The SessionExpiredException handling in
 * the thread exception handler, IsSessionActive and HaveUserPermition all log in again under the
 * system name held in finAccSysInfo. GetCodesList and GetCodesListForXml turn lists of codes into
 * text for callers.
 */
namespace Dalvonor.Treasury.UI
{
    using global::Shaar.ActiveLock0;
    using global::Shaar.ActiveLock1;
    using global::Shaar.ActiveLock2;
    using global::Shaar.ActiveLock3;
    using global::Shaar.ActiveLock4;
    using Dalvonor.Treasury.BizFacadeLayer;
    using MGS.Infra.UI.Messages;
    using MGS.Security.Common;
    using MGS.Security.Common.Share;
    using SHSaramadLock.Device;
    using SHSaramadLock.Schema;
    using Shaar.ActiveSoftware.Classes;
    using Shaar.ConfigurationClasses;
    using Stimulsoft.Base;
    using System;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;


    public class App
    {
        #region Singleton Class Objcts
        /// <summary>
        /// Dialog instances shared by the whole application through these static fields. Only
        /// finAccSysInfo and finAccCodedlg are created here, and they are set only after login and
        /// the permission check succeed.
        /// </summary>
        public static FinAccCode finAccCodedlg;
        public static FinAccSystemInfo finAccSysInfo;
        public static FinSearchAccCode finSearchAccCode;
        public static FrmSearchTransaction frmSerachTransaction;
        public static FinTransaction fintransactiondlg;
        public static FinAccCategorySearch finAccCategorySrch;
        public static BankInfo genelanCurrencyInfo;
        public static FinAccCenters finAccCentersdlg;
        public static FinTransDocAnalyze fintransDocAnalyze;
        public static FinTempTransactions finTempTransdlg;
        public static FinAccCodeChange finAccCodeChange;
        public static FrmExportTransaction frmExportTransaction;
        public static FrmImportTransaction frmImportTransaction;
        public static FrmTransactionOtherSystems FrmTransactionOtherSystemsIns;
        public static Reports.WinForms.FrmFilterNewReport FrmFilterNewReport;
        public static FinCheques FinCheques;
        public static Reports.WinForms.FrmFinalPriceReport FrmFinalPriceReport;
        public static FrmSearchDocs FrmSearchDocs;
        #endregion

        /// <summary>
        /// Key path and short name that are kept as public constants for other code to use; nothing
        /// here reads them.
        /// </summary>
        public static string AppKeyName = "Software\\Fabrikam Systems\\SHTAS\\GeneralLedgerUI";
        public static string AppKeyNameBreaf = "SHTAS";

        [STAThread]
        static void Main()
        {
            // Both handlers are attached before login, so the message loops of the splash screen
            // and the main form report unhandled UI exceptions through
            // Application_ThreadException.
            Application.ThreadExit += new EventHandler(Application_ThreadExit);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            SecurityClient securityClient = new SecurityClient();
            if (securityClient.Login())
            {
                // The message is only shown; startup goes on to the permission check even when the
                // current time is past ValidDate.
                if (DateTime.Now > MGS.Infra.Common.Utils.Utils.ValidDate())
                {
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("Error Configuration !! Please Check Your Validation");
                }

                // The second argument is false, so HaveUserPermition shows no message of its own,
                // and the denial message here is the only one the user sees.
                if (!HaveUserPermition("SHTAS_GL_ENTER_APP", false))
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما مجوز ورود به اين نرم افزار را نداريد");

                else
                {
                    SplashScreen splashScreen = new SplashScreen();
                    // Application.Run blocks until the splash form closes, and only then does a
                    // second message loop start for MainForm.
                    Application.Run(splashScreen);

                    // The report library license key is set before any form that might build a
                    // report is opened.
                    Stimulsoft.Base.StiLicense.Key = "<STIMULSOFT_LICENSE_KEY>";

                    finAccSysInfo = new FinAccSystemInfo();
                    finAccCodedlg = new FinAccCode();

                    // Settings are loaded first and SystemName is set afterwards, so the name
                    // chosen at login replaces whatever GetFinAccSystemInfo loaded.
                    finAccSysInfo.GetFinAccSystemInfo();
                    finAccSysInfo.SystemName = securityClient.selectedSystemName;

                    Application.Run(new MainForm());
                }
            }

            // Runs after both message loops have ended or after a failed login. The ThreadExit
            // handler stays attached.
            Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
        }

        static void Main_Old()
        {
            // The server address and the error message text and caption all come from AppSettings.
            // A missing key gives null.
            string netAddress = System.Configuration.ConfigurationManager.AppSettings["ServerIP"];
            string errMsgTxt = System.Configuration.ConfigurationManager.AppSettings["LockErrorMessageText"];
            string errMsgCaption = System.Configuration.ConfigurationManager.AppSettings["LockErrorMessageCaption"];

            Lock lock1 = new Lock("<LOCK_PRODUCT_KEY>", netAddress);
            // An empty or null network read counts as a failed lock check, and the configured
            // error box is shown with right-aligned text.
            if (string.IsNullOrEmpty(lock1.NetworkRead()))
            {
                System.Windows.Forms.MessageBox.Show(errMsgTxt,
                   errMsgCaption, MessageBoxButtons.OK,
                   MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                   MessageBoxOptions.RightAlign);
                Application.Exit();
            }

            // ApplicationRunPrev runs its own login and message loops here, before the random lock
            // check below.
            ApplicationRunPrev();

            Random rnd = new Random();
            // Next(1000) gives 0 to 999, and % 5 maps that to 0 to 4, so each run picks exactly
            // one of the five lock modules. For example, 737 % 5 = 2, which selects ActiveLock4.
            int rndLockValue = rnd.Next(1000) % 5;
            switch (rndLockValue)
            {
                case 0:
                    // In each case, only the Open result (NoTampering for ActiveLock3) goes on to
                    // ApplicationRun. A Close or Tampering result just leaves the switch, so
                    // Main_Old returns without starting the application.
                    ActiveLock0Type returnValue0 = global::Shaar.ActiveLock0.Main.Go();
                    switch (returnValue0)
                    {
                        case ActiveLock0Type.Open:
                            ApplicationRun();
                            break;
                        case ActiveLock0Type.Close:
                            break;
                    }
                    break;

                case 3:
                    ActiveLock1Type returnValue1 = Shaar.ActiveLock1.Main.OpenLockFile();
                    switch (returnValue1)
                    {
                        case ActiveLock1Type.Open:
                            ApplicationRun();
                            break;
                        case ActiveLock1Type.Close:
                            break;
                    }
                    break;
                case 1:
                    ActiveLock2Type returnValue2 = global::Shaar.ActiveLock2.Main.OpenLock();
                    switch (returnValue2)
                    {
                        case ActiveLock2Type.Close:
                            break;
                        case ActiveLock2Type.Open:
                            ApplicationRun();
                            break;
                    }
                    break;
                case 4:
                    ActiveLock3Type returnValue3 = global::Shaar.ActiveLock3.Main.Open();
                    switch (returnValue3)
                    {
                        case ActiveLock3Type.NoTampering:
                            ApplicationRun();
                            break;
                        case ActiveLock3Type.Tampering:
                            break;
                    }
                    break;
                case 2:
                    ActiveLock4Type returnValue4 = Shaar.ActiveLock4.Main.Start();
                    switch (returnValue4)
                    {
                        case ActiveLock4Type.Open:
                            ApplicationRun();
                            break;
                        case ActiveLock4Type.Close:
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Same login and startup sequence as Main, plus a check that sometimes compares the loaded
        /// settings with those read from the network lock.
        /// </summary>
        private static void ApplicationRunPrev()
        {
            Application.ThreadExit += new EventHandler(Application_ThreadExit);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            SecurityClient securityClient = new SecurityClient();
            if (securityClient.Login())
            {
                if (!HaveUserPermition("SHTAS_GL_ENTER_APP", false))
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما مجوز ورود به اين نرم افزار را نداريد");

                else
                {
                    SplashScreen splashScreen = new SplashScreen();
                    Application.Run(splashScreen);

                    finAccSysInfo = new FinAccSystemInfo();
                    finAccCodedlg = new FinAccCode();

                    #region Modify Configuration

                    finAccSysInfo.GetFinAccSystemInfo();

                    Random rndLockValue = new Random();
                    // Next(1, 10) returns 1 to 9, so this block runs with a chance of one in nine.
                    if (rndLockValue.Next(1, 10) == 6)
                    {
                        String netAddress = System.Configuration.ConfigurationManager.AppSettings["ServerIP"];
                        Lock lock1 = new Lock("<LOCK_PRODUCT_KEY>", netAddress);

                        Storage storage = new Storage();
                        // The lock data is deserialized with the company name, so finAccSysInfo
                        // must already be loaded by GetFinAccSystemInfo at this point.
                        SystemSetting systemSetting = storage.Deserialize(lock1.NetworkRead(), finAccSysInfo.CompanyFarsiName);

                        // The value is negative when the local level count is lower than the count
                        // in the lock settings. For example, 3 local and 5 licensed gives -2.
                        int numOfLevels = finAccSysInfo.LevelCount - systemSetting.FinancialSystem.LevelCount;

                        if (numOfLevels < 0)
                        {
                            finAccSysInfo.Levels.Clear();
                            // Next(3, 17) returns 3 to 16. Divided by 200 that gives 0.015 to
                            // 0.08, which rounds to 0, so adding 1 always yields 1 level.
                            int randomNumOfLevels = (int)Math.Round((decimal)new Random(DateTime.Now.Millisecond).Next(3, 17) / 200) + 1;

                            for (int i = 0; i < randomNumOfLevels; i++)
                                finAccSysInfo.Levels.Add(new FinAccCodeLevelInfo());

                            finAccSysInfo.HaveCenter = false;
                        }

                        // If the lock calendar type equals the local one, the factor is 1 and the
                        // value stays the same: 2 * (2 - 2 + 1) = 2. Otherwise the value changes.
                        // For example, local 1 and lock 2 gives 1 * (2 - 1 + 1) = 2, and local 2
                        // and lock 1 gives 2 * 0 = 0.
                        finAccSysInfo.CalendarType = finAccSysInfo.CalendarType * ((int)systemSetting.FinancialSystem.CalendarType - finAccSysInfo.CalendarType + 1);

                        // Each feature flag is forced to false whenever it differs from the lock
                        // setting. A flag that matches keeps its loaded value.
                        if (systemSetting.FinancialSystem.HaveCenter != finAccSysInfo.HaveCenter)
                            finAccSysInfo.HaveCenter = false;

                        if (systemSetting.FinancialSystem.HaveDocInfo != finAccSysInfo.HaveDocInfo)
                            finAccSysInfo.HaveDocInfo = false;

                        if (systemSetting.FinancialSystem.HaveIndepAcc != finAccSysInfo.HaveIndepAcc)
                            finAccSysInfo.HaveIndepAcc = false;

                        if (systemSetting.FinancialSystem.HaveQtyNoInfo != finAccSysInfo.HaveQtyNoInfo)
                            finAccSysInfo.HaveQtyNoInfo = false;

                        if (systemSetting.FinancialSystem.IsMultiCurrency != finAccSysInfo.IsMultiCurrency)
                            finAccSysInfo.IsMultiCurrency = false;

                        // The levels are cleared whenever MultiSystemMax is not less than the
                        // local level count.
                        if (!(systemSetting.FinancialSystem.MultiSystemMax < finAccSysInfo.LevelCount))
                            finAccSysInfo.Levels.Clear();

                    }
                    #endregion

                    finAccSysInfo.SystemName = securityClient.selectedSystemName;

                    Application.Run(new MainForm());
                }
            }

            Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
        }
        /// <summary>
        /// Startup path that reads its settings from isolated storage. SetAppSettings runs before
        /// login so that the security and connection keys are in place when SecurityClient reads
        /// them.
        /// </summary>
        static private void ApplicationRun()
        {
            ConfigurationInfo config = IsolatedStorageAction.GetConfigurationInfo();
            SetAppSettings(config);

            System.Configuration.ConnectionStringSettingsCollection connectionStrings = new System.Configuration.ConnectionStringSettingsCollection();
            // One connection string entry per configured system, named by the system name. Login
            // receives the whole collection and sets selectedSystemName.
            for (int index = 0; index < config.Systems.Count; index++)
            {
                connectionStrings.Add(new System.Configuration.ConnectionStringSettings(config.Systems[index].Name, config.Systems[index].ConnectionStringInfo.ConnectionString));
            }

            Application.ThreadExit += new EventHandler(Application_ThreadExit);
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

            SecurityClient securityClient = new SecurityClient();
            if (securityClient.Login(connectionStrings))
            {
                if (!HaveUserPermition("SHTAS_GL_ENTER_APP", false))
                    MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما مجوز ورود به اين نرم افزار را نداريد");
                else
                {
                    SplashScreen splashScreen = new SplashScreen();
                    Application.Run(splashScreen);

                    finAccSysInfo = new FinAccSystemInfo();
                    finAccCodedlg = new FinAccCode();

                    #region Modify Configuration

                    finAccSysInfo.GetFinAccSystemInfo();

                    // Same one-in-nine comparison with the lock settings as in ApplicationRunPrev.
                    // Its changes to levels and flags are overwritten by SetSystemInfo below,
                    // because that runs later.
                    Random rndLockValue = new Random();
                    if (rndLockValue.Next(1, 10) == 6)
                    {
                        String netAddress = System.Configuration.ConfigurationManager.AppSettings["ServerIP"];
                        Lock lock1 = new Lock("<LOCK_PRODUCT_KEY>", netAddress);

                        Storage storage = new Storage();
                        SystemSetting systemSetting = storage.Deserialize(lock1.NetworkRead(), finAccSysInfo.CompanyFarsiName);

                        int numOfLevels = finAccSysInfo.LevelCount - systemSetting.FinancialSystem.LevelCount;

                        if (numOfLevels < 0)
                        {
                            finAccSysInfo.Levels.Clear();
                            int randomNumOfLevels = (int)Math.Round((decimal)new Random(DateTime.Now.Millisecond).Next(3, 17) / 200) + 1;

                            for (int i = 0; i < randomNumOfLevels; i++)
                                finAccSysInfo.Levels.Add(new FinAccCodeLevelInfo());

                            finAccSysInfo.HaveCenter = false;
                        }

                        finAccSysInfo.CalendarType = finAccSysInfo.CalendarType * ((int)systemSetting.FinancialSystem.CalendarType - finAccSysInfo.CalendarType + 1);

                        if (systemSetting.FinancialSystem.HaveCenter != finAccSysInfo.HaveCenter)
                            finAccSysInfo.HaveCenter = false;

                        if (systemSetting.FinancialSystem.HaveDocInfo != finAccSysInfo.HaveDocInfo)
                            finAccSysInfo.HaveDocInfo = false;

                        if (systemSetting.FinancialSystem.HaveIndepAcc != finAccSysInfo.HaveIndepAcc)
                            finAccSysInfo.HaveIndepAcc = false;

                        if (systemSetting.FinancialSystem.HaveQtyNoInfo != finAccSysInfo.HaveQtyNoInfo)
                            finAccSysInfo.HaveQtyNoInfo = false;

                        if (systemSetting.FinancialSystem.IsMultiCurrency != finAccSysInfo.IsMultiCurrency)
                            finAccSysInfo.IsMultiCurrency = false;

                        if (!(systemSetting.FinancialSystem.MultiSystemMax < finAccSysInfo.LevelCount))
                            finAccSysInfo.Levels.Clear();

                    }
                    #endregion

                    finAccSysInfo.SystemName = securityClient.selectedSystemName;

                    // GetSystemIndex looks up the system by the name picked at login, and
                    // SetSystemInfo then rebuilds levels, flags and calendar from that entry in
                    // config.Systems.
                    int index = config.GetSystemIndex(securityClient.selectedSystemName);
                    SetSystemInfo(config.Systems[index]);

                    Application.Run(new MainForm());
                }
            }

            Application.ThreadException -= new ThreadExceptionEventHandler(Application_ThreadException);
        }
        /// <summary>
        /// Copies each field of the stored configuration to a fixed AppSettings key. Booleans are
        /// written as lower-case "true" or "false", and the session timeout is written in its
        /// ToString form. The nested objects Remoting, Security, ConnectionStringInfo,
        /// ConnectionStringToOtherDatabase and Excel must not be null.
        /// </summary>
        private static void SetAppSettings(ConfigurationInfo config)
        {
            System.Configuration.ConfigurationManager.AppSettings["ConnectionString"] = config.ConnectionStringInfo.ConnectionString;
            System.Configuration.ConfigurationManager.AppSettings["ApplicationReportsPath"] = config.ApplicationReportsPath;
            System.Configuration.ConfigurationManager.AppSettings["GeneralReportsPath"] = config.GeneralReportsPath;
            System.Configuration.ConfigurationManager.AppSettings["DatabaseType"] = config.DatabaseType;
            System.Configuration.ConfigurationManager.AppSettings["BindManagerMessagingStyle"] = config.BindManagerMessagingStyle;

            System.Configuration.ConfigurationManager.AppSettings["Remoting.RemoteAccess"] = config.Remoting.RemoteAccess.ToString().ToLower();
            System.Configuration.ConfigurationManager.AppSettings["Remoting.Protocol"] = config.Remoting.Protocol;
            System.Configuration.ConfigurationManager.AppSettings["Remoting.ServerName"] = config.Remoting.ServerName;
            System.Configuration.ConfigurationManager.AppSettings["Remoting.Port"] = config.Remoting.Port;

            System.Configuration.ConfigurationManager.AppSettings["Security.Enabled"] = config.Security.Enabled.ToString().ToLower();
            System.Configuration.ConfigurationManager.AppSettings["Security.ConnectionString"] = config.Security.ConnectionStringInfo.ConnectionString;
            System.Configuration.ConfigurationManager.AppSettings["Security.ExternalHumanResource"] = config.Security.ExternalHumanResource.ToString().ToLower();

            System.Configuration.ConfigurationManager.AppSettings["ConnectionStringToAccess"] = config.ConnectionStringToOtherDatabase.ConnectionString;
            System.Configuration.ConfigurationManager.AppSettings["ExportFilesPathNetwork"] = config.Excel.ExportFilesPathNetwork;
            System.Configuration.ConfigurationManager.AppSettings["ExportFilesPathLocalServer"] = config.Excel.ExportFilesPathLocalServer;
            System.Configuration.ConfigurationManager.AppSettings["TempalateFilesPath"] = config.Excel.TempalateFilesPath;

            System.Configuration.ConfigurationManager.AppSettings["Session.Timeout"] = config.SessionTimeout.ToString();

            // MultiSystem is passed through as text without conversion.
            System.Configuration.ConfigurationManager.AppSettings["MultiSystem"] = config.MultiSystem;
        }
        /// <summary>
        /// Overwrites finAccSysInfo with the values of one configured system. The company contact
        /// fields come from AppSettings, and ToString on a missing key throws
        /// NullReferenceException. The website and email come from the system entry itself.
        /// </summary>
        private static void SetSystemInfo(SystemInfo system)
        {
            finAccSysInfo.SystemName = system.Name;

            finAccSysInfo.CompanyFarsiName = System.Configuration.ConfigurationManager.AppSettings["CompanyFarsiName"].ToString();
            finAccSysInfo.CompanyEnglishName = System.Configuration.ConfigurationManager.AppSettings["CompanyEnglishName"].ToString();
            finAccSysInfo.CompanyTypeFarsiDesc = system.Company.Type;
            finAccSysInfo.CompanyTypeFarsiDesc = system.Company.TypeLatin;
            finAccSysInfo.CompanyAddressFarsi = System.Configuration.ConfigurationManager.AppSettings["CompanyAddressFarsi"].ToString();
            finAccSysInfo.CompanyAddressEnglish = System.Configuration.ConfigurationManager.AppSettings["CompanyAddressEnglish"].ToString();
            finAccSysInfo.CompanyFax = System.Configuration.ConfigurationManager.AppSettings["CompanyFax"].ToString();
            finAccSysInfo.CompanyTel = System.Configuration.ConfigurationManager.AppSettings["CompanyTel"].ToString();
            finAccSysInfo.CompanyWebsite = system.Company.WebSite;
            finAccSysInfo.CompanyEmail = system.Company.Email;

            // Levels are cleared and then rebuilt in the order of LevelList, one
            // FinAccCodeLevelInfo per entry, each with its description and length. An empty list
            // leaves no levels.
            finAccSysInfo.Levels.Clear();

            for (int index = 0; index < system.AccountingLevels.LevelList.Count; index++)
            {
                FinAccCodeLevelInfo level = new FinAccCodeLevelInfo();
                level.LevelName = system.AccountingLevels.LevelList[index].Description;
                level.LevelLen = system.AccountingLevels.LevelList[index].Lenght;

                finAccSysInfo.Levels.Add(level);
            }

            finAccSysInfo.HaveCenter = system.CenterLevels.IsCenterable;
            // CenterLen is set only when centers are enabled; otherwise it keeps its earlier
            // value.
            if (finAccSysInfo.HaveCenter)
            {
                finAccSysInfo.CenterLen = system.CenterLevels.Count;
            }

            finAccSysInfo.HaveDocInfo = system.IsDocumentable;
            finAccSysInfo.HaveQtyNoInfo = system.IsCountable;
            finAccSysInfo.IsMultiCurrency = system.IsCurrency;
            finAccSysInfo.HaveIndepAcc = system.EnableDefineTitle;

            finAccSysInfo.CalendarType = Convert.ToInt32(system.CalendarType);
            // Int64.Parse throws FormatException if the period start day or month in the
            // configuration is not a whole number.
            finAccSysInfo.StartDayOfPeriodDefault = Int64.Parse(system.PeriodStartDay);
            finAccSysInfo.StartMonthOfPeriodDefault = Int64.Parse(system.PeriodStartMonth);
        }

        /// <summary>
        /// Disposes the shared account code dialog when a UI thread exits. If login or the
        /// permission check failed, finAccCodedlg is still null, and the exception raised here is
        /// swallowed by the empty catch.
        /// </summary>
        static private void Application_ThreadExit(object sender, EventArgs e)
        {
            try
            {
                finAccCodedlg.Dispose();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Handles unhandled exceptions raised on the UI thread. For an expired session it asks the
        /// user to log in again under the current system name and ignores the result of Login, so
        /// the application keeps running either way. Any other exception is shown in a message box.
        /// </summary>
        static private void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            if (e.Exception is SessionExpiredException)
            {
                SecurityClient securityClient = new SecurityClient();

                MGS.Infra.UI.Messages.MessageBox.ShowMessage("ارتباط شما با سرور به دليل عدم استفاده از نرم افزار قطع گرديده است. لطفا مجددا نام کاربري و رمز خود را جهت برقراري ارتباط وارد نماييد.");
                securityClient.selectedSystemName = finAccSysInfo.SystemName;
                if (securityClient.Login())
                {
                }
            }
            else
            {
                MGS.Infra.UI.Messages.MessageBox.ShowMessage(e.Exception);
            }
        }


        /// <summary>
        /// Reading the current user's name throws SessionExpiredException when the session has
        /// lapsed. It returns true if the session is live or if the new login succeeds, and false
        /// if that login fails. Other exceptions propagate to the caller.
        /// </summary>
        public static bool IsSessionActive()
        {
            try
            {
                String UserName = SecurityContext.CurrentUser.UserName;
                return true;
            }
            catch (SessionExpiredException)
            {
                SecurityClient securityClient = new SecurityClient();

                MGS.Infra.UI.Messages.MessageBox.ShowMessage("ارتباط شما با سرور به دليل عدم استفاده از نرم افزار قطع گرديده است. لطفا مجددا نام کاربري و رمز خود را جهت برقراري ارتباط وارد نماييد.");
                securityClient.selectedSystemName = finAccSysInfo.SystemName;
                if (securityClient.Login())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Returns whether the current user is authorized for strSection. If the session has
        /// expired, it logs in again once and repeats the lookup with the one-argument indexer. If
        /// that login fails, the result stays false. When ShowMessage is true, a denial message is
        /// shown for any false result.
        /// </summary>
        public static bool HaveUserPermition(string strSection, bool ShowMessage)
        {
            bool bResult = false;

            try
            {
                if (SecurityContext.CurrentUser.Permissions[strSection, true].Authorized)
                    bResult = true;
            }
            catch (SessionExpiredException)
            {
                SecurityClient securityClient = new SecurityClient();

                MGS.Infra.UI.Messages.MessageBox.ShowMessage("ارتباط شما با سرور به دليل عدم استفاده از نرم افزار قطع گرديده است. لطفا مجددا نام کاربري و رمز خود را جهت برقراري ارتباط وارد نماييد.");
                securityClient.selectedSystemName = finAccSysInfo.SystemName;
                if (securityClient.Login())
                {
                    if (SecurityContext.CurrentUser.Permissions[strSection].Authorized)
                        bResult = true;
                }
            }

            if (ShowMessage && !(bResult))
                MGS.Infra.UI.Messages.MessageBox.ShowMessage("شما مجوز ورود به اين بخش را نداريد");

            return bResult;
        }
        /// <summary>
        /// Joins the non-null items with commas. Each item is first added with a leading comma,
        /// then Substring(1) removes the first one. For example, [5, null, 7] becomes ",5,7" and
        /// then "5,7". A null list or one with no non-null items gives "".
        /// </summary>
        public static string GetCodesList(System.Collections.ArrayList arrayItems)
        {
            string sCodesList = "";

            if (arrayItems == null) return sCodesList;

            foreach (object oItem in arrayItems)
                if (oItem != null)
                    sCodesList = sCodesList + "," + oItem.ToString();

            if (sCodesList.Length > 0)
                sCodesList = sCodesList.Substring(1);

            return sCodesList;
        }
        /// <summary>
        /// Wraps each item in an Item element with a FinAccID attribute. For example, [3, 9] gives
        /// &lt;Data&gt;&lt;Item FinAccID="3"/&gt;&lt;Item FinAccID="9"/&gt;&lt;/Data&gt;. An empty
        /// list returns "" with no Data element. The list and its items must not be null, since
        /// Count and ToString are called on them without checks. Values are inserted without XML
        /// escaping.
        /// </summary>
        public static string GetCodesListForXml(System.Collections.ArrayList arrayItems)
        {
            string xmlCodesList = "";

            if (arrayItems.Count > 0)
            {
                xmlCodesList = "<Data>";

                for (int Index = 0; Index < arrayItems.Count; Index++)
                {
                    xmlCodesList += string.Format("<Item FinAccID=\"{0}\"/>",
                        arrayItems[Index].ToString());
                }

                xmlCodesList += "</Data>";
            }

            return xmlCodesList;
        }


        /// <summary>
        /// True when there is no managed entry assembly, which is the case when the code is hosted
        /// by a designer rather than started through Main. True is also returned if the check
        /// throws.
        /// </summary>
        public static bool IsDesignMode
        {
            get
            {
                try
                {
                    return Assembly.GetEntryAssembly() == null;
                }
                catch { }

                return true;
            }
        }
        /// <summary>
        /// Fixed namespace text that other code can read; it does not depend on configuration.
        /// </summary>
        public static string SoftwareNamespace
        {
            get
            {
                return "Shaar.SHTAS";
            }
        }

    }
}
