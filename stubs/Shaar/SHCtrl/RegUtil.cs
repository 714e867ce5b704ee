// Stand-in for SHCtrl.RegUtil (Shaar control helpers): reads and writes string values under a registry key.
using Microsoft.Win32;

namespace SHCtrl
{
    public class RegUtil
    {
        /// <summary>The value named under root\path, or null when it is not there.</summary>
        public string ReadFromReg(RegistryKey root, string path, string name)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        public void WriteToReg(RegistryKey root, string path, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
            {
                key.SetValue(name, value ?? "");
            }
        }
    }
}
