// Stand-in for SHSaramadLock (Shaar hardware/network licence lock): no lock answers, so every read is empty and every setting refused.
namespace SHSaramadLock.Device
{
    public class Lock
    {
        public Lock(string productKey, string serverIp)
        {
            ProductKey = productKey;
            ServerIp = serverIp;
        }

        public string ProductKey { get; private set; }
        public string ServerIp { get; private set; }

        /// <summary>The licence data read from the lock server: always empty (no licence).</summary>
        public string NetworkRead()
        {
            return string.Empty;
        }
    }
}

namespace SHSaramadLock.Schema
{
    public class Storage
    {
        /// <summary>The settings a licence grants: none, whatever the data.</summary>
        public SystemSetting Deserialize(string lockData, string companyName)
        {
            return new SystemSetting();
        }
    }

    public class SystemSetting
    {
        public SystemSetting()
        {
            FinancialSystem = new FinancialSystemSetting();
        }

        public FinancialSystemSetting FinancialSystem { get; private set; }
    }

    /// <summary>The ledger features a licence grants; a refused licence grants none (all zero / false).</summary>
    public class FinancialSystemSetting
    {
        public int LevelCount { get; private set; }
        public int CalendarType { get; private set; }
        public bool HaveCenter { get; private set; }
        public bool HaveDocInfo { get; private set; }
        public bool HaveIndepAcc { get; private set; }
        public bool HaveQtyNoInfo { get; private set; }
        public bool IsMultiCurrency { get; private set; }
        public int MultiSystemMax { get; private set; }
    }
}
