using Microsoft.Win32;
using System;
using System.Collections.Generic;

namespace Valrovio.Framework.Platform
{
    /// <summary>
    /// Finds the .NET Framework versions installed on the machine.
    /// </summary>
    public static class FrameworkVersionDetection
    {
        /// <summary>
        /// Each installed version with its service pack, as the framework setup keys record them,
        /// and the runtime this process runs on.
        /// </summary>
        public static List<string> InstalledFrameworkVersionsAndServicePacksList
        {
            get
            {
                List<string> list = new List<string>();
                using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
                {
                    if (ndp != null)
                    {
                        foreach (string strName in ndp.GetSubKeyNames())
                        {
                            using (RegistryKey version = ndp.OpenSubKey(strName))
                            {
                                if (version.GetValue("Version") != null)
                                    list.Add(strName + " " + version.GetValue("Version") + " SP" + version.GetValue("SP", 0));
                            }
                        }
                    }
                }
                list.Add("CLR " + Environment.Version);
                return list;
            }
        }
    }
}
