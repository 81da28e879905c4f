/*
 * Returns true only when the version found by the recursive search under the One Touch RTE
 * registry key starts with "1.6.1". That prefix also matches "1.6.12", and a missing version
 * returns false.
 */
using Microsoft.Win32;

namespace Valrovio.Biometric
{
	public class DigitalPersonaDeviceManager
	{
		public static bool VerifyDriversFor4500Installed()
		{
			string version;
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DigitalPersona\Products\One Touch RTE"))
			{
				version = Valrovio.Framework.Helper.RegistryHelper.SearchSubKeysRecursive(key, "Version");
			}
						
			if (string.IsNullOrEmpty(version))
			{
				return false;
			}
			else if (version.StartsWith("1.6.1"))
			{
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
