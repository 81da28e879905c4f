/*
 * Builds one of several payroll reports as a DataTable and binds it to the grid; the report is
 * chosen by the type string given to the constructor. RefreshReport checks the two date editors
 * and calls GenerateReport. For every type but Employee Status, GenerateReport loads the range's
 * timesheet rows once through LoadTimesheets and hands them to a Build method that reshapes them
 * into the report's own columns. Every query goes through Fill, which adds the employee filter
 * parameter whenever SetUserLoginId has stored a positive id. The form's Load event produces the
 * first report, and Generate reruns it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.VisualFramework.Forms.Abstract;

namespace PunchIn
{
    /// <summary>
    /// Shows one of the payroll reports (Detail, Summary, Punctuality, Employee Status, Off Day
    /// Requests) over a date range in a grid. After an employee login only that employee's rows
    /// are shown.
    /// </summary>
    public partial class frmGeneratePayrollReports : XtraForm, IFormRequiringUserLogin<int>
    {
        #region Variable Declarations

        /// <summary>
        /// Compared as exact strings against "Summary", "Punctuality", "Employee Status" and "Off
        /// Day Requests"; any other value, including "Detail", produces the detail report.
        /// </summary>
        private string m_strReportType;
        /// <summary>
        /// Employee filter: -1, or any value up to zero, means all employees, while a positive id
        /// limits every query to that employee.
        /// </summary>
        private int m_nEmployeeId = -1;

        #endregion

        public frmGeneratePayrollReports(string reportType)
        {
            InitializeComponent();
            m_strReportType = reportType;
            Text = reportType + " Report";

            DateTime dtToday = DateTime.Today;
            // Default ranges: the off day report covers the whole current year and the others the
            // current month.
            if (reportType == "Off Day Requests")
            {
                dateEditStart.EditValue = new DateTime(dtToday.Year, 1, 1);
                dateEditEnd.EditValue = new DateTime(dtToday.Year, 12, 31);
            }
            else
            {
                dateEditStart.EditValue = new DateTime(dtToday.Year, dtToday.Month, 1);
                // The month's last day is the first of the next month less one day, so in a 30-day
                // month the end is day 30.
                dateEditEnd.EditValue = new DateTime(dtToday.Year, dtToday.Month, 1).AddMonths(1).AddDays(-1);
            }

            // The status report is of the present moment and takes no dates.
            bool bDates = reportType != "Employee Status";
            // Hiding the editors does not stop RefreshReport from reading and checking them; they
            // keep the defaults set above.
            labelControlStart.Visible = dateEditStart.Visible = bDates;
            labelControlEnd.Visible = dateEditEnd.Visible = bDates;
        }

        public void SetUserLoginId(int userLoginId)
        {
            // Takes effect from the next report run; the first run happens in Load, so setting it
            // before the form is shown filters that run too.
            m_nEmployeeId = userLoginId;
        }

        #region Code

        /// <summary>
        /// The rows of this form's report for the days dtStart to dtEnd, both included.
        /// </summary>
        public DataTable GenerateReport(DateTime dtStart, DateTime dtEnd)
        {
            // Employee Status ignores both dates and reads the present state; every other branch
            // loads timesheets for the same range.
            switch (m_strReportType)
            {
                case "Summary":
                    return BuildSummaryReport(LoadTimesheets(dtStart, dtEnd));
                case "Punctuality":
                    return BuildPunctualityReport(LoadTimesheets(dtStart, dtEnd));
                case "Employee Status":
                    return BuildEmployeeStatusReport();
                case "Off Day Requests":
                    return BuildOffDayRequestsReport(LoadTimesheets(dtStart, dtEnd));
                default:
                    return BuildDetailReport(LoadTimesheets(dtStart, dtEnd));
            }
        }

        private DataTable Fill(string strSQL, params SqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            // Opens a new connection for each call; SqlDataAdapter.Fill opens and closes it
            // itself, and the using blocks dispose both objects even when the query throws,
            // letting the exception reach RefreshReport.
            using (SqlConnection conn = new SqlConnection(Globals.Gl.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(strSQL, conn))
            {
                cmd.Parameters.AddRange(parameters);
                // Added to every query under a login, but it only filters where the SQL text
                // references @employeeId; LoadTimesheets and BuildEmployeeStatusReport append
                // their filters on this same condition.
                if (m_nEmployeeId > 0)
                    cmd.Parameters.AddWithValue("@employeeId", m_nEmployeeId);
                new SqlDataAdapter(cmd).Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// The entries starting in the date range, with their employee's wages, shift and work
        /// day hours, by employee and time.
        /// </summary>
        private DataTable LoadTimesheets(DateTime dtStart, DateTime dtEnd)
        {
            // The end bound is the day after dtEnd at midnight with a strict less-than, so the
            // whole last day is included: an entry starting at 23:59 on the end day is loaded, one
            // at 00:00 the next day is not. Entries are picked by start time only, so one running
            // past dtEnd still counts in full. The ordering groups each employee's entries in time
            // order, which BuildPunctualityReport relies on to spot continuations.
            return Fill("SELECT t.timesheet_employee_id, t.timesheet_timesheetin, t.timesheet_timesheetout, t.timesheet_type, t.timesheet_status, " +
                "t.employee_employeefirstname, t.employee_employeelastname, t.employee_shiftstart, t.employee_employeeregularwage, " +
                "t.employee_employeeovertimewage, e.employee_workdayhrs " +
                "FROM employee_timesheet t INNER JOIN employee e ON e.employee_employee_id = t.timesheet_employee_id " +
                "WHERE t.timesheet_timesheetin >= @start AND t.timesheet_timesheetin < @end" +
                (m_nEmployeeId > 0 ? " AND t.timesheet_employee_id = @employeeId" : "") +
                " ORDER BY t.employee_employeelastname, t.employee_employeefirstname, t.timesheet_employee_id, t.timesheet_timesheetin",
                new SqlParameter("@start", dtStart.Date), new SqlParameter("@end", dtEnd.Date.AddDays(1)));
        }

        private static string EmployeeName(DataRow row)
        {
            // DBNull names concatenate as empty text, and Trim drops the space left when either
            // part is empty.
            return (row["employee_employeefirstname"] + " " + row["employee_employeelastname"]).Trim();
        }

        /// <summary>Hours from in to out; an entry still open has none.</summary>
        private static decimal Hours(DataRow row)
        {
            if (row["timesheet_timesheetout"] == DBNull.Value)
                return 0m;
            // The TimeSpan's fractional hours are cast to decimal, so 08:00 to 16:30 gives 8.5.
            return (decimal)((DateTime)row["timesheet_timesheetout"] - (DateTime)row["timesheet_timesheetin"]).TotalHours;
        }

        private static bool IsApprovedWork(DataRow row)
        {
            // Exact, case-sensitive match on both values; work with any other status and every
            // time off type is excluded.
            return row["timesheet_type"].ToString() == "Work" && row["timesheet_status"].ToString() == "Approved";
        }

        private static DataTable NewReportTable(params object[] columns)
        {
            DataTable dt = new DataTable("Report");
            // Arguments alternate column name and type, so an odd count throws at columns[i + 1],
            // and a non-string name or a non-Type type throws on the cast.
            for (int i = 0; i < columns.Length; i += 2)
                dt.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return dt;
        }

        /// <summary>Each entry with its hours.</summary>
        private DataTable BuildDetailReport(DataTable dtTimesheets)
        {
            DataTable dt = NewReportTable("Employee", typeof(string), "Type", typeof(string), "Status", typeof(string),
                "In", typeof(DateTime), "Out", typeof(DateTime), "Hours", typeof(decimal));
            // An open entry's DBNull out time stays empty in the Out column, and its hours show as
            // 0.
            foreach (DataRow row in dtTimesheets.Rows)
                dt.Rows.Add(EmployeeName(row), row["timesheet_type"], row["timesheet_status"], row["timesheet_timesheetin"],
                    row["timesheet_timesheetout"], Math.Round(Hours(row), 2));
            return dt;
        }

        /// <summary>
        /// Per employee, the approved work hours and their pay. Of each day's hours, those up to
        /// the employee's work day hours are regular and paid the regular wage; the rest are
        /// overtime and paid the overtime wage.
        /// </summary>
        private DataTable BuildSummaryReport(DataTable dtTimesheets)
        {
            DataTable dt = NewReportTable("Employee", typeof(string), "Regular Hours", typeof(decimal), "Overtime Hours", typeof(decimal),
                "Regular Pay", typeof(decimal), "Overtime Pay", typeof(decimal), "Total Pay", typeof(decimal));

            // employees keeps the first approved row seen for each employee as the source of name,
            // wages and work day hours; days sums that employee's hours per calendar day of punch
            // in.
            Dictionary<int, DataRow> employees = new Dictionary<int, DataRow>();
            Dictionary<int, Dictionary<DateTime, decimal>> days = new Dictionary<int, Dictionary<DateTime, decimal>>();
            foreach (DataRow row in dtTimesheets.Rows)
            {
                if (!IsApprovedWork(row))
                    continue;
                int nEmployeeId = Convert.ToInt32(row["timesheet_employee_id"]);
                if (!employees.ContainsKey(nEmployeeId))
                {
                    employees.Add(nEmployeeId, row);
                    days.Add(nEmployeeId, new Dictionary<DateTime, decimal>());
                }
                // An entry is charged wholly to the day it starts, so a shift from 22:00 to 06:00
                // adds 8 hours to the first day.
                DateTime dtDay = ((DateTime)row["timesheet_timesheetin"]).Date;
                decimal dHours;
                // TryGetValue leaves dHours at 0 for a day not yet seen, so the day's first entry
                // simply stores its own hours.
                days[nEmployeeId].TryGetValue(dtDay, out dHours);
                days[nEmployeeId][dtDay] = dHours + Hours(row);
            }

            foreach (KeyValuePair<int, DataRow> employee in employees)
            {
                decimal dWorkdayHours = Convert.ToDecimal(employee.Value["employee_workdayhrs"]);
                decimal dRegular = 0m, dOvertime = 0m;
                // The split is per day, not per range: with 8 work day hours, days of 10 and 6
                // hours give 8 + 6 = 14 regular and 2 overtime, even though the two days total
                // exactly 16.
                foreach (decimal dHours in days[employee.Key].Values)
                {
                    dRegular += Math.Min(dHours, dWorkdayHours);
                    dOvertime += Math.Max(0m, dHours - dWorkdayHours);
                }
                // Each pay is rounded to cents before the two are added, so Total Pay equals the
                // sum of the amounts shown; at a regular wage of 15, 8 hours pay 120.00.
                decimal dRegularPay = Math.Round(dRegular * Convert.ToDecimal(employee.Value["employee_employeeregularwage"]), 2);
                decimal dOvertimePay = Math.Round(dOvertime * Convert.ToDecimal(employee.Value["employee_employeeovertimewage"]), 2);
                // Employees with no approved work in the range get no row.
                dt.Rows.Add(EmployeeName(employee.Value), Math.Round(dRegular, 2), Math.Round(dOvertime, 2), dRegularPay, dOvertimePay, dRegularPay + dOvertimePay);
            }
            return dt;
        }

        /// <summary>
        /// Each day's first punch in against the employee's shift start, in minutes late
        /// (negative when early). An entry that only continues the previous one past midnight is
        /// not a punch in.
        /// </summary>
        private DataTable BuildPunctualityReport(DataTable dtTimesheets)
        {
            DataTable dt = NewReportTable("Employee", typeof(string), "Date", typeof(DateTime), "Shift Start", typeof(string),
                "Punch In", typeof(DateTime), "Minutes Late", typeof(int), "Punctuality", typeof(string));

            // seen holds "id|yyyyMMdd" keys, so only the first counted entry of each employee and
            // day makes a row; lastOut and nLastEmployeeId describe the previous counted entry.
            HashSet<string> seen = new HashSet<string>();
            object lastOut = null;
            int nLastEmployeeId = -1;
            foreach (DataRow row in dtTimesheets.Rows)
            {
                // Work with any status except Rejected counts here, unlike the summary, which
                // needs Approved.
                if (row["timesheet_type"].ToString() != "Work" || row["timesheet_status"].ToString() == "Rejected")
                    continue;
                int nEmployeeId = Convert.ToInt32(row["timesheet_employee_id"]);
                DateTime dtIn = (DateTime)row["timesheet_timesheetin"];
                // A continuation is an entry of the same employee that starts exactly when the
                // previous counted entry ended; a previous entry with a DBNull out time never
                // matches because the is check fails.
                bool bContinued = nEmployeeId == nLastEmployeeId && lastOut is DateTime && (DateTime)lastOut == dtIn;
                // Updated before the skip below, so a chain of continuations is followed entry by
                // entry.
                lastOut = row["timesheet_timesheetout"];
                nLastEmployeeId = nEmployeeId;
                // Because rows are ordered by employee and time, seen.Add fails for every later
                // entry of the same day, so only the earliest counts.
                if (bContinued || !seen.Add(nEmployeeId + "|" + dtIn.Date.ToString("yyyyMMdd")))
                    continue;

                DateTime dtShiftStart = (DateTime)row["employee_shiftstart"];
                // Only times of day are compared, so the shift start's date part is ignored. A
                // 09:00 shift with a 09:07:40 punch gives 7.67, rounded to 8 and Late; a punch at
                // 08:59:40 gives -0.33, rounded to 0 and On Time. Math.Round rounds to even by
                // default, so exactly 0.5 gives 0.
                int nMinutesLate = (int)Math.Round((dtIn.TimeOfDay - dtShiftStart.TimeOfDay).TotalMinutes);
                dt.Rows.Add(EmployeeName(row), dtIn.Date, dtShiftStart.ToShortTimeString(), dtIn, nMinutesLate, nMinutesLate > 0 ? "Late" : "On Time");
            }
            return dt;
        }

        /// <summary>
        /// Each employee's status now: the type of an approved time off that covers this moment
        /// (as frmMain sees it), otherwise the punch status and its date.
        /// </summary>
        private DataTable BuildEmployeeStatusReport()
        {
            DataTable dt = NewReportTable("Employee", typeof(string), "Username", typeof(string), "Status", typeof(string), "Since", typeof(DateTime));
            // The same filter is reused for the second query, with the column renamed to
            // timesheet_employee_id by the Replace.
            string strEmployee = m_nEmployeeId > 0 ? " AND employee_employee_id = @employeeId" : "";
            DataTable dtEmployees = Fill("SELECT employee_employee_id, employee_employeefirstname, employee_employeelastname, employee_employeeusername, " +
                "employee_employeestatus, employee_employeestatusdate FROM employee WHERE employee_hidden = 0" + strEmployee +
                " ORDER BY employee_employeelastname, employee_employeefirstname");
            // Entries are in the employee's local time; a day either side of now covers every UTC offset.
            DateTime dtUtcNow = DateTime.UtcNow;
            // Loads only approved non-Work entries that overlap now plus or minus one day; the
            // exact check against now is made in UTC below.
            DataTable dtLeaves = Fill("SELECT timesheet_employee_id, timesheet_type, timesheet_timesheetin, timesheet_timesheetout, timesheet_utcoffset, timesheet_utcoffsetout " +
                "FROM timesheet WHERE timesheet_status = 'Approved' AND timesheet_type <> 'Work' AND timesheet_timesheetin <= @until AND timesheet_timesheetout >= @since" +
                strEmployee.Replace("employee_employee_id", "timesheet_employee_id"),
                new SqlParameter("@since", dtUtcNow.AddDays(-1)), new SqlParameter("@until", dtUtcNow.AddDays(1)));

            foreach (DataRow employee in dtEmployees.Rows)
            {
                object status = employee["employee_employeestatus"];
                object since = employee["employee_employeestatusdate"];
                foreach (DataRow leave in dtLeaves.Rows)
                {
                    // Stored local times become UTC by subtracting the offset hours, so an in time
                    // of 10:00 at offset 2 is 08:00 UTC. The in and out times each use their own
                    // offset.
                    DateTime dtFrom = ((DateTime)leave["timesheet_timesheetin"]).AddHours(-Convert.ToDouble(leave["timesheet_utcoffset"]));
                    DateTime dtTo = ((DateTime)leave["timesheet_timesheetout"]).AddHours(-Convert.ToDouble(leave["timesheet_utcoffsetout"]));
                    // There is no break, so when several leaves cover now, the last one in the
                    // table's order wins; Since then shows that leave's local in time.
                    if (Convert.ToInt32(leave["timesheet_employee_id"]) == Convert.ToInt32(employee["employee_employee_id"]) && dtFrom <= dtUtcNow && dtUtcNow <= dtTo)
                    {
                        status = leave["timesheet_type"];
                        since = leave["timesheet_timesheetin"];
                    }
                }
                // An employee with no covering leave keeps the stored status and status date.
                dt.Rows.Add(EmployeeName(employee), employee["employee_employeeusername"], status, since);
            }
            return dt;
        }

        /// <summary>The time off entries (every type but Work) with their status.</summary>
        private DataTable BuildOffDayRequestsReport(DataTable dtTimesheets)
        {
            DataTable dt = NewReportTable("Employee", typeof(string), "Type", typeof(string), "From", typeof(DateTime),
                "To", typeof(DateTime), "Status", typeof(string));
            // Time off of every status, including rejected, is listed.
            foreach (DataRow row in dtTimesheets.Rows)
                if (row["timesheet_type"].ToString() != "Work")
                    dt.Rows.Add(EmployeeName(row), row["timesheet_type"], row["timesheet_timesheetin"], row["timesheet_timesheetout"], row["timesheet_status"]);
            return dt;
        }

        private void RefreshReport()
        {
            // Only the dates are compared, so an equal start and end is allowed and reports one
            // day.
            if (dateEditStart.DateTime.Date > dateEditEnd.DateTime.Date)
            {
                XtraMessageBox.Show("End date must be greater than or equal to the start date", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                // A failure while querying or building is reported below as a connection failure
                // with the exception's message, and the grid keeps its previous data source.
                gridControlReport.DataSource = GenerateReport(dateEditStart.DateTime, dateEditEnd.DateTime);
                // Every run of a report has the same columns.
                if (gridViewReport.Columns.Count == 0)
                    gridViewReport.PopulateColumns();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Could not generate the report. Could not connect to the database.\n\nError: " + ex.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Restored in finally, so the wait cursor ends after both success and failure.
                Cursor = Cursors.Default;
            }
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void frmGeneratePayrollReports_Load(object sender, EventArgs e)
        {
            // Runs the first report with the default dates set in the constructor.
            RefreshReport();
        }

        private void simpleButtonGenerate_Click(object sender, EventArgs e)
        {
            RefreshReport();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
