using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Valrovio.Framework.Processes
{
    /// <summary>
    /// Keeps an application from running more than once for the same user.
    /// </summary>
    public static class SingleApplication
    {
        /// <summary>
        /// Claims the application for this process.
        /// </summary>
        /// <param name="bSingleInstance">True to refuse a second running copy.</param>
        /// <returns>False when another copy of the application is already running.</returns>
        public static bool Run(bool bSingleInstance)
        {
            if (!bSingleInstance)
                return true;

            // A named mutex is process-local under Mono, so the claim is a file naming the process.
            string strClaimFile = Path.Combine(Path.GetTempPath(), Assembly.GetEntryAssembly().GetName().Name + "." + Environment.UserName + ".pid");
            int iCurrentId = Process.GetCurrentProcess().Id;
            int iOwnerId;
            if (File.Exists(strClaimFile) && int.TryParse(File.ReadAllText(strClaimFile), out iOwnerId) && iOwnerId != iCurrentId)
            {
                try
                {
                    if (!Process.GetProcessById(iOwnerId).HasExited)
                        return false;
                }
                catch (ArgumentException)
                {
                }
            }
            File.WriteAllText(strClaimFile, iCurrentId.ToString());
            return true;
        }
    }
}
