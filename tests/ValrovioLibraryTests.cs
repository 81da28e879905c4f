/*
 * Exercises the shared library's registration keys, device list, IP and DNS helpers, XML settings
 * and control persistence, time-zone offsets, SMTP mail and the logger with xUnit facts. Every
 * registration test builds keys from one fixed key code, so each key made here can be read back by
 * a Registration or LicenseManager made with that code. The settings tests each work in a fresh
 * temporary folder. The mail tests poll a run folder for delivered messages, so they need mail
 * sent to the local host to land as files there, and an event log they may write to.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Configuration;
using Valrovio.Email;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using Valrovio.Network;
using Valrovio.Registration;
using Xunit;

namespace PunchIn.Tests
{
    public class RegistrationTests
    {
        /// <summary>
        /// Every Registration and LicenseManager in these tests is built from this code, so the
        /// keys they create can be read back.
        /// </summary>
        static readonly byte[] KeyCode = { 3, 14, 15, 92, 65, 35, 89, 79, 32, 38, 46, 26, 43, 38, 32, 79, 50, 28, 84, 19, 71, 69, 39, 93 };

        /// <summary>
        /// Returns a trial key that expires the given number of days from today; 30 gives an expiry
        /// 30 days out, which the first test reads back.
        /// </summary>
        static string TrialKey(int days)
        {
            // as frmMain.CreateTrialRegistration makes it
            return new Valrovio.Registration.Registration(KeyCode).CreateKey(DateTime.Today.AddDays(days));
        }

        static string ExpiredKey()
        {
            // Registered 40 days ago and expired 10 days ago, so this is a well-formed trial key
            // whose expiry already lies in the past.
            return new Valrovio.Registration.Registration(KeyCode).CreateKey(DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-10), (int)KeyType.Trial);
        }

        [Fact]
        public void TrialKeyIsValidUntilItsExpiry()
        {
            Valrovio.Registration.Registration trial = new Valrovio.Registration.Registration(KeyCode, TrialKey(30));
            Assert.True(trial.IsValid());
            Assert.False(trial.IsExpired());
            Assert.Equal(KeyType.Trial, trial.GetKeyType());
            // The expiry read back must equal the date passed to CreateKey exactly, so TrialKey
            // and this line must both start from DateTime.Today.
            Assert.Equal(DateTime.Today.AddDays(30), trial.GetExpirationDate());

            // A LicenseManager given an empty first argument and one trial key must accept the
            // license and let this machine register; a newly generated local device must then
            // count as registered.
            LicenseManager manager = new LicenseManager("", TrialKey(30), KeyCode);
            Assert.True(manager.ValidLicense());
            Assert.Equal(-10001, manager.GetRemainingLicenses());
            Assert.True(manager.RegisterDevice(Device.GenerateLocalDevice()));
            Assert.True(manager.DeviceRegistered(Device.GenerateLocalDevice()));
        }

        [Fact]
        public void ExpiredKeyGrantsNothing()
        {
            LicenseManager manager = new LicenseManager("", ExpiredKey(), KeyCode);
            // The key is still decoded and reachable through MultiKeyRegistration; its expiry
            // alone makes the manager refuse the license, report 0 remaining and reject the
            // device.
            Assert.True(manager.MultiKeyRegistration.RegistrationKeys[0].IsExpired());
            Assert.False(manager.ValidLicense());
            Assert.Equal(0, manager.GetRemainingLicenses());
            Assert.False(manager.RegisterDevice(Device.GenerateLocalDevice()));
        }

        [Fact]
        public void ForeignOrDamagedKeyIsRefused()
        {
            // Dropping the last decoded byte and re-encoding keeps valid Base64 but breaks the
            // key, so this checks the key's content rather than Base64 parsing; Registration
            // reports it invalid, and LicenseManager's constructor is expected to throw.
            byte[] damaged = Convert.FromBase64String(TrialKey(30));
            string foreign = Convert.ToBase64String(damaged, 0, damaged.Length - 1);
            Assert.False(new Valrovio.Registration.Registration(KeyCode) { RegistrationKey = foreign }.IsValid());
            Assert.ThrowsAny<Exception>(() => new LicenseManager("", foreign, KeyCode));
        }

        [Fact]
        public void DevicesEncodeAndIdentifyThisMachine()
        {
            Device local = Device.GenerateLocalDevice();
            Devices devices = new Devices();
            devices.Add(local);
            // A second device generated on the same machine must be rejected as a duplicate with
            // an exception of exactly type Exception, because Assert.Throws does not accept
            // subclasses.
            Assert.Throws<Exception>(() => devices.Add(Device.GenerateLocalDevice()));
            Devices decoded = new Devices();
            // Encoding and decoding must round-trip: the single decoded device compares equal to
            // the original.
            decoded.Decode(devices.Encode());
            Assert.Equal(local, decoded.AllDevices.Single());
        }
    }

    public class NetworkTests
    {
        [Fact]
        public void IpHelpersBuildAndResolveAddresses()
        {
            // getFullIpByNumeric joins four octets with dots; getFullIpByString is expected to
            // return null when any part is null rather than throw.
            Assert.Equal("10.0.0.255", IPHelper.getFullIpByNumeric(10, 0, 0, 255));
            Assert.Equal("127.0.0.1", IPHelper.getFullIpByString("127", "0", "0", "1"));
            Assert.Null(IPHelper.getFullIpByString("127", null, "0", "1"));
            // localhost must resolve to the loopback bytes; the .invalid name is reserved and
            // never resolves, so a failed lookup is expected to give null.
            Assert.Equal(new byte[] { 127, 0, 0, 1 }, DnsHelper.getIPAddress("localhost"));
            Assert.NotNull(DnsHelper.getLocalMachineFirstIP());
            Assert.Null(DnsHelper.getIPAddress("no-such-host.invalid"));
        }
    }

    public class XmlSettingsTests
    {
        static string NewFolder()
        {
            // A new GUID folder per call keeps tests from reading each other's files; the "N"
            // format drops the hyphens.
            return Path.Combine(Path.GetTempPath(), "punchin-xml-" + Guid.NewGuid().ToString("N"));
        }

        [Fact]
        public void XmlAppSettingsGetSaveDelete()
        {
            XMLAppSettings settings = new XMLAppSettings(NewFolder(), "app.config");
            // With no file yet, GetSetting returns the default it was given.
            Assert.Equal("none", settings.GetSetting("server", "none"));
            settings.SaveSetting("server", "clock-1");
            // The second save must replace the first value rather than add another entry.
            settings.SaveSetting("server", "clock-2");
            // A fresh instance pointed at the config file's folder must see the latest value,
            // which proves the save reached the file.
            Assert.Equal("clock-2", new XMLAppSettings(Path.GetDirectoryName(settings.GetConfigFileLocation()), "app.config").GetSetting("server", "none"));
            settings.DeleteSetting("server");
            Assert.Equal("none", settings.GetSetting("server", "none"));
        }

        [Fact]
        public void XmlControlPersistenceSavesAndRestoresControls()
        {
            string folder = NewFolder();
            // The first form saves its values; the second is built with different ones, so each
            // restored value can be told apart from its starting value.
            using (Form form = NewForm("saved", "Two", 7, true))
            {
                XMLControlPersistence persistence = Persist(form, folder);
                persistence.saveConfiguration();
                // txtName was registered under the key "name", so its value is stored under that
                // key.
                Assert.Equal("saved", new XMLAppSettings(folder, "controls.config").GetSetting("name", null));
            }
            using (Form form = NewForm("", "One", 1, false))
            {
                Persist(form, folder).getConfiguration();
                // txtName sits inside a panel, so the restore has to reach nested controls, not
                // only the form's direct children.
                Panel panel = (Panel)form.Controls["panel"];
                Assert.Equal("saved", panel.Controls["txtName"].Text);
                Assert.Equal("Two", ((ComboBox)form.Controls["cboMode"]).Text);
                Assert.Equal(7, ((NumericUpDown)form.Controls["numCount"]).Value);
                Assert.True(((RadioButton)form.Controls["optYes"]).Checked);
                // txtOther was never registered, so the restore leaves it as built.
                Assert.Equal("untouched", form.Controls["txtOther"].Text);
            }
        }

        static XMLControlPersistence Persist(Form form, string folder)
        {
            XMLControlPersistence persistence = new XMLControlPersistence(form, folder, "controls.config");
            // Both forms must register the same controls and keys for the restore to match the
            // save, which is why this setup is shared.
            persistence.addPersistControl("txtName", "name");
            foreach (string name in new[] { "cboMode", "numCount", "optYes" })
                persistence.addPersistControl(name);
            return persistence;
        }

        static Form NewForm(string name, string mode, int count, bool yes)
        {
            Form form = new Form();
            Panel panel = new Panel { Name = "panel" };
            panel.Controls.Add(new TextBox { Name = "txtName", Text = name });
            form.Controls.Add(panel);
            ComboBox combo = new ComboBox { Name = "cboMode" };
            combo.Items.AddRange(new object[] { "One", "Two" });
            combo.Text = mode;
            form.Controls.Add(combo);
            form.Controls.Add(new NumericUpDown { Name = "numCount", Value = count });
            form.Controls.Add(new RadioButton { Name = "optYes", Checked = yes });
            form.Controls.Add(new TextBox { Name = "txtOther", Text = "untouched" });
            return form;
        }
    }

    public class TimeZoneTests
    {
        [Fact]
        public void UtcOffsetFollowsDaylightSaving()
        {
            TimeZoneItem zone = WindowsTimeZones.FindSystemTimeZoneByStandardName("EST");
            // Standard time in January gives -5 hours and daylight time in July gives -4; the zone
            // is looked up by its standard name.
            Assert.Equal(-5, WindowsTimeZones.GetUTCOffset(new DateTime(2024, 1, 15, 12, 0, 0), zone).TotalHours);
            Assert.Equal(-4, WindowsTimeZones.GetUTCOffset(new DateTime(2024, 7, 15, 12, 0, 0), zone).TotalHours);
            // GetUTCOffsetByLocal takes a local clock time: on the spring-forward day 3:30 falls
            // after the clocks jump, giving -4, while 1:30 falls before the change and is still
            // -5.
            Assert.Equal(-4, WindowsTimeZones.GetUTCOffsetByLocal(new DateTime(2024, 3, 10, 3, 30, 0), zone).TotalHours);
            Assert.Equal(-5, WindowsTimeZones.GetUTCOffsetByLocal(new DateTime(2024, 3, 10, 1, 30, 0), zone).TotalHours);
            // Each zone must appear once in StandardTimeZonesList: its distinct count has to equal
            // the number of zones.
            Assert.Equal(WindowsTimeZones.TimeZones.Count, WindowsTimeZones.StandardTimeZonesList.Distinct().Count());
        }
    }

    public class MailAndLogTests
    {
        static string MailFolder
        {
            // Mail is looked for in the mail/new subfolder of the PUNCHIN_RUN folder, or of a
            // fixed fallback when that variable is unset.
            get { return Path.Combine(Environment.GetEnvironmentVariable("PUNCHIN_RUN") ?? "/tmp/punchin-run", "mail", "new"); }
        }

        static bool MailArrives(string text)
        {
            // Polls up to 50 times, 100 ms apart, which is about five seconds, so mail delivered
            // shortly after sending still counts.
            for (int i = 0; i < 50; i++)
            {
                // Any file containing the marker counts, so each test uses a fresh GUID marker to
                // keep older mail from matching.
                if (Directory.Exists(MailFolder) && Directory.GetFiles(MailFolder).Any(f => File.ReadAllText(f).Contains(text)))
                    return true;
                Thread.Sleep(100);
            }
            return false;
        }

        [Fact]
        public void SmtpSendsMail()
        {
            string marker = "punch-" + Guid.NewGuid().ToString("N");
            SMTP smtp = new SMTP("127.0.0.1", "clock@localhost", "admin@localhost", "Timesheet");
            smtp.Data = marker;
            smtp.SendEmail();
            Assert.True(MailArrives(marker));
        }

        [Fact]
        public void LoggerWritesToEventLogAndMail()
        {
            string marker = "error-" + Guid.NewGuid().ToString("N");
            // The four-argument Logger is expected to write an Error entry with the given source
            // to the Application log; the assertion scans every entry for this run's marker.
            new Valrovio.Diagnostics.Logger("PunchInTests", "127.0.0.1", "clock@localhost", "admin@localhost").Send(marker);
            EventLog log = new EventLog("Application");
            Assert.Contains(log.Entries.Cast<EventLogEntry>(), e => e.Message.Contains(marker) && e.EntryType == EventLogEntryType.Error && e.Source == "PunchInTests");

            string mailed = "mailed-" + Guid.NewGuid().ToString("N");
            // With LogType.Email the message is expected to go out as mail and show up in the
            // polled folder.
            new Valrovio.Diagnostics.Logger("PunchInTests", "127.0.0.1", "clock@localhost", "admin@localhost", Valrovio.Diagnostics.LogType.Email).Send(mailed, Valrovio.Diagnostics.LogType.Email, Valrovio.Diagnostics.EventType.Warning);
            Assert.True(MailArrives(mailed));
        }
    }
}
