/*
 * Reads and writes string values under a subkey of a given registry root key, and keeps each
 * subkey open only for the length of the call.
 */
using Microsoft.Win32;

namespace DrabeTia.Wpf.Helpers
{
    public sealed class RegistryHelper
    {
        public string? ReadKey(RegistryKey aRegistryKey, string aPath, string aKey)
        {
            using (RegistryKey keyInstance = aRegistryKey.OpenSubKey(aPath))
            {
                // Returns null when the subkey or the value is missing; any other value comes back
                // as its ToString text.
                object? obj = keyInstance?.GetValue(aKey);

                return obj?.ToString();
            }
        }

        public void WriteKey(RegistryKey aRegistryKey, string aPath, string aKey, string aValue)
        {

            using (RegistryKey keyToCheck = aRegistryKey.OpenSubKey(aPath, writable: true))
            {
                // A missing subkey is created, together with any missing keys on its path, before
                // the value is written.
                if (keyToCheck == null)
                {
                    using (RegistryKey keyInstance = aRegistryKey.CreateSubKey(aPath, writable: true))
                    {
                        keyInstance.SetValue(aKey, aValue);
                    }
                }
                else
                {
                    keyToCheck.SetValue(aKey, aValue);
                }
            }
        }
    }
}
