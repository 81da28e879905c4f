// Stand-in for the fingerprint reader's driver package (setup.msi): the download server serves
// this program under that name and Valrovio.Framework.Processes.Launcher runs it with mono and
// the msiexec switches. It writes the driver's version key and exits 0; when the environment
// variable PUNCHIN_INSTALLER_EXITCODE holds a non-zero code it installs nothing and exits with it.
using System;
using System.IO;
using Microsoft.Win32;

namespace DPFP.Installer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int iExitCode;
            int.TryParse(Environment.GetEnvironmentVariable("PUNCHIN_INSTALLER_EXITCODE"), out iExitCode);
            int iLog = Array.FindIndex(args, a => a.StartsWith("/l", StringComparison.OrdinalIgnoreCase));
            string strLog = iLog >= 0 && iLog + 1 < args.Length ? args[iLog + 1] : null;

            if (iExitCode == 0)
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DigitalPersona\Products\One Touch RTE"))
                    key.SetValue("Version", "1.6.1.1");
            }
            if (strLog != null)
                File.WriteAllText(strLog, "One Touch RTE 1.6.1.1 setup " + string.Join(" ", args) + ", exit code " + iExitCode + Environment.NewLine);
            return iExitCode;
        }
    }
}
