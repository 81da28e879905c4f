/*
 * Shows frmManageTimesheets and frmEmployeeBiometricLogin and works them the way a user would,
 * through bar items, grid cells and message boxes. Each test clears the tables, inserts rows dated
 * from Day, and opens the timesheet form in a mode through Open. It then reads results from the
 * form's dataset, its grids or the database. Private designer fields are reached by reflection
 * through Field, and Answering replies to message boxes from a timer so modal prompts don't block.
 * The fingerprint test drops generated images into a samples folder and pumps messages until the
 * reader's events arrive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using Valrovio.Biometric;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// frmManageTimesheets as frmMain opens it (ShowAll from the Timesheets button, ShowAllPending
    /// from Pending Requests) and frmEmployeeBiometricLogin as frmMain's ShowFormAfterLogin uses it.
    /// </summary>
    public class TimesheetFormTests : IDisposable
    {
        /// <summary>
        /// Day is computed once per test run, three days back. Entries on Day, Day+1 and Day+2
        /// therefore all lie before today.
        /// </summary>
        static readonly DateTime Day = DateTime.Today.AddDays(-3);
        /// <summary>
        /// Every timesheet form a test opens goes here, so Dispose can close it even when an
        /// assertion fails first.
        /// </summary>
        readonly List<Form> m_Forms = new List<Form>();

        public TimesheetFormTests()
        {
            TestEnv.ClearData();
            Globals.Gl.ConnectionString = TestEnv.ConnectionString;
        }

        public void Dispose()
        {
            // Only forms not yet disposed are closed, and any close prompt is answered No.
            foreach (Form f in m_Forms)
                if (!f.IsDisposed)
                    Answering(DialogResult.No, f.Close);
        }

        #region Helpers

        static int Add(string table, string name)
        {
            // Fits only tables whose columns are the table name plus "_name" and "_id", such as
            // department and employeetype.
            return (int)TestEnv.Scalar("INSERT INTO " + table + " (" + table + "_name) VALUES ('" + name + "') RETURNING " + table + "_id");
        }

        static int AddEmployee(string name, string timezone, int type = 0, int dept = 0)
        {
            // The first name is the user name and the last name is always Smith, so reports show
            // names like "Ann Smith". A null zone and a type or department of 0 are written as
            // NULL.
            return (int)TestEnv.Scalar(string.Format("INSERT INTO employee (employee_employeeusername, employee_employeefirstname, employee_employeelastname, employee_timezone, " +
                "employee_employeetype_id, employee_department_id) VALUES ('{0}', '{0}', 'Smith', {1}, {2}, {3}) RETURNING employee_employee_id",
                name, timezone == null ? "NULL" : "'" + timezone + "'", type == 0 ? "NULL" : type.ToString(), dept == 0 ? "NULL" : dept.ToString()));
        }

        static void AddEntry(int employee, string status, DateTime timein, double hours, string type = "Work")
        {
            // Times are written to the minute, and the check-out is the check-in plus the given
            // hours.
            TestEnv.Execute(string.Format("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_timesheetout) " +
                "VALUES ({0}, '{1}', '{2}', '{3:yyyy-MM-dd HH:mm}', '{4:yyyy-MM-dd HH:mm}')", employee, type, status, timein, timein.AddHours(hours)));
        }

        static T Field<T>(object form, string name)
        {
            // Fetches a non-public instance field by name. An unknown name makes GetField return
            // null, and the call throws.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// PerformClick raises the item's click, as the item's own button would.
        /// </summary>
        static void Click(Form form, string item) { Field<BarItem>(form, item).PerformClick(); }

        /// <summary>Runs action, answering each message box it shows with answer; the boxes' texts.</summary>
        static List<string> Answering(DialogResult answer, Action action)
        {
            return Answering(new[] { answer }, action);
        }

        /// <summary>Runs action, giving the message boxes it shows the answers in turn (the last one to the rest); their texts.</summary>
        static List<string> Answering(DialogResult[] answers, Action action)
        {
            List<string> texts = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Only visible boxes of that type count, so a box already closing is not answered
                // twice.
                XtraMessageBoxForm box = Application.OpenForms.OfType<XtraMessageBoxForm>().FirstOrDefault(f => f.Visible);
                if (box == null)
                    return;
                // Boxes take the answers in turn, and the last answer repeats. With {Yes, No}, the
                // first box gets Yes and every later box gets No.
                DialogResult answer = answers[Math.Min(texts.Count, answers.Length - 1)];
                texts.Add(box.Text + ": " + box.Message);
                // When the box has no button for the chosen answer, its first button's result is
                // used.
                box.DialogResult = box.Buttons.Contains(answer) ? answer : box.Buttons[0];
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        frmManageTimesheets Open(string status)
        {
            frmManageTimesheets form = new frmManageTimesheets(status);
            m_Forms.Add(form);
            // DoEvents after Show lets the form finish loading before the test reads its dataset
            // and grids.
            form.Show();
            Application.DoEvents();
            return form;
        }

        static PunchClockDataSet Data(frmManageTimesheets form) { return Field<PunchClockDataSet>(form, "punchClockDataSet"); }

        static string[] Statuses(frmManageTimesheets form)
        {
            // Rows are sorted by check-in time, so the order follows the entries' dates rather
            // than the order they were loaded.
            return Data(form).timesheet.Select("", "timesheet_timesheetin").Select(r => (string)r["timesheet_status"]).ToArray();
        }

        /// <summary>Focuses the employee in the master grid and returns the view of its timesheet entries.</summary>
        static GridView Entries(frmManageTimesheets form, int employee)
        {
            GridView master = Field<GridView>(form, "gridView1");
            // The master rows are scanned for the employee id, and the last match keeps the focus.
            for (int h = 0; h < master.DataRowCount; h++)
                if ((int)master.GetRowCellValue(h, "employee_employee_id") == employee)
                    master.FocusedRowHandle = h;
            Assert.Equal(employee, master.GetRowCellValue(master.FocusedRowHandle, "employee_employee_id"));
            // Relation 0 is expanded first, because the detail view exists only once its master
            // row is open.
            master.ExpandMasterRow(master.FocusedRowHandle, 0);
            GridView detail = (GridView)master.GetDetailView(master.FocusedRowHandle, 0);
            detail.Focus();
            Application.DoEvents();
            // The check is that the grid control's focused view is the detail, since the bar items
            // act on the focused view.
            Assert.Same(detail, Field<DevExpress.XtraGrid.GridControl>(form, "employeeGridControl").FocusedView);
            return detail;
        }

        /// <summary>Types a date and time into a cell of the focused entry: the fields its editor shows.</summary>
        static void Enter(GridView view, string field, DateTime value)
        {
            view.FocusedColumn = view.Columns.ColumnByFieldName(field);
            // ShowEditor is non-public. In this column the active editor's first child is a
            // DateTimePicker.
            typeof(GridView).GetMethod("ShowEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, null);
            DateTimePicker picker = (DateTimePicker)view.ActiveEditor.Controls[0];
            // The picker's fraction of a second is kept, so only the shown fields change. If the
            // picker reads 10:00:00.250 and value is 09:00, it becomes 09:00:00.250.
            picker.Value = value.AddTicks(picker.Value.Ticks % TimeSpan.TicksPerSecond);
        }

        /// <summary>Adds an entry to the employee with the Add Entry button; the messages shown while it is posted.</summary>
        static List<string> AddEntry(frmManageTimesheets form, int employee, DateTime timein, DateTime timeout)
        {
            GridView view = Entries(form, employee);
            return Answering(DialogResult.Yes, () =>
            {
                // The button adds a row to the focused detail view. UpdateCurrentRow posts it, and
                // any question posting raises is answered Yes.
                Click(form, "barAddTimesheet");
                Enter(view, "timesheet_timesheetin", timein);
                Enter(view, "timesheet_timesheetout", timeout);
                view.UpdateCurrentRow();
            });
        }

        static int Count(string where)
        {
            // The condition is appended as given, so Count("true") counts every row.
            return Convert.ToInt32(TestEnv.Scalar("SELECT COUNT(*) FROM timesheet WHERE " + where));
        }

        #endregion

        [Fact]
        public void ShowAllListsEveryStatusAndShowAllPendingOnlyThePendingOnes()
        {
            int e = AddEmployee("Ann", WindowsTimeZones.TimeZones[0].StandardName);
            AddEntry(e, "Approved", Day.AddHours(8), 4);
            AddEntry(e, "Pending", Day.AddDays(1).AddHours(8), 4);
            AddEntry(e, "Rejected", Day.AddDays(2).AddHours(8), 4);

            frmManageTimesheets all = Open("ShowAll");
            // Entries fall on Day, Day+1 and Day+2, so the sorted statuses come out in insertion
            // order.
            Assert.Equal(new[] { "Approved", "Pending", "Rejected" }, Statuses(all));
            Assert.Equal(3, Entries(all, e).DataRowCount);

            frmManageTimesheets pending = Open("ShowAllPending");
            Assert.Equal(new[] { "Pending" }, Statuses(pending));
            // Opening in ShowAllPending mode also sets the status buttons to match.
            Assert.False(Field<BarCheckItem>(pending, "barShowAllApproved").Checked);
            Assert.True(Field<BarCheckItem>(pending, "barShowAllPending").Checked);

            // This form is created without Open, so it is added to m_Forms by hand to be closed
            // afterwards.
            frmManageTimesheets plain = new frmManageTimesheets();
            m_Forms.Add(plain);
            plain.Show();
            Assert.Equal(new[] { "Approved", "Pending", "Rejected" }, Statuses(plain));
        }

        [Fact]
        public void DateRangeAndStatusButtonsFilterTheEntriesAndAnInvertedRangeIsRefused()
        {
            int e = AddEmployee("Ann", WindowsTimeZones.TimeZones[0].StandardName);
            AddEntry(e, "Approved", Day.AddHours(8), 4);
            AddEntry(e, "Pending", Day.AddDays(1).AddHours(8), 4);
            AddEntry(e, "Rejected", Day.AddDays(2).AddHours(8), 4);
            frmManageTimesheets form = Open("ShowAll");

            Field<BarCheckItem>(form, "barShowAllApproved").Checked = false;
            Click(form, "barGetTimesheets");
            Assert.Equal(new[] { "Pending", "Rejected" }, Statuses(form));

            Field<BarEditItem>(form, "barStartDate").EditValue = Day.AddDays(1);
            Field<BarEditItem>(form, "barEndDate").EditValue = Day.AddDays(1);
            Field<BarCheckItem>(form, "barShowAllApproved").Checked = true;
            Click(form, "barGetTimesheets");
            // With start and end both on Day+1, the Pending entry at 08:00 that day is listed, so
            // the end date includes its whole day.
            Assert.Equal(new[] { "Pending" }, Statuses(form));

            Field<BarEditItem>(form, "barStartDate").EditValue = Day.AddDays(2);
            Field<BarEditItem>(form, "barEndDate").EditValue = Day;
            Assert.Equal(new[] { "TimeFlow PunchIn: End date must be greater than or equal to the start date" }, Answering(DialogResult.OK, () => Click(form, "barGetTimesheets")));
            // The refused range keeps the rows of the previous load.
            Assert.Equal(new[] { "Pending" }, Statuses(form));

            // no status button checked: the dates alone
            Field<BarEditItem>(form, "barStartDate").EditValue = Day;
            Field<BarEditItem>(form, "barEndDate").EditValue = Day.AddDays(2);
            foreach (string b in new[] { "barShowAllApproved", "barShowAllPending", "barShowAllRejected" })
                Field<BarCheckItem>(form, b).Checked = false;
            Click(form, "barGetTimesheets");
            Assert.Equal(new[] { "Approved", "Pending", "Rejected" }, Statuses(form));
        }

        [Fact]
        public void EmployeesAreGroupedByDepartmentOrByEmployeeType()
        {
            int sales = Add("department", "Sales"), admin = Add("department", "Admin");
            int full = Add("employeetype", "Full time"), part = Add("employeetype", "Part time");
            string zone = WindowsTimeZones.TimeZones[0].StandardName;
            // Ann is part time in Sales, Bob full time in Admin, and Cid full time in Sales.
            int ann = AddEmployee("Ann", zone, part, sales), bob = AddEmployee("Bob", zone, full, admin), cid = AddEmployee("Cid", zone, full, sales);
            frmManageTimesheets form = Open("ShowAll");
            GridView master = Field<GridView>(form, "gridView1");
            Func<int[]> order = () => Enumerable.Range(0, master.DataRowCount).Select(h => (int)master.GetRowCellValue(h, "employee_employee_id")).ToArray();
            // Group rows have negative row handles, so this counts the group rows among handles -1
            // to -5.
            Func<int> groups = () => Enumerable.Range(1, 5).Count(g => master.IsGroupRow(-g));

            Field<BarCheckItem>(form, "barGroupByDept").Checked = true;
            Click(form, "barGetTimesheets");
            Assert.False(Field<BarCheckItem>(form, "barGroupByNone").Checked);
            Assert.Equal(2, groups());
            Assert.Equal(0, master.Columns["employee_department_id"].GroupIndex);
            // The Sales group, with Ann and Cid, comes before the Admin group, with Bob.
            Assert.Equal(new[] { ann, cid, bob }, order());

            Field<BarCheckItem>(form, "barGroupByEmployeeType").Checked = true;
            Click(form, "barGetTimesheets");
            // Checking one grouping item unchecks the others, as a set of radio buttons would.
            Assert.False(Field<BarCheckItem>(form, "barGroupByDept").Checked);
            Assert.Equal(-1, master.Columns["employee_department_id"].GroupIndex);
            Assert.Equal(0, master.Columns["employee_employeetype_id"].GroupIndex);
            // The full-time group, with Bob and Cid, comes before the part-time group, with Ann.
            Assert.Equal(new[] { bob, cid, ann }, order());

            Field<BarCheckItem>(form, "barGroupByNone").Checked = true;
            Click(form, "barGetTimesheets");
            Assert.Equal(0, groups());
        }

        [Fact]
        public void AddedEntryGetsTheUtcOffsetsOfTheEmployeesZoneAndAMissingZoneIsReported()
        {
            TimeZoneItem zone = WindowsTimeZones.TimeZones.First(z => z.TimeZoneInfo.BaseUtcOffset != TimeSpan.Zero);
            int ann = AddEmployee("Ann", zone.StandardName), bob = AddEmployee("Bob", "");
            frmManageTimesheets form = Open("ShowAll");

            // An empty list means posting showed no message box at all.
            Assert.Empty(AddEntry(form, ann, Day.AddHours(9), Day.AddHours(17)));
            // The expected offset is the zone's offset at the check-in time. Check-in and
            // check-out fall on the same day, so both columns hold it.
            double offset = WindowsTimeZones.GetUTCOffsetByLocal(Day.AddHours(9), zone).TotalHours;
            // The database joins both offsets into one text with a space, so the same format is
            // built here.
            Assert.Equal(offset + " " + offset, TestEnv.Scalar("SELECT timesheet_utcoffset || ' ' || timesheet_utcoffsetout FROM timesheet WHERE timesheet_employee_id = " + ann));
            // The new entry was saved as work with its paid flag set.
            Assert.Equal(1, Count("timesheet_type = 'Work' AND timesheet_paid AND timesheet_employee_id = " + ann));

            // Bob's time zone is empty, so posting shows the missing-zone box: its caption, ": ",
            // then its message.
            List<string> messages = AddEntry(form, bob, Day.AddHours(9), Day.AddHours(17));
            Assert.Contains("Invalid time zone.: The time zone for the current user was not configured by the administrator.\nHave your administrator assign a time zone for the user in the Employee Form.", messages);
        }

        [Fact]
        public void OutBeforeInAndASpanOverTwoMidnightsAreRefused()
        {
            int ann = AddEmployee("Ann", WindowsTimeZones.TimeZones[0].StandardName);
            frmManageTimesheets form = Open("ShowAll");

            // The out time, 09:00, is before the in time, 10:00. The unsaved row is cancelled
            // before the next attempt.
            List<string> messages = AddEntry(form, ann, Day.AddHours(10), Day.AddHours(9));
            Assert.Contains(messages, m => m.Contains("Timesheet 'Out' entries can not be less than 'In' entries"));
            Click(form, "barCancelTimesheet");

            // The span runs from 22:00 on Day to 01:00 on Day+2, across two midnights.
            messages = AddEntry(form, ann, Day.AddHours(22), Day.AddDays(2).AddHours(1));
            Assert.Contains(messages, m => m.Contains("Timesheet spans can not include more than one midnight."));
            Click(form, "barCancelTimesheet");
            // Neither refused entry reached the database.
            Assert.Equal(0, Count("true"));
        }

        [Fact]
        public void EntryTheServerRefusesStaysWhenTheUserEditsItAsFiltersAreAppliedOrTheFormCloses()
        {
            int ann = AddEmployee("Ann", WindowsTimeZones.TimeZones[0].StandardName);
            AddEntry(ann, "Approved", Day.AddHours(8), 4);
            frmManageTimesheets form = Open("ShowAll");
            GridView view = Entries(form, ann);

            // an open entry dated before Ann's latest one; No: the user edits the row
            List<string> messages = Answering(DialogResult.No, () =>
            {
                Click(form, "barAddTimesheet");
                // The new check-in is 21:00 the evening before Ann's 08:00 entry, with no
                // check-out, so the server refuses it. Answering No keeps the row for editing.
                Enter(view, "timesheet_timesheetin", Day.AddHours(-3));
                view.UpdateCurrentRow();
            });
            Assert.Contains(messages, m => m.Contains("Could not process transaction, there is a transaction with a date greater than the one being processed"));

            // Reloading asks two questions, answered Yes and then No. The unsaved row survives
            // alongside the loaded one.
            Assert.Equal(2, Answering(new[] { DialogResult.Yes, DialogResult.No }, () => Click(form, "barGetTimesheets")).Count);
            Assert.Equal(2, Data(form).timesheet.Rows.Count);

            // Answering No to the question on closing keeps the form open with its rows.
            Answering(DialogResult.No, form.Close);
            Assert.False(form.IsDisposed);
            Assert.Equal(2, Data(form).timesheet.Rows.Count);
            // Cancelling drops the unsaved row, so Dispose closes the form with nothing pending.
            Click(form, "barCancelTimesheet");
        }

        [Fact]
        public void EntryOverOneMidnightIsSplitByTheServerAndReloaded()
        {
            int ann = AddEmployee("Ann", WindowsTimeZones.TimeZones[0].StandardName);
            frmManageTimesheets form = Open("ShowAll");

            // The span from 22:00 to 02:00 crosses one midnight. It is saved as 22:00–00:00 and
            // 00:00–02:00, and the form reloads both rows.
            Assert.Empty(AddEntry(form, ann, Day.AddHours(22), Day.AddDays(1).AddHours(2)));
            Assert.Equal(2, Count("timesheet_employee_id = " + ann));
            Assert.Equal(new[] { Day.AddHours(22), Day.AddDays(1), Day.AddDays(1), Day.AddDays(1).AddHours(2) },
                Data(form).timesheet.Select("", "timesheet_timesheetin").SelectMany(r => new[] { (DateTime)r["timesheet_timesheetin"], (DateTime)r["timesheet_timesheetout"] }));
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Midnight Checkout Adjustment");
        }

        [Fact]
        public void DeletedEntryIsRemovedAndAPendingRequestApproved()
        {
            int ann = AddEmployee("Ann", WindowsTimeZones.TimeZones[0].StandardName);
            AddEntry(ann, "Approved", Day.AddHours(8), 4);
            AddEntry(ann, "Pending", Day.AddDays(1), 24, "Vacation");

            frmManageTimesheets all = Open("ShowAll");
            GridView view = Entries(all, ann);
            // Handle 1 is the approved work entry here, as only the pending request remains after
            // the delete.
            view.FocusedRowHandle = 1;
            Assert.Single(Answering(DialogResult.Yes, () => Click(all, "barDeleteTimesheet")));
            Assert.Equal("Pending", TestEnv.Scalar("SELECT string_agg(timesheet_status, ',') FROM timesheet"));

            frmManageTimesheets pending = Open("ShowAllPending");
            view = Entries(pending, ann);
            // the status chosen is saved as the question is answered, without leaving the cell
            view.FocusedColumn = view.Columns.ColumnByFieldName("timesheet_status");
            // Setting the value asks one question, and the answer Yes writes Approved at once.
            Assert.Single(Answering(DialogResult.Yes, () => view.EditingValue = "Approved"));
            Assert.Equal("Approved", TestEnv.Scalar("SELECT string_agg(timesheet_status, ',') FROM timesheet"));

            Click(pending, "barHelp");
            // The help item gives the help provider the program's help file.
            Assert.Equal("PunchClock.chm", Field<HelpProvider>(pending, "helpProvider1").HelpNamespace);
        }

        #region Fingerprint login

        /// <summary>
        /// Generated finger images are dropped into this folder, taken from an environment variable
        /// or a folder under the temp path.
        /// </summary>
        static readonly string Samples = Environment.GetEnvironmentVariable("PUNCHIN_SAMPLES") ?? Path.Combine(Path.GetTempPath(), "dpfp-samples");

        /// <summary>A sample of a finger: its ridge pattern with a little noise of the sample's own.</summary>
        static void Touch(int finger, int sample)
        {
            // The ridge generator is seeded by the finger alone, so every sample of a finger has
            // the same 14 ellipses. The noise seed differs per sample: finger 30, sample 7 gives
            // 3007.
            Random ridges = new Random(finger), noise = new Random(finger * 100 + sample);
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
            // The image is written under a temp name first and moved in whole under a unique name,
            // so the folder only ever holds complete images.
            File.Move(tmp, Path.Combine(Samples, Guid.NewGuid().ToString("N") + ".png"));
        }

        static bool WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            // Messages are pumped every 20 ms, so events raised on the UI thread get handled while
            // the test waits.
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // The result is one last check, which is false if the time ran out first.
            return done();
        }

        static string Enroll(int finger)
        {
            byte[] template = null;
            using (DigitalPersonaEnrollment enrollment = new DigitalPersonaEnrollment(Valrovio.Biometric.Priority.Normal))
            {
                enrollment.OnFingerPrintEnrollmentSucceeded += (s, e) => template = enrollment.LastSuccessfulTemplate;
                enrollment.StartCapture();
                // Four samples, 0 to 3, go into enrolment. The logins later touch samples 7 and 8,
                // which were never enrolled.
                for (int i = 0; i < 4; i++)
                    Touch(finger, i);
                Assert.True(WaitFor(() => template != null));
            }
            return Convert.ToBase64String(template);
        }

        [Fact]
        public void FingerprintLoginOpensTheRequestedFormForItsEmployeeAndRefusesAnUnknownFinger()
        {
            Directory.CreateDirectory(Samples);
            // the reader's driver as its setup leaves it
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DigitalPersona\Products\One Touch RTE"))
                key.SetValue("Version", "1.6.1.1");
            string zone = WindowsTimeZones.TimeZones[0].StandardName;
            int ann = AddEmployee("Ann", zone), bob = AddEmployee("Bob", zone);
            AddEntry(ann, "Approved", Day.AddHours(8), 4);
            AddEntry(bob, "Approved", Day.AddHours(9), 4);
            foreach (int e in new[] { ann, bob })
                TestEnv.Execute("UPDATE employee SET employee_biometricenabled = true, employee_biometrictemplate = '" + Enroll(e == ann ? 30 : 31) + "' WHERE employee_employee_id = " + e);

            // the templates as frmMain's InitializeBiometricDevices takes them from the employee rows
            PunchClockDataSet data = new PunchClockDataSet();
            PunchClockDataSetTableAdapters.employeeTableAdapter adapter = new PunchClockDataSetTableAdapters.employeeTableAdapter();
            adapter.InitializeGlobals();
            adapter.Fill(data.employee);
            // Each template is decoded from base64 and mapped to its employee id.
            List<TemplateMapping<int>> templates = data.employee.Rows.Cast<DataRow>().Select(r => new TemplateMapping<int>
                { RepresentedObject = (int)r["employee_employee_id"], TemplateBytes = Convert.FromBase64String((string)r["employee_biometrictemplate"]) }).ToList();

            frmEmployeeBiometricLogin login = new frmEmployeeBiometricLogin(templates);
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            // The timer disposes itself on its first tick, so exactly one touch comes 200 ms after
            // the form is shown.
            timer.Tick += delegate { timer.Dispose(); Touch(30, 7); };
            login.Shown += delegate { timer.Start(); };
            // ShowDialog returns only once the touch has matched a template and the form has
            // closed with OK.
            Assert.Equal(DialogResult.OK, login.ShowDialog());
            Assert.Equal(ann, login.EmployeeId);

            frmGeneratePayrollReports report = new frmGeneratePayrollReports("Detail");
            report.SetUserLoginId(login.EmployeeId);
            report.Show();
            // The detail report for Ann's id over Day lists only her row.
            Assert.Equal("Ann Smith", Assert.Single(report.GenerateReport(Day, Day).Select())["Employee"]);
            report.Close();

            login = new frmEmployeeBiometricLogin(templates);
            login.Show();
            // Finger 40 was never enrolled, so no template matches.
            Touch(40, 0);
            LabelControl status = Field<LabelControl>(login, "labelControlStatus");
            Assert.True(WaitFor(() => status.Text == "Failed to Verify Fingerprint."), status.Text);
            Field<SimpleButton>(login, "buttonCancel").PerformClick();
            Assert.Equal(DialogResult.Cancel, login.DialogResult);
            // Cancelling after a failed match leaves EmployeeId at 0.
            Assert.Equal(0, login.EmployeeId);

            // closed by its title-bar close box, the form hears no later touch of the reader
            login = new frmEmployeeBiometricLogin(templates);
            login.Shown += delegate { login.Close(); };
            Assert.Equal(DialogResult.Cancel, login.ShowDialog());
            // Reading Handle shows the form still has a window handle, so a touch could still
            // reach it if it were listening.
            Assert.NotEqual(IntPtr.Zero, login.Handle);
            Touch(30, 8);
            // The touch of Ann's finger is given three seconds; no employee may be found in that
            // time.
            Assert.False(WaitFor(() => login.EmployeeId != 0, 3));
        }

        #endregion
    }
}
