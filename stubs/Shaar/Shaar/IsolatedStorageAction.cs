// Stand-in for Shaar.ActiveSoftware.Classes (Shaar): the configuration, read from App.config instead of isolated storage.
using System;
using System.Collections.Specialized;
using System.Configuration;
using Shaar.ConfigurationClasses;

namespace Shaar.ActiveSoftware.Classes
{
    public static class IsolatedStorageAction
    {
        /// <summary>
        /// Reads the appSettings keys that App copies back (ConnectionString, Remoting.*, Security.*, Session.Timeout ...);
        /// the systems are App.config's own connectionStrings, each with the ledger settings Company.*, AccountingLevels
        /// ("description:length;..."), CenterLevels.Count, IsDocumentable, IsCountable, IsCurrency, EnableDefineTitle,
        /// CalendarType, PeriodStartDay and PeriodStartMonth.
        /// </summary>
        public static ConfigurationInfo GetConfigurationInfo()
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            ConfigurationInfo info = new ConfigurationInfo();
            info.ConnectionStringInfo = new ConnectionStringInfo(settings["ConnectionString"]);
            info.ConnectionStringToOtherDatabase = new ConnectionStringInfo(settings["ConnectionStringToAccess"]);
            info.ApplicationReportsPath = settings["ApplicationReportsPath"];
            info.GeneralReportsPath = settings["GeneralReportsPath"];
            info.DatabaseType = settings["DatabaseType"];
            info.BindManagerMessagingStyle = settings["BindManagerMessagingStyle"];
            info.Remoting = new RemotingInfo
            {
                RemoteAccess = Flag(settings["Remoting.RemoteAccess"]),
                Protocol = settings["Remoting.Protocol"],
                ServerName = settings["Remoting.ServerName"],
                Port = settings["Remoting.Port"]
            };
            info.Security = new SecurityInfo
            {
                Enabled = Flag(settings["Security.Enabled"]),
                ConnectionStringInfo = new ConnectionStringInfo(settings["Security.ConnectionString"]),
                ExternalHumanResource = Flag(settings["Security.ExternalHumanResource"])
            };
            info.Excel = new ExcelInfo
            {
                ExportFilesPathNetwork = settings["ExportFilesPathNetwork"],
                ExportFilesPathLocalServer = settings["ExportFilesPathLocalServer"],
                TempalateFilesPath = settings["TempalateFilesPath"]
            };
            info.SessionTimeout = Number(settings["Session.Timeout"]);
            info.MultiSystem = settings["MultiSystem"];

            ConnectionStringSettingsCollection machine = ConfigurationManager.OpenMachineConfiguration().ConnectionStrings.ConnectionStrings;
            foreach (ConnectionStringSettings connection in ConfigurationManager.ConnectionStrings)
            {
                if (machine[connection.Name] == null)
                    info.Systems.Add(ReadSystem(connection, settings));
            }
            return info;
        }

        private static SystemInfo ReadSystem(ConnectionStringSettings connection, NameValueCollection settings)
        {
            SystemInfo system = new SystemInfo();
            system.Name = connection.Name;
            system.ConnectionStringInfo = new ConnectionStringInfo(connection.ConnectionString);
            system.Company.Type = settings["Company.Type"] ?? "";
            system.Company.TypeLatin = settings["Company.TypeLatin"] ?? "";
            system.Company.WebSite = settings["Company.WebSite"] ?? "";
            system.Company.Email = settings["Company.Email"] ?? "";
            foreach (string level in (settings["AccountingLevels"] ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] parts = level.Split(':');
                system.AccountingLevels.LevelList.Add(new LevelInfo { Description = parts[0].Trim(), Lenght = parts.Length > 1 ? Number(parts[1]) : 0 });
            }
            system.CenterLevels.Count = Number(settings["CenterLevels.Count"]);
            system.CenterLevels.IsCenterable = system.CenterLevels.Count > 0;
            system.IsDocumentable = Flag(settings["IsDocumentable"]);
            system.IsCountable = Flag(settings["IsCountable"]);
            system.IsCurrency = Flag(settings["IsCurrency"]);
            system.EnableDefineTitle = Flag(settings["EnableDefineTitle"]);
            system.CalendarType = Number(settings["CalendarType"]);
            system.PeriodStartDay = settings["PeriodStartDay"] ?? "1";
            system.PeriodStartMonth = settings["PeriodStartMonth"] ?? "1";
            return system;
        }

        private static bool Flag(string value)
        {
            bool result;
            return bool.TryParse(value, out result) && result;
        }

        private static int Number(string value)
        {
            int result;
            return int.TryParse(value, out result) ? result : 0;
        }
    }
}
