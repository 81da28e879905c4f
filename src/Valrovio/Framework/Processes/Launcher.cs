using System;
using System.Diagnostics;
using System.Reflection;

namespace Valrovio.Framework.Processes
{
    public static class Launcher
    {
        /// <summary>
        /// Starts the installation of a setup package with msiexec. Under Mono, which has no
        /// msiexec, a package that is a .NET program is run with mono and the same switches.
        /// </summary>
        /// <param name="strSetupFile">The package to install.</param>
        /// <param name="bQuiet">True for no user interface.</param>
        /// <param name="bNoRestart">True to forbid a restart after the installation.</param>
        /// <param name="strLogFile">Verbose log of the installation, or null.</param>
        /// <returns>The started installer; its exit code is the installation's result.</returns>
        public static Process Install(string strSetupFile, bool bQuiet, bool bNoRestart, string strLogFile)
        {
            string strArguments = (bQuiet ? " /qn" : "") + (bNoRestart ? " /norestart" : "")
                + (string.IsNullOrEmpty(strLogFile) ? "" : " /l*v \"" + strLogFile + "\"");

            ProcessStartInfo info;
            if (Type.GetType("Mono.Runtime") != null && IsManagedProgram(strSetupFile))
                info = new ProcessStartInfo("mono", "\"" + strSetupFile + "\"" + strArguments);
            else
                info = new ProcessStartInfo("msiexec", "/i \"" + strSetupFile + "\"" + strArguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            return Process.Start(info);
        }

        private static bool IsManagedProgram(string strFile)
        {
            try
            {
                AssemblyName.GetAssemblyName(strFile);
                return true;
            }
            catch (BadImageFormatException)
            {
                return false;
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }
    }
}
