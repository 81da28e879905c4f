/*
 * End-to-end tests that run the punch-clock program inside the test process, drive its main window
 * and dialogs through private fields found by reflection, and then check the database rows it
 * writes. The constructor clears data and resets saved settings before each test, and static
 * helpers insert employees and configuration rows and count timesheet rows. RunningProgram starts
 * Program.Main on an STA thread of its own. It marshals reads onto that thread with BeginInvoke,
 * and on disposal it exits through the tray menu. Waits poll every 50 ms for up to 30 seconds, so
 * an unmet condition takes that long to fail.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using PunchIn.Properties;
using Valrovio.Biometric;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// The program from its start: Program.Main runs on a thread of its own, as the program's main
    /// thread, and the test acts on its windows from outside as a user would.
    /// </summary>
    public class MainFormTests
    {
        /// <summary>The running program: its main window and the dialogs it shows.</summary>
        sealed class RunningProgram : IDisposable
        {
            /// <summary>
            /// The program's UI thread. Program.Main runs on it until the program exits, and Exited
            /// joins it.
            /// </summary>
            readonly Thread m_Thread;
            /// <summary>
            /// Set by the wait in the constructor. Get and Do marshal through this form, so they
            /// need its handle to exist.
            /// </summary>
            public frmMain Main;

            public RunningProgram()
            {
                // the runner is the entry assembly: this process holds the program's single-instance claim
                File.WriteAllText(Path.Combine(Path.GetTempPath(), Assembly.GetEntryAssembly().GetName().Name + "." + Environment.UserName + ".pid"), Process.GetCurrentProcess().Id.ToString());
                // Program.Main is static and not public, so it is found by reflection on the
                // program's assembly and invoked with no arguments.
                MethodInfo main = typeof(frmMain).Assembly.GetType("PunchIn.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
                // Forms already open are recorded so that the wait below picks the new frmMain and
                // not one left from an earlier start.
                Form[] before = OpenForms();
                // Mono keeps one WinForms synchronization context for the process, on the thread that
                // touches it first (here the test's): the program's thread takes it while it runs, as in
                // a process of its own.
                FieldInfo context = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
                // With AutoInstall on, a WinForms synchronization context is installed when a
                // control is created, as the program's thread does below.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                // The current value is saved so that the finally block can give the context back
                // to the test's thread once Main returns.
                Control previous = (Control)context.GetValue(null);
                m_Thread = new Thread(() =>
                {
                    // A control created and handled on this thread makes the shared context post
                    // its calls to the program's thread.
                    Control control = new Control();
                    control.CreateControl();
                    context.SetValue(null, control);
                    try { main.Invoke(null, null); }
                    finally { context.SetValue(null, previous); }
                });
                // WinForms needs a single-threaded apartment, and the apartment can only be set
                // before Start.
                m_Thread.SetApartmentState(ApartmentState.STA);
                m_Thread.Start();
                // Waits for a new frmMain whose handle exists, because BeginInvoke in Get and Do
                // needs that handle.
                Assert.True(WaitFor(() => (Main = OpenForms().OfType<frmMain>().FirstOrDefault(f => !before.Contains(f))) != null && Main.IsHandleCreated));
            }

            /// <summary>What the program shows: its status and its open windows.</summary>
            public string Shows()
            {
                // Runs on the program's thread. Until prints it when a wait times out, so the
                // failing state shows in the test output.
                return Get(m => Field<BarStaticItem>("barStatusPanel").Caption + " | " + string.Join(" | ", OpenForms().Select(f => f.Name + ":" + f.Text)));
            }

            static Form[] OpenForms()
            {
                // Enumerating the collection throws when a form opens or closes while it is read.
                // The empty array then lets the caller's poll try again.
                try { return Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { return new Form[0]; }
            }

            public T Get<T>(Func<frmMain, T> f)
            {
                // BeginInvoke with a bounded wait makes a blocked program thread fail the test
                // after 30 seconds instead of hanging it.
                IAsyncResult result = Main.BeginInvoke(new Func<T>(() => f(Main)));
                Assert.True(result.AsyncWaitHandle.WaitOne(30000), "the program does not answer");
                return (T)Main.EndInvoke(result);
            }

            /// <summary>Runs action on the program's thread without waiting: it may open a modal dialog.</summary>
            public void Do(Action<frmMain> action) { Main.BeginInvoke(new MethodInvoker(() => action(Main))); }

            /// <summary>
            /// Reads a private instance field of frmMain by name. A name that is not found gives
            /// null from GetField, which throws here.
            /// </summary>
            public T Field<T>(string name) { return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main); }

            /// <summary>
            /// Polls the condition on the program's thread and prints what the program shows when
            /// the wait times out.
            /// </summary>
            public bool Until(Func<frmMain, bool> condition)
            {
                bool done = WaitFor(() => Get(condition));
                if (!done)
                    Console.WriteLine("The program shows: " + Shows());
                return done;
            }

            /// <summary>Waits for the program's dialog named name (or a message box) and acts on it on the program's thread.</summary>
            public void Answer(string name, Action<Form> action)
            {
                Form form = null;
                // The search runs on the program's thread, so InvokeRequired being false keeps
                // only forms that thread created. A null name takes the first visible
                // XtraMessageBoxForm, and the name becomes the assertion message if nothing
                // appears.
                Assert.True(WaitFor(() => (form = Get(m => OpenForms().FirstOrDefault(f => f.Visible && !f.InvokeRequired && (name == null ? f is XtraMessageBoxForm : f.Name == name)))) != null), name);
                // The action runs through Get, so it has finished on the program's thread before
                // Answer returns.
                Get(m => { action(form); return 0; });
            }

            /// <summary>
            /// Answers the next message box with OK and returns its caption and text once the box is
            /// closed: until then the code that showed it has not gone on.
            /// </summary>
            public string Message()
            {
                string text = null;
                XtraMessageBoxForm box = null;
                Answer(null, f =>
                {
                    box = (XtraMessageBoxForm)f;
                    text = box.Text + ": " + box.Message;
                    // Setting DialogResult closes the modal box, so its caption and text are read
                    // before that.
                    box.DialogResult = DialogResult.OK;
                });
                // The box is hidden once ShowDialog has returned to the code that showed it. The
                // message text becomes the failure message.
                Assert.True(Until(m => !box.Visible), text);
                return text;
            }

            /// <summary>
            /// Fills the account login dialog with the demo credentials and presses OK. The dialog
            /// must appear within the wait.
            /// </summary>
            public void Login()
            {
                Answer("frmAccountLogin", f =>
                {
                    f.Controls.Find("txtAccountName", true)[0].Text = "demo";
                    f.Controls.Find("txtPassword", true)[0].Text = "demo";
                    ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                });
            }

            /// <summary>
            /// Clicking goes through Do, not Get, because a click may open a modal dialog that
            /// would block a Get until it timed out.
            /// </summary>
            public void Click(string barItem) { Do(m => Field<BarItem>(barItem).PerformClick()); }

            public void Punch(int employee, string password, string button)
            {
                // Employee, password and click go in one posted call, so they run together on the
                // program's thread. Do is used because a refused punch opens a message box.
                Do(m =>
                {
                    Field<GridLookUpEdit>("gridLookUpEditUsername").EditValue = employee;
                    Field<TextEdit>("txtPassword").Text = password;
                    Field<SimpleButton>(button).PerformClick();
                });
            }

            /// <summary>
            /// Named items are either controls or ribbon BarItems. The field is read as object
            /// first to choose which Enabled applies.
            /// </summary>
            public bool Enabled(string name) { return Get(m => Field<object>(name) is Control ? Field<Control>(name).Enabled : Field<BarItem>(name).Enabled); }

            /// <summary>
            /// Each read joins the thread again, for up to 30 seconds. It is true only once
            /// Program.Main has returned.
            /// </summary>
            public bool Exited { get { return m_Thread.Join(30000); } }

            public void Dispose()
            {
                // Exits through the tray menu item rather than Close, because closing the form
                // only hides it, as the skin test checks.
                if (m_Thread.IsAlive)
                    Do(m => Field<ToolStripMenuItem>("toolStripMenuExit").PerformClick());
                if (!Exited)
                {
                    // a dialog left open: end the program's thread so that it draws no more
                    Do(m => Application.ExitThread());
                    m_Thread.Join(10000);
                    // The thread is joined before the failure so that its windows are gone before
                    // the next test starts.
                    Assert.True(false, "the program did not exit from its tray menu");
                }
            }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so every test starts from cleared data with
        /// account saving off and a fixed theme saved.
        /// </summary>
        public MainFormTests()
        {
            TestEnv.ClearData();
            Settings.Default.SaveAccountInformation = false;
            Settings.Default.frmmain_theme = "DevExpress Style";
            Settings.Default.Save();
        }

        static bool WaitFor(Func<bool> done)
        {
            // Wall-clock deadline. Waits do not stop early when the program exits.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
                Thread.Sleep(50);
            // Checks once more after the deadline, so a condition met at the last poll still
            // counts. Returns false for the caller to assert on.
            return done();
        }

        static int AddEmployee(string name, string password)
        {
            // The name serves as both username and first name, and the last name is always Smith:
            // the fingerprint test expects 'ann Smith' in the status. Returns the new id through
            // RETURNING.
            return (int)TestEnv.Scalar("INSERT INTO employee (employee_employeeusername, employee_employeefirstname, employee_employeelastname, employee_employeepassword, employee_timezone) " +
                "VALUES ('" + name + "', '" + name + "', 'Smith', '" + password + "', '" + WindowsTimeZones.TimeZones[0].StandardName + "') RETURNING employee_employee_id");
        }

        static void Configure(string key, string value)
        {
            // Every test starts from cleared data, so each key is inserted rather than updated.
            TestEnv.Execute("INSERT INTO configuration VALUES ('" + key + "', '" + value + "')");
        }

        static long Count(string where)
        {
            // The condition is raw SQL, and '1 = 1' counts every row. Convert accepts whatever
            // integer type the driver returns.
            return Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM timesheet WHERE " + where));
        }

        /// <summary>Starts the program on a database set up as the wizard leaves it, and signs in.</summary>
        static RunningProgram Start()
        {
            // Marks the wizard as hidden. The first test starts without this row and must cancel
            // the wizard itself.
            Configure("checkHideWizard", "true");
            RunningProgram p = new RunningProgram();
            try
            {
                p.Login();
                // Ready means the punch password box is enabled and the background data refresh
                // has finished, so later steps see the employees loaded.
                Assert.True(p.Until(m => p.Field<TextEdit>("txtPassword").Enabled && !p.Field<System.ComponentModel.BackgroundWorker>("backgroundRefreshData").IsBusy), p.Shows());
                return p;
            }
            catch
            {
                // Disposing exits the program's thread, so a failed start leaves no windows for
                // the next test.
                p.Dispose();
                throw;
            }
        }

        [Fact]
        public void FirstSignInOnANewDatabaseStartsTheTrialAndLoadsTheEmployees()
        {
            AddEmployee("ann", "a1");
            AddEmployee("bob", "b1");
            using (RunningProgram p = new RunningProgram())
            {
                bool locked = false;
                // While the account login dialog is open, the main form's password box must still
                // be disabled.
                p.Answer("frmAccountLogin", f => locked = !p.Field<TextEdit>("txtPassword").Enabled);
                Assert.True(locked);
                p.Login();
                // The wizard is cancelled, and the employees still load from the rows inserted
                // above.
                p.Answer("frmDataConfigurationWizard", f => f.DialogResult = DialogResult.Cancel);
                Assert.True(p.Until(m => p.Field<PunchClockDataSet>("punchClockDataSet").employee.Rows.Count == 2 && p.Field<TextEdit>("txtPassword").Enabled));
                // The first sign-in stores a registration key, and the window title then shows its
                // expiry.
                Assert.NotNull(TestEnv.Scalar("SELECT configuration_configurationvalue FROM configuration WHERE configuration_configurationkey = 'RegistrationKey'"));
                Assert.Contains(" - Expires ", p.Get(m => m.Text));
                Assert.Equal("Connection to 'demo' online account succeeded.", p.Get(m => p.Field<BarStaticItem>("barStatusPanel").Caption));
            }
        }

        [Fact]
        public void PunchesInAndOutWithThePasswordAndRefusesAWrongOne()
        {
            int ann = AddEmployee("ann", "a1");
            using (RunningProgram p = Start())
            {
                // A wrong password brings a message box and writes no timesheet row at all.
                p.Punch(ann, "wrong", "btnPunchIn");
                Assert.StartsWith("Incorrect Password", p.Message());
                Assert.Equal(0, Count("1 = 1"));

                // Punching in enables Punch Out, and punching out enables Punch In again. Each
                // wait makes sure one step has finished before the next begins.
                p.Punch(ann, "a1", "btnPunchIn");
                Assert.True(p.Until(m => p.Field<SimpleButton>("btnPunchOut").Enabled));
                p.Punch(ann, "a1", "btnPunchOut");
                Assert.True(p.Until(m => p.Field<SimpleButton>("btnPunchIn").Enabled));
            }
            // Checked after the program has exited: one Work row whose times are in order, whose
            // computer is this machine for both punches, and whose IP address is set and the same
            // for both.
            Assert.Equal(1, Count("timesheet_type = 'Work'"));
            Assert.Equal(1, Count("timesheet_employee_id = " + ann + " AND timesheet_timesheetout >= timesheet_timesheetin AND timesheet_computerin = '" + Environment.MachineName +
                "' AND timesheet_computerout = timesheet_computerin AND timesheet_ipaddressin <> '' AND timesheet_ipaddressout = timesheet_ipaddressin"));
        }

        [Fact]
        public void RefusesAPunchMadeOnAnotherComputerAndAnEmployeeOnVacation()
        {
            int ann = AddEmployee("ann", "a1"), cy = AddEmployee("cy", "c1");
            using (RunningProgram p = Start())
            {
                // The employee is selected before the row below exists, so Punch In is enabled
                // when the punch is made.
                p.Do(m => p.Field<GridLookUpEdit>("gridLookUpEditUsername").EditValue = ann);
                Assert.True(p.Until(m => p.Field<SimpleButton>("btnPunchIn").Enabled));
                // An open Work row from a minute ago on another computer. The punch must be
                // refused, and the buttons must switch to Punch Out with no second row added.
                TestEnv.Execute("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_computerin, timesheet_utcoffset) " +
                    "VALUES (" + ann + ", 'Work', 'Approved', DATEADD(minute, -1, GETDATE()), 'OTHERPC', 0)");
                p.Punch(ann, "a1", "btnPunchIn");
                Assert.Contains("already checked 'In' on another computer", p.Message());
                Assert.True(p.Until(m => p.Field<SimpleButton>("btnPunchOut").Enabled && !p.Field<SimpleButton>("btnPunchIn").Enabled));
                Assert.Equal(1, Count("timesheet_employee_id = " + ann));

                p.Do(m => p.Field<GridLookUpEdit>("gridLookUpEditUsername").EditValue = cy);
                Assert.True(p.Until(m => p.Field<SimpleButton>("btnPunchIn").Enabled));
                // A vacation row from yesterday to tomorrow in UTC with zero offsets, so now falls
                // inside it.
                TestEnv.Execute("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_timesheetout, timesheet_utcoffset, timesheet_utcoffsetout) " +
                    "VALUES (" + cy + ", 'Vacation', 'Approved', DATEADD(day, -1, GETUTCDATE()), DATEADD(day, 1, GETUTCDATE()), 0, 0)");
                p.Punch(cy, "c1", "btnPunchIn");
                Assert.Contains("on vacation", p.Message());
                Assert.Equal("Current user is on vacation.", p.Get(m => p.Field<BarStaticItem>("barPunchStatus").Caption));
                Assert.False(p.Enabled("btnPunchIn"));
            }
            // No Work row was written for the employee on vacation.
            Assert.Equal(0, Count("timesheet_employee_id = " + cy + " AND timesheet_type = 'Work'"));
        }

        [Fact]
        public void ARefreshThatCannotReachTheServerSaysSo()
        {
            using (RunningProgram p = Start())
            {
                // The connection string and the cross-thread check are shared by the whole
                // process, so both are put back in finally for the tests that follow.
                string connection = Globals.Gl.ConnectionString;
                bool check = Control.CheckForIllegalCrossThreadCalls;
                // as .NET does under a debugger: a control touched from another thread throws
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    // Port 1 on loopback with a 2-second timeout makes the reconnect fail quickly.
                    // The status caption must still be set without a cross-thread exception.
                    Globals.Gl.ConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=punchin;User ID=sa;Password=punchin;Connect Timeout=2";
                    p.Click("barReconnect");
                    Assert.True(p.Until(m => p.Field<BarStaticItem>("barStatusPanel").Caption == "Failed to connect to server. Click the 'Connect to Server' to retry."));
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = check;
                    Globals.Gl.ConnectionString = connection;
                }
            }
        }

        [Fact]
        public void AdministratorLogsInWithoutAndWithAPasswordAndLogsOut()
        {
            using (RunningProgram p = Start())
            {
                // With no admin password configured, barLogin logs in at once with no dialog.
                // After one is configured, a wrong password shows an error and the right one
                // enables the admin items.
                Assert.False(p.Enabled("barEmployeeForm"));
                p.Click("barLogin");
                Assert.True(p.Until(m => p.Field<BarItem>("barEmployeeForm").Enabled && !p.Field<BarItem>("barLogin").Enabled));
                p.Click("barLogout");
                Assert.True(p.Until(m => !p.Field<BarItem>("barEmployeeForm").Enabled && p.Field<BarItem>("barLogin").Enabled));

                Configure("adminpassword", "boss");
                foreach (string password in new[] { "guess", "boss" })
                {
                    p.Click("barLogin");
                    p.Answer("frmAdminLogin", f =>
                    {
                        f.Controls.Find("txtPassword", true)[0].Text = password;
                        ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick();
                    });
                    if (password == "guess")
                    {
                        Assert.Contains("Invalid password", p.Message());
                        Assert.False(p.Enabled("barTimesheet"));
                    }
                    else
                        Assert.True(p.Until(m => p.Field<BarItem>("barTimesheet").Enabled));
                }
                p.Click("barLogout");
                Assert.True(p.Until(m => !p.Field<BarItem>("barTimesheet").Enabled));
            }
        }

        [Fact]
        public void AnExpiredTrialLeavesTheAdministratorItemsDisabledAfterSignIn()
        {
            Configure("checkHideWizard", "true");
            // the program's own trial, made on this first sign-in, ends today
            Globals.Gl.GetConfiguration().Value["REGISTRATION.TRIALPERIODDAYS"] = 0;
            try
            {
                using (RunningProgram p = new RunningProgram())
                {
                    p.Login();
                    Assert.True(p.Until(m => p.Field<BarStaticItem>("barStatusPanel").Caption.StartsWith("The registration key has expired.")));
                    // Admin login from the tray menu with an empty password opens the
                    // administrator page, but its items must stay disabled.
                    p.Do(m => p.Field<ToolStripMenuItem>("toolStripMenuAdminLogin").PerformClick());
                    p.Answer("frmAdminLogin", f => ((Button)f.Controls.Find("btnOK", true)[0]).PerformClick());
                    Assert.True(p.Until(m => p.Field<RibbonControl>("ribbon").SelectedPage == p.Field<RibbonPage>("ribbonAdministrator")));
                    Assert.False(p.Enabled("barEmployeeForm") || p.Enabled("barPreferences") || p.Enabled("barLogin"));
                }
            }
            finally
            {
                Globals.Gl.GetConfiguration().Value["REGISTRATION.TRIALPERIODDAYS"] = 30;
            }
        }

        [Fact]
        public void WithConfigurationModeOnTheFrameworkAndOSVersionsAreReported()
        {
            // With configuration mode on, starting writes one FrameworkVersions key and one
            // OSVersions key, which gives the count of 2.
            Configure("ConfigurationOn", "true");
            using (Start())
                Assert.Equal(2L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM configuration WHERE configuration_configurationkey LIKE 'FrameworkVersions:%' OR configuration_configurationkey LIKE 'OSVersions:%'")));
        }

        [Fact]
        public void SkinIsSavedAndClosingHidesToTheTrayWhoseMenuExits()
        {
            // Not in a using block: the test exits the program itself and checks that it has
            // exited.
            RunningProgram p = Start();
            p.Get(m =>
            {
                RibbonGalleryBarItem skins = p.Field<RibbonGalleryBarItem>("rgbiSkins");
                GalleryItem item = skins.Gallery.Groups[0].Items.First(i => i.Caption == "Valrovio Black");
                // The private gallery handler is called directly with a click event for the chosen
                // skin. It runs inside Get, so it is on the program's thread.
                typeof(frmMain).GetMethod("rgbiSkins_Gallery_ItemClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(m, new object[] { skins.Gallery, new GalleryItemClickEventArgs(skins.Gallery, item) });
                // Close only hides the form to the tray: it stays undisposed, as the next two
                // asserts check.
                m.Close();
                return 0;
            });
            Assert.False(p.Get(m => m.Visible));
            Assert.False(p.Get(m => m.IsDisposed));

            p.Do(m => p.Field<ToolStripMenuItem>("toolStripMenuExit").PerformClick());
            Assert.True(p.Exited);
            // A new Settings instance reads the value that was saved, and the chosen gallery
            // caption must have been stored as 'Office Black'.
            Assert.Equal("Office Black", new Settings().frmmain_theme);
        }

        [Fact]
        public void ASecondStartIsRefused()
        {
            // Runs the program twice as separate Mono processes. The first must write its process
            // id into the claim file, and then the second must exit within 30 seconds while the
            // first keeps running.
            string exe = typeof(frmMain).Assembly.Location;
            string claim = Path.Combine(Path.GetTempPath(), "PunchIn." + Environment.UserName + ".pid");
            using (Process first = Launch(exe))
            {
                try
                {
                    Assert.True(WaitFor(() => File.Exists(claim) && File.ReadAllText(claim) == first.Id.ToString()));
                    using (Process second = Launch(exe))
                    {
                        Assert.True(second.WaitForExit(30000));
                        Assert.False(first.HasExited);
                    }
                }
                finally
                {
                    // Killed in finally so that a failed assert leaves no program running.
                    first.Kill();
                }
            }
        }

        static Process Launch(string exe)
        {
            // Output and error are redirected and drained by empty handlers, so a full pipe cannot
            // block the child process.
            Process process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += delegate { };
            process.ErrorDataReceived += delegate { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>A sample of a finger (an image file), made before the program runs.</summary>
        static string Finger(int finger, int sample)
        {
            // Ridges are seeded by the finger alone and noise by finger and sample, so samples of
            // one finger share the same 14 ellipses and differ only in 60 grey pixels. For
            // example, Finger(5, 7) draws the ellipses of Finger(5, 0), while Finger(6, 0) draws
            // other ones.
            Random ridges = new Random(finger), noise = new Random(finger * 100 + sample);
            // GetTempFileName makes an empty file, which the PNG then overwrites.
            string tmp = Path.GetTempFileName();
            using (Bitmap bmp = new Bitmap(96, 96))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < 14; i++)
                        g.FillEllipse(Brushes.Black, ridges.Next(-20, 90), ridges.Next(-20, 90), ridges.Next(8, 40), ridges.Next(8, 40));
                }
                for (int i = 0; i < 60; i++)
                    bmp.SetPixel(noise.Next(96), noise.Next(96), Color.Gray);
                bmp.Save(tmp, ImageFormat.Png);
            }
            return tmp;
        }

        /// <summary>Places the finger on the stand-in reader: the sample appears in its folder.</summary>
        static void Touch(string sample)
        {
            string samples = Environment.GetEnvironmentVariable("PUNCHIN_SAMPLES");
            Directory.CreateDirectory(samples);
            // The folder comes from PUNCHIN_SAMPLES, and each move gives the sample a new unique
            // 'main-' name there.
            File.Move(sample, Path.Combine(samples, "main-" + Guid.NewGuid().ToString("N") + ".png"));
        }

        [Fact]
        public void FingerprintModePunchesTheEmployeeOfTheFingerInAndOut()
        {
            // Runs the setup named by PUNCHIN_DRIVER_SETUP and waits up to 30 seconds before
            // enrolling.
            using (Process setup = Process.Start("mono", Environment.GetEnvironmentVariable("PUNCHIN_DRIVER_SETUP")))
                setup.WaitForExit(30000);
            byte[] template = null;
            // Four samples of finger 5 must produce a template, which is then stored in the
            // employee row as Base64 with biometrics turned on.
            using (DigitalPersonaEnrollment enrollment = new DigitalPersonaEnrollment(Valrovio.Biometric.Priority.Normal))
            {
                enrollment.OnFingerPrintEnrollmentSucceeded += (s, e) => template = enrollment.LastSuccessfulTemplate;
                enrollment.StartCapture();
                for (int i = 0; i < 4; i++)
                    Touch(Finger(5, i));
                Assert.True(WaitFor(() => template != null));
            }
            // Made before the program starts: two more samples of finger 5 to punch in and out,
            // and one of finger 6 that must not match.
            string[] touches = { Finger(5, 7), Finger(5, 8), Finger(6, 0) };
            int ann = AddEmployee("ann", "a1");
            TestEnv.Execute("UPDATE employee SET employee_biometricenabled = 1, employee_biometrictemplate = '" + Convert.ToBase64String(template) + "' WHERE employee_employee_id = " + ann);
            Configure("biometricinterface", "true");

            using (RunningProgram p = Start())
            {
                // With the biometric interface on, the main screen must open on the fingerprint
                // tab.
                Assert.True(p.Until(m => p.Field<DevExpress.XtraTab.XtraTabControl>("xtraTabControlMain").SelectedTabPage.Name == "xtraTabPageFingerprintMode"));
                Touch(touches[0]);
                Assert.True(WaitFor(() => Count("timesheet_employee_id = " + ann + " AND timesheet_timesheetout IS NULL") == 1));
                Assert.True(p.Until(m => p.Field<LabelControl>("labelControlStatus").Text.StartsWith("ann Smith punched in")));
                Touch(touches[1]);
                Assert.True(WaitFor(() => Count("timesheet_employee_id = " + ann + " AND timesheet_timesheetout IS NOT NULL") == 1));
                Touch(touches[2]);
                Assert.True(p.Until(m => p.Field<LabelControl>("labelControlStatus").Text == "Fingerprint not recognized. Please try again."));
            }
            // Only one row exists in total, so the unrecognized finger wrote nothing.
            Assert.Equal(1, Count("1 = 1"));
        }
    }
}
