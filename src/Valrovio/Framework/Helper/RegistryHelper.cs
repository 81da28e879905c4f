using Microsoft.Win32;

namespace Valrovio.Framework.Helper
{
    public static class RegistryHelper
    {
        /// <summary>
        /// The value named strValueName in key or, depth first, in its subkeys, as a string; null
        /// when key is null or no key holds the value.
        /// </summary>
        public static string SearchSubKeysRecursive(RegistryKey key, string strValueName)
        {
            if (key == null)
                return null;

            object value = key.GetValue(strValueName);
            if (value != null)
                return value.ToString();

            foreach (string strSubKey in key.GetSubKeyNames())
            {
                using (RegistryKey subkey = key.OpenSubKey(strSubKey))
                {
                    string strFound = SearchSubKeysRecursive(subkey, strValueName);
                    if (strFound != null)
                        return strFound;
                }
            }
            return null;
        }
    }
}
