/*
 * Drives the forms frmMain opens, mostly without showing them. Each test inserts rows through
 * TestEnv and creates a form. It fills the form's editors, found by control name, and calls the
 * form's private click handlers by reflection. Answering runs a handler while a Windows Forms
 * timer dismisses each message box it opens, so modal boxes don't block the test and their
 * captions can be asserted. Results are read from the form's DialogResult, from the rows it wrote,
 * or from the DataTable a report form returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TimeFlow.Framework;
using Valrovio.Configuration;
using Valrovio.Database;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using Valrovio.VisualFramework.Forms.Abstract;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// The forms frmMain opens for employees and the administrator: employee login, own password,
    /// time off requests, the payroll reports and the preferences, driven as frmMain drives them.
    /// </summary>
    public class MissingFormsTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one. The tables
        /// are emptied, then the program's global connection string is pointed at the test
        /// database, so forms created in the test read and write there.
        /// </summary>
        public MissingFormsTests()
        {
            TestEnv.ClearData();
            PunchIn.Globals.Gl.ConnectionString = TestEnv.ConnectionString;
        }

        /// <summary>
        /// The last name is also the user name, and the time zone is the first one in the list. The
        /// new id comes back through the RETURNING clause. The invariant culture writes decimals
        /// with a dot, so 12.5 never reaches the SQL text as 12,5 on a machine with another
        /// culture.
        /// </summary>
        static int AddEmployee(string lastname, string password, double workdayhrs, decimal regularwage, decimal overtimewage)
        {
            return (int)TestEnv.Scalar(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO employee (employee_employeeusername, employee_employeefirstname, employee_employeelastname, employee_employeepassword, " +
                "employee_workdayhrs, employee_employeeregularwage, employee_employeeovertimewage, employee_timezone) " +
                "VALUES ('{0}', 'Pat', '{0}', '{1}', {2}, {3}, {4}, '{5}') RETURNING employee_employee_id",
                lastname, password, workdayhrs, regularwage, overtimewage, WindowsTimeZones.TimeZones[0].StandardName));
        }

        /// <summary>
        /// timein and timeout are pasted into the statement as given, so callers pass text the
        /// database reads as a timestamp.
        /// </summary>
        static void AddEntry(int employee, string type, string status, string timein, string timeout)
        {
            TestEnv.Execute(string.Format("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_timesheetout) " +
                "VALUES ({0}, '{1}', '{2}', '{3}', '{4}')", employee, type, status, timein, timeout));
        }

        /// <summary>
        /// Nested containers are searched too. An unknown name leaves the array empty, and indexing
        /// it throws, which fails the test.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Runs a form's event handler as its control would.</summary>
        static void Click(Form form, string handler)
        {
            // The handler is looked up as a private instance method and called with a null sender.
            // An unknown name makes GetMethod return null, so the call throws. An exception inside
            // the handler arrives wrapped in a TargetInvocationException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
        }

        /// <summary>Runs action, answering each message box it shows with OK; the boxes' captions.</summary>
        static List<string> Answering(Action action)
        {
            List<string> captions = new List<string>();
            // A Windows Forms timer ticks on the UI thread. A modal message box runs its own
            // message loop, so ticks still arrive while the action is blocked inside the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Each tick closes at most one box, because of the break, so stacked boxes are
                // answered on successive ticks 100 ms apart.
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.GetType().Name.Contains("MessageBox"))
                    {
                        captions.Add(f.Text);
                        // Setting DialogResult on a modal form ends its loop, which lets the
                        // blocked action continue as if OK had been pressed.
                        f.DialogResult = DialogResult.OK;
                        break;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return captions;
        }

        static object Password(int employee)
        {
            // The result stays an object, so tests compare it directly with the expected string.
            return TestEnv.Scalar("SELECT employee_employeepassword FROM employee WHERE employee_employee_id = " + employee);
        }

        [Fact]
        public void EmployeeLoginRefusesAWrongPassword()
        {
            int employee = AddEmployee("Adams", "secret", 8, 10m, 15m);

            frmEmployeeLogin login = new frmEmployeeLogin(employee);
            // "Secret" differs from the stored "secret" only by case, so the Abort result shows
            // the comparison is case-sensitive.
            Find<TextEdit>(login, "textEditPassword").Text = "Secret";
            Click(login, "simpleButtonOK_Click");
            Assert.Equal(DialogResult.Abort, login.DialogResult);

            // A new form is used for the second try because the first one already carries the
            // Abort result.
            login = new frmEmployeeLogin(employee);
            Find<TextEdit>(login, "textEditPassword").Text = "secret";
            Click(login, "simpleButtonOK_Click");
            Assert.Equal(DialogResult.OK, login.DialogResult);
        }

        [Fact]
        public void PasswordChangeRefusesAWrongOldPasswordAndSavesWithTheRightOne()
        {
            int employee = AddEmployee("Adams", "old", 8, 10m, 15m);
            frmEmployeePassword form = new frmEmployeePassword(employee);
            // The new password and its confirmation are filled once and serve both attempts below;
            // only the old password changes between them.
            Find<TextEdit>(form, "textEditNewPassword").Text = "new";
            Find<TextEdit>(form, "textEditConfirmPassword").Text = "new";

            Find<TextEdit>(form, "textEditOldPassword").Text = "wrong";
            // A wrong old password gives exactly one box with that caption and leaves the stored
            // value at "old".
            Assert.Equal(new[] { "Incorrect Password" }, Answering(() => Click(form, "simpleButtonOK_Click")));
            Assert.Equal("old", Password(employee));

            Find<TextEdit>(form, "textEditOldPassword").Text = "old";
            // The right old password still shows one box, presumably a confirmation, before the
            // form closes with OK and the new value is stored.
            Assert.Single(Answering(() => Click(form, "simpleButtonOK_Click")));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal("new", Password(employee));
        }

        [Fact]
        public void VacationRequestIsPendingApproval()
        {
            int employee = AddEmployee("Adams", "pw", 8, 10m, 15m);
            // The request starts ten days ahead, and dateEditEnd is two days later, so the range
            // covers three calendar days.
            DateTime start = DateTime.Today.AddDays(10);

            frmTimeoffLeave form = new frmTimeoffLeave("Vacation");
            ((IFormRequiringUserLogin<int>)form).SetUserLoginId(employee);
            Find<DateEdit>(form, "dateEditStart").EditValue = start;
            Find<DateEdit>(form, "dateEditEnd").EditValue = start.AddDays(2);
            // Answering dismisses whatever boxes submitting shows, so the handler can run to the
            // point where it sets DialogResult.
            Answering(() => Click(form, "simpleButtonSubmit_Click"));
            Assert.Equal(DialogResult.OK, form.DialogResult);

            // One entry a day, each with the status frmManageTimesheets("ShowAllPending") lists.
            Assert.Equal(3, Convert.ToInt32(TestEnv.Scalar("SELECT COUNT(*) FROM timesheet WHERE timesheet_type = 'Vacation' AND timesheet_status = 'Pending' AND timesheet_employee_id = " + employee)));
            frmGeneratePayrollReports report = new frmGeneratePayrollReports("Off Day Requests");
            report.SetUserLoginId(employee);
            // The off-day report, limited to this employee, finds the same three entries still
            // marked Pending.
            DataTable rows = report.GenerateReport(start, start.AddDays(2));
            Assert.Equal(3, rows.Rows.Count);
            Assert.All(rows.Select(), r => Assert.Equal("Pending", r["Status"]));
        }

        [Fact]
        public void SummaryReportGivesRegularAndOvertimeHoursAndPay()
        {
            int adams = AddEmployee("Adams", "pw", 8, 10m, 15m);
            // Adams works an 8-hour day at 10 regular and 15 overtime. Baker works a 6-hour day at
            // 12.5 and 20.
            int baker = AddEmployee("Baker", "pw", 6, 12.5m, 20m);
            // Adams: 10 h on the 4th (8 regular, 2 overtime), 4 + 3.5 h on the 5th (regular).
            AddEntry(adams, "Work", "Approved", "2024-03-04 08:00", "2024-03-04 18:00");
            AddEntry(adams, "Work", "Approved", "2024-03-05 09:00", "2024-03-05 13:00");
            AddEntry(adams, "Work", "Approved", "2024-03-05 14:00", "2024-03-05 17:30");
            // The entry on the 11th lies outside the 4th–10th range asked for below, so it adds
            // nothing.
            AddEntry(adams, "Work", "Approved", "2024-03-11 09:00", "2024-03-11 17:00");
            // Baker: 8.25 h on the 4th (6 regular, 2.25 overtime); pending work and time off are not paid here.
            AddEntry(baker, "Work", "Approved", "2024-03-04 07:00", "2024-03-04 15:15");
            AddEntry(baker, "Work", "Pending", "2024-03-05 09:00", "2024-03-05 12:00");
            AddEntry(baker, "Vacation", "Approved", "2024-03-06 00:00", "2024-03-07 00:00");

            // Pay is hours times wage. Adams gets 15.5 × 10 = 155 and 2 × 15 = 30, a total of 185.
            // Baker gets 6 × 12.5 = 75 and 2.25 × 20 = 45, a total of 120.
            DataTable rows = new frmGeneratePayrollReports("Summary").GenerateReport(new DateTime(2024, 3, 4), new DateTime(2024, 3, 10));
            Assert.Equal(2, rows.Rows.Count);
            // The columns are name, regular hours, overtime hours, regular pay, overtime pay and
            // total. Adams comes before Baker.
            Assert.Equal(new object[] { "Pat Adams", 15.5m, 2m, 155m, 30m, 185m }, rows.Rows[0].ItemArray);
            Assert.Equal(new object[] { "Pat Baker", 6m, 2.25m, 75m, 45m, 120m }, rows.Rows[1].ItemArray);

            // Once a login id is set, the summary is limited to that one employee.
            frmGeneratePayrollReports mine = new frmGeneratePayrollReports("Summary");
            mine.SetUserLoginId(baker);
            Assert.Equal("Pat Baker", Assert.Single(mine.GenerateReport(new DateTime(2024, 3, 4), new DateTime(2024, 3, 10)).Select())["Employee"]);
        }

        [Fact]
        public void PreferencesAreReadBackByTheAccrualsFiscalLookup()
        {
            frmPreference form = new frmPreference();
            Find<LookUpEdit>(form, "lookUpEditFiscalMonth").EditValue = 2;
            Find<TextEdit>(form, "textEditFiscalDay").Text = "29";
            // Unchecking "show wizard" is saved as the setting checkHideWizard = "true", which the
            // last assertion reads back.
            Find<CheckEdit>(form, "checkEditShowWizard").Checked = false;
            // 29 February is not in every year, and the accruals place the fiscal start in each year.
            Assert.Single(Answering(() => Click(form, "simpleButtonOK_Click")));
            // The refused date leaves the form open without an OK result, so the same form is
            // reused for the valid date.
            Assert.NotEqual(DialogResult.OK, form.DialogResult);

            Find<LookUpEdit>(form, "lookUpEditFiscalMonth").EditValue = 7;
            Find<TextEdit>(form, "textEditFiscalDay").Text = "15";
            // No Answering wrapper is used here, so a message box for this valid day would block
            // the test.
            Click(form, "simpleButtonOK_Click");
            Assert.Equal(DialogResult.OK, form.DialogResult);

            // DLookup reads the stored configuration value, with "1" as the fallback when the key
            // is missing.
            Assert.Equal("15", Lookup.DLookup("configuration_configurationvalue", "configuration", "configuration_configurationkey = 'fiscalday'", TestEnv.ConnectionString, "1").ToString());
            Assert.Equal("7", Lookup.DLookup("configuration_configurationvalue", "configuration", "configuration_configurationkey = 'fiscalmonth'", TestEnv.ConnectionString, "1").ToString());
            // Running the accruals with the saved fiscal date must not throw.
            // BadFiscalDateFailsTheRun shows that an impossible fiscal date makes the run throw.
            Accruals.RunAccruals(TestEnv.ConnectionString, WindowsTimeZones.TimeZones[0], new DateTime(2023, 3, 1));
            Assert.Equal("true", new DBAppSettings(TestEnv.ConnectionString).GetSetting("checkHideWizard", "false"));
        }
    }
}
