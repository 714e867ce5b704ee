// Stand-in for Shaar.ConfigurationClasses (Shaar): the program's configuration and the systems it can sign in to.
using System;
using System.Collections.Generic;

namespace Shaar.ConfigurationClasses
{
    public class ConfigurationInfo
    {
        public ConfigurationInfo()
        {
            Systems = new List<SystemInfo>();
        }

        public ConnectionStringInfo ConnectionStringInfo { get; set; }
        public ConnectionStringInfo ConnectionStringToOtherDatabase { get; set; }
        public string ApplicationReportsPath { get; set; }
        public string GeneralReportsPath { get; set; }
        public string DatabaseType { get; set; }
        public string BindManagerMessagingStyle { get; set; }
        public RemotingInfo Remoting { get; set; }
        public SecurityInfo Security { get; set; }
        public ExcelInfo Excel { get; set; }
        public int SessionTimeout { get; set; }
        public string MultiSystem { get; set; }
        public List<SystemInfo> Systems { get; private set; }

        /// <summary>The index of the named system in Systems, or -1.</summary>
        public int GetSystemIndex(string systemName)
        {
            return Systems.FindIndex(s => string.Equals(s.Name, systemName, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class ConnectionStringInfo
    {
        public ConnectionStringInfo(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }
    }

    public class RemotingInfo
    {
        public bool RemoteAccess { get; set; }
        public string Protocol { get; set; }
        public string ServerName { get; set; }
        public string Port { get; set; }
    }

    public class SecurityInfo
    {
        public bool Enabled { get; set; }
        public ConnectionStringInfo ConnectionStringInfo { get; set; }
        public bool ExternalHumanResource { get; set; }
    }

    public class ExcelInfo
    {
        public string ExportFilesPathNetwork { get; set; }
        public string ExportFilesPathLocalServer { get; set; }
        public string TempalateFilesPath { get; set; }
    }

    public class SystemInfo
    {
        public SystemInfo()
        {
            Company = new CompanyInfo();
            AccountingLevels = new AccountingLevelsInfo();
            CenterLevels = new CenterLevelsInfo();
        }

        public string Name { get; set; }
        public ConnectionStringInfo ConnectionStringInfo { get; set; }
        public CompanyInfo Company { get; private set; }
        public AccountingLevelsInfo AccountingLevels { get; private set; }
        public CenterLevelsInfo CenterLevels { get; private set; }
        public bool IsDocumentable { get; set; }
        public bool IsCountable { get; set; }
        public bool IsCurrency { get; set; }
        public bool EnableDefineTitle { get; set; }
        public int CalendarType { get; set; }
        public string PeriodStartDay { get; set; }
        public string PeriodStartMonth { get; set; }
    }

    public class CompanyInfo
    {
        public string Type { get; set; }
        public string TypeLatin { get; set; }
        public string WebSite { get; set; }
        public string Email { get; set; }
    }

    public class AccountingLevelsInfo
    {
        public AccountingLevelsInfo()
        {
            LevelList = new List<LevelInfo>();
        }

        public List<LevelInfo> LevelList { get; private set; }
    }

    public class LevelInfo
    {
        public string Description { get; set; }
        public int Lenght { get; set; }
    }

    public class CenterLevelsInfo
    {
        public bool IsCenterable { get; set; }
        public int Count { get; set; }
    }
}
