using Microsoft.Win32;

namespace Utility.ModifyRegistry
{
    /// <summary>
    /// Reads and writes the values of one key under HKEY_CURRENT_USER.
    /// </summary>
    public class ModifyRegistry
    {
        public string SubKey = @"SOFTWARE\GarsaviaPlugin";

        /// <summary>
        /// The value as text, or "" when the key or the value is not there.
        /// </summary>
        public string Read(string KeyName)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SubKey))
            {
                object value = key == null ? null : key.GetValue(KeyName);
                return value == null ? "" : value.ToString();
            }
        }

        public bool Write(string KeyName, object Value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(SubKey))
            {
                key.SetValue(KeyName, Value);
            }
            return true;
        }
    }
}
