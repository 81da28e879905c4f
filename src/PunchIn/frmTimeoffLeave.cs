/*
 * Collects a date range for a time-off request and writes it to the timesheet table. The
 * constructor fixes the request type and defaults both dates to today. The caller must call
 * SetUserLoginId before the user submits; until then the employee id stays -1 and Submit refuses.
 * Submit checks the login and the dates, calls RequestTimeOff, and on success closes with
 * DialogResult.OK. Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Valrovio.VisualFramework.Forms.Abstract;

namespace PunchIn
{
    /// <summary>
    /// The logged-in employee asks for time off (Vacation, Sick or Holiday) from a start to an end
    /// date. The request is written as a Pending timesheet entry of that type, which an
    /// administrator approves or rejects in frmManageTimesheets.
    /// </summary>
    public partial class frmTimeoffLeave : XtraForm, IFormRequiringUserLogin<int>
    {
        #region Variable Declarations

        /// <summary>
        /// Used in the captions, the confirmation message and the timesheet_type column.
        /// </summary>
        private string m_strTimeOffType;
        /// <summary>
        /// Stays -1 until SetUserLoginId runs; Submit rejects any value below 1.
        /// </summary>
        private int m_nEmployeeId = -1;

        #endregion

        public frmTimeoffLeave(string timeOffType)
        {
            InitializeComponent();
            m_strTimeOffType = timeOffType;
            Text = "Request " + timeOffType;
            labelControlTitle.Text = "Request " + timeOffType + " from:";
            // With both dates set to today, a one-day request needs no edits.
            dateEditStart.EditValue = DateTime.Today;
            dateEditEnd.EditValue = DateTime.Today;
        }

        /// <summary>
        /// Comes from IFormRequiringUserLogin&lt;int&gt;; the id goes into timesheet_employee_id.
        /// </summary>
        public void SetUserLoginId(int userLoginId)
        {
            m_nEmployeeId = userLoginId;
        }

        #region Code

        /// <summary>
        /// Writes one Pending entry of the requested type from the start of dtStart to the
        /// midnight that ends dtEnd; the server splits it into one entry a day. The UTC offsets
        /// are the employee's time zone's at each end.
        /// </summary>
        private void RequestTimeOff(DateTime dtStart, DateTime dtEnd)
        {
            // Only the date part of each picker value is kept. For a start on day D and an end on
            // day D+2, dtIn is D at 00:00 and dtOut is D+3 at 00:00, so the whole last day is
            // covered.
            DateTime dtIn = dtStart.Date;
            DateTime dtOut = dtEnd.Date.AddDays(1);
            // The two lookups use different local times, dtIn and dtOut, so the stored offsets can
            // differ.
            double dUtcOffset = TimeFlow.Framework.Employees.GetEmployeeUTCOffsetByLocalDateTime(dtIn, m_nEmployeeId, Globals.Gl.ConnectionString);
            double dUtcOffsetOut = TimeFlow.Framework.Employees.GetEmployeeUTCOffsetByLocalDateTime(dtOut, m_nEmployeeId, Globals.Gl.ConnectionString);

            // The using blocks dispose the connection even if the insert throws. Exceptions are
            // not caught here; they reach the Submit handler.
            using (SqlConnection conn = new SqlConnection(Globals.Gl.ConnectionString))
            using (SqlCommand cmd = new SqlCommand(
                "INSERT INTO timesheet (timesheet_type, timesheet_paid, timesheet_status, timesheet_employee_id, timesheet_timesheetin, timesheet_timesheetout, timesheet_utcoffset, timesheet_utcoffsetout) " +
                "VALUES (@type, 1, 'Pending', @employeeId, @timeIn, @timeOut, @utcOffset, @utcOffsetOut)", conn))
            {
                // The SQL fixes paid to 1 and status to 'Pending'. Only these six values vary per
                // request.
                cmd.Parameters.AddWithValue("@type", m_strTimeOffType);
                cmd.Parameters.AddWithValue("@employeeId", m_nEmployeeId);
                cmd.Parameters.AddWithValue("@timeIn", dtIn);
                cmd.Parameters.AddWithValue("@timeOut", dtOut);
                cmd.Parameters.AddWithValue("@utcOffset", dUtcOffset);
                cmd.Parameters.AddWithValue("@utcOffsetOut", dUtcOffsetOut);
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        #endregion

        #region Overridden Members and Event Handlers

        private void simpleButtonSubmit_Click(object sender, EventArgs e)
        {
            if (m_nEmployeeId < 1)
            {
                XtraMessageBox.Show("Please log in before requesting time off.", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // A null EditValue means a date was cleared. Only the .Date parts are compared, so an
            // equal start and end is accepted as a single day.
            if (dateEditStart.EditValue == null || dateEditEnd.EditValue == null || dateEditStart.DateTime.Date > dateEditEnd.DateTime.Date)
            {
                XtraMessageBox.Show("End date must be greater than or equal to the start date", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Any failure in the offset lookups or the insert shows its message and returns. The
            // form stays open, so the user can retry.
            try
            {
                RequestTimeOff(dateEditStart.DateTime, dateEditEnd.DateTime);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Could not submit your request.\n\nError: " + ex.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The message shows the dates as picked, not the widened dtOut.
            XtraMessageBox.Show("Your " + m_strTimeOffType.ToLower() + " request from " + dateEditStart.DateTime.ToShortDateString() + " to " +
                dateEditEnd.DateTime.ToShortDateString() + " has been submitted and is pending approval.", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Tells the caller of ShowDialog that the row was written.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
