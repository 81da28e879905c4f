/*
 * Starts the built program in a separate mono process, with XDG_DATA_HOME pointed at a fresh temp
 * folder. It waits until a non-empty user.config appears there, then kills the process. It reads
 * that file through the configuration API and checks that LaunchOnFirstTimeStartup was saved as
 * False.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// The user settings as the program saves them under its own app.config and a new start reads them.
    /// </summary>
    public class UserSettingsTests
    {
        [Fact]
        public void FirstStartIsSavedForTheNextStart()
        {
            string exe = typeof(frmMain).Assembly.Location, data = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            ProcessStartInfo info = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["XDG_DATA_HOME"] = data;
            string[] saved = new string[0];
            using (Process first = Process.Start(info))
            {
                // Polls every 50 ms, up to 600 times (about 30 s). It stops as soon as a non-empty
                // file appears or the process exits.
                for (int i = 0; i < 600 && saved.Length == 0 && !first.WaitForExit(50); i++)
                    saved = Directory.Exists(data) ? Directory.GetFiles(data, "user.config", SearchOption.AllDirectories).Where(f => new FileInfo(f).Length > 0).ToArray() : saved;
                first.Kill();
            }
            Assert.Single(saved);
            // The saved file is mapped as both the roaming and the local user file, so the user
            // section resolves from it.
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = exe + ".config",
                RoamingUserConfigFilename = saved[0], LocalUserConfigFilename = saved[0] }, ConfigurationUserLevel.PerUserRoamingAndLocal);
            Assert.Equal("False", ((ClientSettingsSection)config.GetSection("userSettings/PunchIn.Properties.Settings")).Settings.Get("LaunchOnFirstTimeStartup").Value.ValueXml.InnerText);
            Directory.Delete(data, true);
        }
    }
}
