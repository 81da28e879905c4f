/*
 * Drives the shared forms and managers end to end: ConnectionManager sign-in, RegistrationManager
 * key checks, CSV import, backup and restore, and the admin password dialogs, against a test
 * database that is cleared before each test. Modal dialogs are answered by Answer, which arms a
 * Windows Forms timer before the blocking call; the timer then fires inside the dialog's own
 * message loop, fills in controls and clicks buttons. Connections that finish later are awaited
 * with WaitFor, which pumps messages until a flag in the Outcome filled by Watch's handlers turns
 * true. Registration keys come from TrialKeys, and stored results are read back with Setting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Configuration;
using Valrovio.Framework.Configuration;
using Valrovio.Registration;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Forms;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// Valrovio.VisualFramework: the online sign-in, the registration check and the shared forms,
    /// against the account stand-in and the program's database.
    /// </summary>
    public class VisualFrameworkTests
    {
        /// <summary>
        /// Registration key code placed in the settings table under REGISTRATION.KEY; TrialKeys
        /// builds keys with the same code so that the managers can read them.
        /// </summary>
        static readonly byte[] Key = { 23, 5, 71, 3, 99, 14, 8, 42, 11, 61, 7, 2, 19, 88, 31, 4, 9, 17, 26, 33, 45, 51, 60, 77 };

        /// <summary>The application's settings table as the program hands it over (its Globals.Gl).</summary>
        class Configuration : IGlobalConfiguration
        {
            /// <summary>
            /// The key is held as a byte array, so the string indexer returns null for
            /// REGISTRATION.KEY and the bytes are reachable only through Value.
            /// </summary>
            Hashtable m_h = new Hashtable { { "REGISTRATION.KEY", Key } };
            public string this[string key] { get { return m_h[key] as string; } }
            public Hashtable Value { get { return m_h; } }
            public string ConnectionStringValue { get; set; }
            public string SqlConnection(string ServerName, string Port)
            {
                // Joins server and port with a comma, and gives up after two seconds when nothing
                // answers.
                return "Data Source=" + ServerName + "," + Port + ";Initial Catalog=punchin;User ID=sa;Password=punchin;Connect Timeout=2";
            }
        }

        /// <summary>
        /// Points every test that passes m_config at the test database.
        /// </summary>
        readonly Configuration m_config = new Configuration { ConnectionStringValue = TestEnv.ConnectionString };

        public VisualFrameworkTests()
        {
            // xUnit creates a new instance for each test, so this clears the data before every
            // test.
            TestEnv.ClearData();
        }

        #region Helpers

        /// <summary>Acts on the first open form that match accepts, from a timer of the test's thread.</summary>
        static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            // A Windows Forms timer ticks on this thread's message loop, so it fires only while a
            // modal dialog or WaitFor pumps messages; it must therefore be started before the
            // blocking call.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (form == null)
                    return;
                // Disposed before act runs, so act happens once even when act itself opens another
                // modal loop in which the timer could tick again.
                timer.Dispose();
                act(form);
            };
            timer.Start();
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all descendants; indexing the first match throws when no control has that
            // name, which fails the test at once.
            return (T)parent.Controls.Find(name, true)[0];
        }

        static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        static void WaitFor(Func<bool> done)
        {
            // Allows 30 seconds, pumping messages so that timers and events posted to this thread
            // can run; the final assert fails the test if the condition never became true.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        class Outcome
        {
            /// <summary>
            /// Each field is set by one ConnectionManager event; fields left null or false let
            /// tests prove that an event never fired.
            /// </summary>
            public ConnectionEventArgs Succeeded;
            public FailedConnectionEventArgs Failed;
            public bool Initiated, Cancelled, Finished;
        }

        static Outcome Watch(ConnectionManager manager)
        {
            Outcome o = new Outcome();
            manager.ConnectionSucceeded += (s, e) => o.Succeeded = e;
            manager.ConnectionFailed += (s, e) => o.Failed = e;
            manager.ConnectionBeforeInitiate += (s, e) => o.Initiated = true;
            manager.ConnectionCancelledByUser += (s, e) => o.Cancelled = true;
            manager.ConnectionFinished += (s, e) => o.Finished = true;
            return o;
        }

        static string TrialKeys(LicenseManager licenseManager, DateTime registered, DateTime expires)
        {
            // as frmMain's CreateTrialRegistration makes it
            Valrovio.Registration.Registration registration = new Valrovio.Registration.Registration(Key);
            registration.CreateKey(registered, expires, -10001);
            // The encoded string covers the whole collection, so it also carries any keys the
            // manager held before this one.
            licenseManager.MultiKeyRegistration.Add(registration);
            return licenseManager.MultiKeyRegistration.Encode();
        }

        static object Setting(string key)
        {
            // Returns the stored value for one configuration key; tests expect null when that key
            // was never stored.
            return TestEnv.Scalar("SELECT configuration_configurationvalue FROM configuration WHERE configuration_configurationkey = '" + key + "'");
        }

        #endregion

        #region ConnectionManager

        [Fact]
        public void SignInThroughTheLoginDialogOpensTheAccountsDatabase()
        {
            ConnectionManager manager = new ConnectionManager { EnableInternetLogin = true };
            Outcome o = Watch(manager);
            Configuration config = new Configuration { ConnectionStringValue = "" };

            // Armed before Connect, which blocks while the login dialog is open; the handler fills
            // in the account, asks to save it and clicks OK.
            Answer(f => f is frmAccountLogin, f => {
                Find<TextBox>(f, "txtAccountName").Text = "demo";
                Find<TextBox>(f, "txtPassword").Text = "demo";
                Find<CheckBox>(f, "chkSaveAccount").Checked = true;
                Click(f, "btnOK");
            });
            manager.Connect(config, true);
            // The connection completes after Connect returns, so the test waits for
            // ConnectionFinished.
            WaitFor(() => o.Finished);

            Assert.Null(o.Failed);
            Assert.NotNull(o.Succeeded);
            Assert.True(manager.IsConnected && manager.SaveAccountInformation);
            // A successful sign-in is expected to write the connection string back into the
            // configuration given to Connect, and to set SaveAccountInformation from the checkbox.
            Assert.Equal(manager.ConnectionString, config.ConnectionStringValue);
            Assert.True(Valrovio.Database.Helper.VerifyDBConnection(manager.ConnectionString));
        }

        [Fact]
        public void SavedAccountWithAWrongPasswordFailsWithAuthenticationError()
        {
            // With the account name and password already set, no dialog is answered; the wrong
            // password has to surface as AuthenticationError.
            ConnectionManager manager = new ConnectionManager { EnableInternetLogin = true, AccountName = "demo", AccountPassword = "wrong" };
            Outcome o = Watch(manager);

            manager.Connect(m_config, false);
            WaitFor(() => o.Finished);

            Assert.Null(o.Succeeded);
            Assert.Equal(ConnectionManager.ConnectionResult.AuthenticationError, o.Failed.ConnectionResult);
            Assert.False(manager.IsConnected);
        }

        [Fact]
        public void CancellingTheLoginDialogCancelsTheConnection()
        {
            ConnectionManager manager = new ConnectionManager { EnableInternetLogin = true };
            Outcome o = Watch(manager);

            Answer(f => f is frmAccountLogin, f => Click(f, "btnCancel"));
            manager.Connect(m_config, false);

            // No waiting is needed here: cancelling is expected to raise Cancelled and Finished
            // before Connect returns, and never BeforeInitiate.
            Assert.True(o.Cancelled && o.Finished && !o.Initiated);
            Assert.Null(o.Succeeded);
            Assert.Null(o.Failed);
        }

        [Fact]
        public void WithoutInternetLoginAnUnreachableServerIsAConnectionError()
        {
            // With internet login off, the manager goes straight to the given server; nothing
            // listens on port 1 of the local host, so the result must be ConnectionError.
            ConnectionManager manager = new ConnectionManager { Server = "127.0.0.1", Port = "1" };
            Outcome o = Watch(manager);

            manager.Connect(m_config, false);
            WaitFor(() => o.Finished);

            Assert.Equal(ConnectionManager.ConnectionResult.ConnectionError, o.Failed.ConnectionResult);
        }

        #endregion

        #region RegistrationManager

        [Fact]
        public void VerifyWithoutAKeyAsksForTheTrial()
        {
            RegistrationManager manager = new RegistrationManager();
            RegistrationEventArgs notFound = null;
            bool other = false;
            manager.RegistrationNotFound += (s, e) => notFound = e;
            manager.RegistrationVerified += (s, e) => other = true;
            manager.RegistrationFailed += (s, e) => other = true;

            // With an empty key and no dialog, only RegistrationNotFound may fire, and it carries
            // the manager's own LicenseManager.
            manager.Verify(m_config, "", "", false);

            Assert.NotNull(notFound);
            Assert.Same(manager.LicenseManager, notFound.LicenseManager);
            Assert.False(other);
        }

        [Fact]
        public void VerifyWithATrialKeyUnlocksAndRegistersThisComputer()
        {
            RegistrationManager manager = new RegistrationManager();
            bool verified = false, failed = false;
            manager.RegistrationVerified += (s, e) => verified = true;
            manager.RegistrationFailed += (s, e) => failed = true;
            // This first Verify has no key, but it sets up manager.LicenseManager, whose
            // collection TrialKeys then extends.
            manager.Verify(m_config, "", "", false);
            string keys = TrialKeys(manager.LicenseManager, DateTime.Today, DateTime.Today.AddDays(30));

            manager.Verify(m_config, "", keys, false);

            Assert.True(verified);
            Assert.False(failed);
            // Verification is expected to add this machine's identifier to the Devices setting in
            // the database.
            Assert.Contains(Device.GenerateLocalDevice().UniqueIdentifier, (string)Setting("Devices"));
        }

        [Fact]
        public void VerifyWithAnExpiredKeyStaysLocked()
        {
            RegistrationManager manager = new RegistrationManager();
            RegistrationEventArgs failed = null;
            bool verified = false;
            manager.RegistrationVerified += (s, e) => verified = true;
            manager.RegistrationFailed += (s, e) => failed = e;
            // Registered 40 days ago and expired 10 days ago; the failure message must mention the
            // expiry.
            string keys = TrialKeys(new LicenseManager(Key), DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-10));

            manager.Verify(m_config, "", keys, false);

            Assert.False(verified);
            Assert.Contains("expired", failed.Message);
        }

        [Fact]
        public void AKeyEnteredThroughTheKeyEntryIsStoredAndVerified()
        {
            RegistrationManager manager = new RegistrationManager();
            bool verified = false;
            manager.RegistrationVerified += (s, e) => verified = true;
            string expired = TrialKeys(new LicenseManager(Key), DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-10));
            string trial = TrialKeys(new LicenseManager(Key), DateTime.Today, DateTime.Today.AddDays(30));

            string status = null;
            // An expired key with a true last argument opens the registration wizard; the handler
            // first enters text that is not a key, records the status, then enters a valid trial
            // key.
            Answer(f => f is frmUserRegistrationWizard, f => {
                Find<TextBox>(f, "txtKey").Text = "not a key";
                Click(f, "btnRegisterKey");
                status = Find<Label>(f, "lblStatus").Text;
                Find<TextBox>(f, "txtKey").Text = trial;
                Click(f, "btnRegisterKey");
            });
            manager.Verify(m_config, "", expired, true);

            Assert.Contains("not valid", status);
            Assert.True(verified);
            // The accepted key is expected to be stored verbatim as the RegistrationKey setting.
            Assert.Equal(trial, Setting("RegistrationKey"));
        }

        [Fact]
        public void OnlineRegistrationIsRefused()
        {
            RegistrationManager manager = new RegistrationManager { EnableInternetRegistration = true };
            bool notFound = false;
            string status = null;
            manager.RegistrationNotFound += (s, e) => notFound = true;

            // With internet registration on, the online button is expected to report a refusal;
            // closing the wizard then ends in RegistrationNotFound with no key stored.
            Answer(f => f is frmUserRegistrationWizard, f => {
                Find<TextBox>(f, "txtAccount").Text = "demo";
                Click(f, "btnRegisterOnline");
                status = Find<Label>(f, "lblStatus").Text;
                Click(f, "btnClose");
            });
            manager.Verify(m_config, "", "", true);

            Assert.Contains("refused", status);
            Assert.True(notFound);
            Assert.Null(Setting("RegistrationKey"));
        }

        #endregion

        #region Forms

        [Fact]
        public void CsvImportRefusesRowsMissingARequiredValueAndKeepsTheOthers()
        {
            // The username column disallows null, so a row with an empty user name is refused; the
            // hidden column defaults to false for rows that leave it out.
            DataTable employee = new DataTable("employee");
            employee.Columns.Add("employee_employee_id", typeof(int)).AutoIncrement = true;
            employee.Columns.Add("employee_employeeusername", typeof(string)).AllowDBNull = false;
            employee.Columns.Add("employee_employeefirstname", typeof(string));
            employee.Columns.Add("employee_employeeregularwage", typeof(decimal));
            employee.Columns.Add("employee_hidden", typeof(bool)).DefaultValue = false;
            employee.Columns.Add("employee_timezone", typeof(string));
            string file = Path.Combine(Path.GetTempPath(), "punchin-import.csv");
            File.WriteAllText(file, "employeeusername,employeefirstname,employee_employeeregularwage,employee_timezone,badge\n" +
                "ann,Ann,12.5,,7\n" +
                ",Nameless,10,Zone B,8\n" +
                "\"bob\",\"Bob, Jr.\",11,zone b,9\n" +
                "cy,Cy,9,Nowhere,10\n");

            using (frmImport form = new frmImport(m_config, new Hashtable { { "Employee", employee } }))
            {
                form.AddStringListColumns(new Dictionary<string, List<string>> { { "employee_timezone", new List<string> { "Zone A", "Zone B" } } });
                form.AddColumnDefaultValues(new Dictionary<string, string> { { "employee_timezone", "Zone A" } });
                form.Show();
                Find<TextBox>(form, "txtFile").Text = file;
                Click(form, "btnImport");

                Assert.Equal("2 row(s) imported, 2 refused.", Find<Label>(form, "lblStatus").Text);
                Assert.Contains("Line 3 refused", Find<TextBox>(form, "txtLog").Text);
            }

            // Ann's empty zone takes the column default, and Bob's lowercase zone is stored with
            // the list's spelling.
            Assert.Equal("Zone A", TestEnv.Scalar("SELECT employee_timezone FROM employee WHERE employee_employeeusername = 'ann'"));
            Assert.Equal("Zone B", TestEnv.Scalar("SELECT employee_timezone FROM employee WHERE employee_employeefirstname = 'Bob, Jr.'"));
            Assert.Equal(2, Convert.ToInt32(TestEnv.Scalar("SELECT COUNT(*) FROM employee")));
        }

        [Fact]
        public void RestoreBringsBackARowDeletedAfterTheBackup()
        {
            TestEnv.Execute("INSERT INTO department (department_name) VALUES ('Kitchen')");
            // The backup file goes in the PUNCHIN_RUN folder, or in the temp folder when that
            // variable is unset.
            string file = Path.Combine(Environment.GetEnvironmentVariable("PUNCHIN_RUN") ?? Path.GetTempPath(), "visualframework.bak");

            using (frmBackupRestore backup = new frmBackupRestore(m_config))
            {
                backup.Show();
                Find<TextBox>(backup, "txtFile").Text = file;
                Click(backup, "btnStart");
                Assert.Contains("backed up", Find<Label>(backup, "lblStatus").Text);
            }
            TestEnv.Execute("DELETE FROM department");

            using (frmBackupRestore restore = new frmBackupRestore(m_config, "Restore"))
            {
                restore.Show();
                Find<TextBox>(restore, "txtFile").Text = file;
                // The restore asks for confirmation in a message box; the timer answers Yes so
                // that the click on btnStart can return.
                Answer(f => f is DevExpress.XtraEditors.XtraMessageBoxForm, f => f.DialogResult = DialogResult.Yes);
                Click(restore, "btnStart");
                Assert.Contains("restored", Find<Label>(restore, "lblStatus").Text);
            }

            Assert.Equal("Kitchen", TestEnv.Scalar("SELECT department_name FROM department"));
        }

        [Theory]
        [InlineData("secret", DialogResult.OK)]
        [InlineData("wrong", DialogResult.Abort)]
        public void AdminLoginChecksTheStoredPassword(string typed, DialogResult expected)
        {
            // Typing the stored password is expected to close the dialog with OK, and any other
            // text with Abort.
            new DBAppSettings(TestEnv.ConnectionString).SaveSetting("adminpassword", "secret");

            using (frmAdminLogin form = new frmAdminLogin(m_config))
            {
                // Matching by reference answers only this dialog; the timer is armed before
                // ShowDialog, which blocks.
                Answer(f => f == form, f => {
                    Find<TextBox>(f, "txtPassword").Text = typed;
                    Click(f, "btnOK");
                });
                Assert.Equal(expected, form.ShowDialog());
            }
        }

        [Fact]
        public void AdminPasswordChangesOnlyWithTheRightOldPassword()
        {
            new DBAppSettings(TestEnv.ConnectionString).SaveSetting("adminpassword", "secret");
            // The program-wide settings are given the test connection string as well as m_config.
            PunchIn.Globals.Gl.ConnectionString = TestEnv.ConnectionString;
            string refused = null;

            using (frmAdminPassword form = new frmAdminPassword(m_config))
            {
                // Waiting for Visible keeps the handler from firing before ShowDialog has shown
                // the form.
                Answer(f => f == form && f.Visible, f => {
                    Find<TextBox>(f, "txtOldPassword").Text = "wrong";
                    Find<TextBox>(f, "txtNewPassword").Text = "n1";
                    Find<TextBox>(f, "txtConfirmPassword").Text = "n1";
                    // The inner timer is armed before the click, so the refusal message box is
                    // captured and closed from inside its own modal loop.
                    Answer(box => box is DevExpress.XtraEditors.XtraMessageBoxForm, box => {
                        refused = ((DevExpress.XtraEditors.XtraMessageBoxForm)box).Message;
                        box.DialogResult = DialogResult.OK;
                    });
                    Click(f, "btnOK");
                    // The wrong old password must leave the stored password unchanged; the second
                    // click with the right one then saves n1 and closes the dialog with OK.
                    Assert.Equal("secret", new DBAppSettings(TestEnv.ConnectionString).GetSetting("adminpassword", null));
                    Find<TextBox>(f, "txtOldPassword").Text = "secret";
                    Click(f, "btnOK");
                });
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            // The refusal text is compared exactly, so any change to the form's wording breaks
            // this test.
            Assert.Equal("The old password is incorrect.  Please type in the correct password.", refused);
            Assert.Equal("n1", new DBAppSettings(TestEnv.ConnectionString).GetSetting("adminpassword", null));
        }

        #endregion
    }
}
