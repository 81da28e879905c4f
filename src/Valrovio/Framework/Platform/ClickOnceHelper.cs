using Microsoft.Win32;
using System;
using System.IO;

namespace Valrovio.Framework.Platform
{
    /// <summary>
    /// Helpers for applications deployed with ClickOnce.
    /// </summary>
    public static class ClickOnceHelper
    {
        /// <summary>
        /// Starts the application's Start-menu shortcut when the user logs on, or stops doing so.
        /// </summary>
        public static void SetApplicationStartup(string strPublisher, string strProductName, bool bStartup)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
            {
                if (bStartup)
                    key.SetValue(strProductName, Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Programs), strPublisher, strProductName + ".appref-ms"));
                else
                    key.DeleteValue(strProductName, false);
            }
        }
    }
}
