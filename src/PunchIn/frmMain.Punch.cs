/*
 * Records punch-in and punch-out rows, shows each employee's status in the buttons and status bar,
 * loads the employee list in the background, and routes ribbon commands to dialogs. A punch starts
 * in ProcessPunchInOut, which checks the dropdown selection, the stored status and the password.
 * It then calls PunchInOut to write the timesheet row, and UpdateCheckInOut redraws the controls.
 * RefreshData starts backgroundRefreshData: its DoWork fills dtEmployeeTemp off the UI thread, and
 * its completion handler merges that table into punchClockDataSet on the UI thread. Forms meant
 * only for employees open through ShowFormAfterLogin, which logs the user in either by biometrics
 * or by the dropdown employee and a password dialog.
 */
using DevExpress.XtraEditors;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Forms;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace PunchIn
{
    public partial class frmMain : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Private methods
        /// <summary>
        /// Handles a punch request, where strInOut is the status the employee wants to reach ("In"
        /// or "Out"). Returns true only when the password matches and PunchInOut has run; every
        /// other path returns false. Connection failures in either block are reported through
        /// NotifyConnectionFailed rather than thrown.
        /// </summary>
        private bool ProcessPunchInOut(string strInOut)
        {
            // Starts at -1, which UpdateCheckInOut treats as no valid employee and answers by
            // locking the buttons.
            int nEmployeeId = -1;

            try
            {
                // A null, DBNull or empty-text EditValue all count as no employee selected.
                if (gridLookUpEditUsername.EditValue == null || gridLookUpEditUsername.EditValue == DBNull.Value || gridLookUpEditUsername.EditValue.ToString() == "")
                {
                    XtraMessageBox.Show("Please select an employee prior to punching in or out.", "Select an employee");
                    // Clears the password box and redraws the buttons, so the screen matches the
                    // empty selection before returning.
                    ResetPassword(true);
                    UpdateCheckInOut(EmployeeDropdownId);
                    return false;
                }
                nEmployeeId = EmployeeDropdownId;
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
                return false;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                // Logs the source, stack trace and message as one text.
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR);
                this.Cursor = Cursors.Default;
            }

            try
            {
                // The buttons are locked before the status query. Each non-exception branch below
                // ends with UpdateCheckInOut, which turns back on the button that fits the fresh
                // status.
                LockCheckInOut();

                DateTime dtTemp;
                // The stored status is read again at punch time, because the screen may be stale
                // if the employee punched from another machine.
                string strStatus = GetEmployeeStatus(nEmployeeId, out dtTemp);

                // A status equal to the requested action means the punch already happened, for
                // example asking for "In" while the stored status is already "In". The screen is
                // refreshed and nothing is written.
                if (strStatus == strInOut)
                {
                    UpdateCheckInOut(nEmployeeId);
                    XtraMessageBox.Show("Warning!! You have already checked '" + strStatus + "' on another computer.\nYour status will now be updated automatically.", "Status change warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
                else if (strStatus == "Vacation")
                {
                    UpdateCheckInOut(nEmployeeId);
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show("The current user is on vacation.\nYour status will now be updated automatically.", "Status change warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
                else if (strStatus == "Holiday")
                {
                    UpdateCheckInOut(nEmployeeId);
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show("The current user is on holiday.\nYour status will now be updated automatically.", "Status change warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
                else if (strStatus == "Sick")
                {
                    UpdateCheckInOut(nEmployeeId);
                    this.Cursor = Cursors.Default;
                    XtraMessageBox.Show("The current user is on sick leave.\nYour status will now be updated automatically.", "Status change warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }

                // The password is checked only after the status checks pass, so a blocked status
                // rejects the punch even when the password is correct.
                if (VerifyPassword(nEmployeeId, txtPassword.Text) == true)
                {
                    // The returned punch time is not used here; UpdateCheckInOut reads the new
                    // time back from the stored status.
                    PunchInOut(nEmployeeId, strInOut);

                    // The password is cleared after a successful punch, so the next person must
                    // enter their own.
                    ResetPassword(true);
                    UpdateCheckInOut(nEmployeeId);

                    return true;
                }
                else
                {
                    // A wrong password writes nothing and clears the box so the user can try
                    // again.
                    XtraMessageBox.Show("Incorrect password. Please try again.", "Incorrect Password", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    ResetPassword(true);

                    UpdateCheckInOut(nEmployeeId);

                    return false;
                }
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure, such as a SQL error thrown back out of PunchInOut, ends up
                // here: it is logged with FORM_LOAD_ERROR and shown to the user, and the method
                // returns false.
                this.Cursor = Cursors.Default;

                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.EXCEPTION, EventType.FORM_LOAD_ERROR);
                XtraMessageBox.Show("Could not process punch in our punch out. Could not connect to database or " +
                    "a data consistency error has occurred.\n\n" + "Error: " + ex.Message, "Process Punch In", MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return false;
            }
        }

        // Method to update the UI controls base on the status of the employee selected.
        private void UpdateCheckInOut(int nEmployeeId)
        {
            // If the employee is not valid, lock the UI.
            if (nEmployeeId < 1)
            {
                // UpdateEmployeeStatus passes -1 for an empty dropdown, so this branch covers both
                // the empty selection and IDs that are not positive.
                LockCheckInOut();
                return;
            }

            DateTime dt;
            // Returns the status text and, through out, the time of the last punch.
            String strStatus = GetEmployeeStatus(nEmployeeId, out dt);
            string strPunchTime;
            // A last-punch time equal to this sentinel means no punch is recorded, and it is shown
            // as "N/A".
            DateTime dtNone = new DateTime(1900, 1, 1);
            if (dt == dtNone)
                strPunchTime = "N/A";
            else
                strPunchTime = dt.ToString();


            // Leave statuses lock both punch buttons; only "Out" and "In" enable exactly one of
            // them.
            if (strStatus == "Vacation")
            {
                barPunchStatus.Caption = "Current user is on vacation.";
                barPunchStatus.Glyph = PunchClock.airplane;
                LockCheckInOut();
            }
            else if (strStatus == "Sick")
            {
                barPunchStatus.Caption = "Current user is on sick leave.";
                barPunchStatus.Glyph = PunchClock.first_aid;
                LockCheckInOut();
            }
            else if (strStatus == "Holiday")
            {
                barPunchStatus.Caption = "Current user is on holiday.";
                barPunchStatus.Glyph = PunchClock.angel;
                LockCheckInOut();
            }
            else if (strStatus == "Out")
            {
                // An employee who is out may only punch in.
                barPunchStatus.Caption = "Last Out: " + strPunchTime;
                btnPunchIn.Enabled = true;
                btnPunchOut.Enabled = false;

                barPunchStatus.Glyph = PunchClock.bullet_square_red;
            }
            else if (strStatus == "In")
            {
                // An employee who is in may only punch out.
                barPunchStatus.Caption = "Last In: " + strPunchTime;
                btnPunchIn.Enabled = false;
                btnPunchOut.Enabled = true;

                barPunchStatus.Glyph = PunchClock.bullet_triangle_green;
            }
            else
            {
                // An unrecognised or empty status is treated like "Out": punch-in is enabled and
                // the glyph is left as it was.
                barPunchStatus.Caption = "No status for current user.";
                btnPunchIn.Enabled = true;
                btnPunchOut.Enabled = false;
            }

            // The cursor is reset here because callers set the wait cursor before the status
            // query.
            this.Cursor = Cursors.Default;
        }

        // Method to punch in/out
        DateTime PunchInOut(int nEmployeeid, string strTimesheetinout)
        {
            double dUtcOffset;
            DateTime dtCurrentTime = new DateTime();

            // Returns the offset stored with the punch and, through ref, sets dtCurrentTime, which
            // becomes the punch time that is written and returned.
            dUtcOffset = TimeFlow.Framework.Employees.GetEmployeeUTCOffsetByCurrentServerUTCDateTime(nEmployeeid, Globals.Gl.ConnectionString, ref dtCurrentTime);

            string strSQL;

            //
            // Get the current computer name
            //
            string strSource;
            // The machine name is stored as the punch's computer column and is also used for the
            // DNS lookup below.
            strSource = System.Environment.MachineName;

            //
            // Get the IP address of the machine that's referencing our service
            //
            // Only the first four bytes are read. The returned array must hold at least four, or
            // an IndexOutOfRangeException is thrown before any SQL runs.
            byte[] ipvalues = Valrovio.Network.DnsHelper.getIPAddress(strSource);
            string strIPAddress = Valrovio.Network.IPHelper.getFullIpByNumeric(ipvalues[0], ipvalues[1], ipvalues[2], ipvalues[3]);



            if (strTimesheetinout == "In")
            {
                // A punch-in adds a new approved, paid "Work" row. Its out-time stays null until
                // the matching punch-out.
                strSQL =
                    " INSERT INTO timesheet " +
                    " (timesheet_type, timesheet_paid, timesheet_status, timesheet_employee_id, timesheet_timesheetin, timesheet_computerin, timesheet_ipaddressin, timesheet_utcoffset) " +
                    " VALUES ( 'Work', 1, 'Approved', @employeeId, @punchTime, @computer, @ipAddress, @utcOffset )";
            }
            else
            {
                // A punch-out fills the out-fields of every row for this employee whose out-time
                // is still null, and approves those rows.
                strSQL =
                    " UPDATE timesheet " +
                    " SET timesheet_status = 'Approved', timesheet_utcoffsetout = @utcOffset" +
                    ",     timesheet_timesheetout = @punchTime" +
                    ",     timesheet_computerout = @computer" +
                    ",     timesheet_ipaddressout = @ipAddress" +
                    " WHERE (timesheet_timesheetout is null) " +
                    " AND timesheet_employee_id = @employeeId";
            }

            SqlConnection csDB = new SqlConnection(Globals.Gl.ConnectionString);
            SqlCommand csCommand = new SqlCommand(strSQL, csDB);
            csCommand.Parameters.AddWithValue("@employeeId", nEmployeeid);
            // The time is sent as text in the en-US general pattern (month/day/year, 12-hour time
            // with AM/PM), so the text does not depend on the local culture settings.
            csCommand.Parameters.AddWithValue("@punchTime", dtCurrentTime.ToString("G", new CultureInfo("en-US").DateTimeFormat));
            // A null computer or IP is sent as DBNull.Value, because AddWithValue cannot send a
            // null value.
            csCommand.Parameters.AddWithValue("@computer", (object)strSource ?? DBNull.Value);
            csCommand.Parameters.AddWithValue("@ipAddress", (object)strIPAddress ?? DBNull.Value);
            csCommand.Parameters.AddWithValue("@utcOffset", dUtcOffset);

            try
            {
                csDB.Open();
                csCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Only an exception whose message exactly matches this text gets the explanatory
                // dialog. In that case the method goes on and returns dtCurrentTime even though no
                // row was written.
                if (ex.Message == "Could not process transaction, there is a transaction with a date greater than the one being processed")
                {
                    XtraMessageBox.Show("Could not process your transaction. There may have been a previous entry that has a date posted greater " +
                        "than the current entry date.\n" +
                        "This may have been caused by a date/time change on the server. " +
                        "Please have the administrator check/modify the timesheet entries by viewing the timesheet table.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    throw ex;
                }
            }
            finally
            {
                // The connection and command are released whether or not the query succeeded.
                csDB.Close();
                csDB.Dispose();
                csCommand.Dispose();
            }

            return dtCurrentTime;
        }

        // Exit the application
        void ExitApplication()
        {
            Close();
        }

        /// <summary>
        /// Refreshes the punch buttons for the dropdown's current employee. Returns true only when
        /// an employee is selected and the refresh did not throw; an empty dropdown locks the
        /// buttons and ends at the final return false.
        /// </summary>
        private bool UpdateEmployeeStatus()
        {
            try
            {
                if (gridLookUpEditUsername.EditValue == null || gridLookUpEditUsername.EditValue == DBNull.Value || gridLookUpEditUsername.EditValue.ToString() == "")
                {
                    UpdateCheckInOut(-1);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    // The unboxing cast needs EditValue to hold an int; any other type throws and
                    // is logged by the generic catch below.
                    UpdateCheckInOut((int)gridLookUpEditUsername.EditValue);
                    this.Cursor = Cursors.Default;

                    return true;
                }
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
                return false;
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR);
                this.Cursor = Cursors.Default;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Reloads the employee list. The connect and registration buttons are locked at once and
        /// unlocked only in the success path of backgroundRefreshData_RunWorkerCompleted.
        /// </summary>
        private void RefreshData()
        {
            LockConnectRegistrationButtons(true);

            // The IsBusy check keeps a second reload from starting while one is running, since
            // RunWorkerAsync throws on a busy worker.
            if (!backgroundRefreshData.IsBusy)
            {
                employeeTableAdapter.InitializeGlobals();

                barStatusPanel.Caption = "Connecting to server...";
                // The adapter's connection is pointed at the current connection string before each
                // load, so a changed server setting takes effect on reconnect.
                employeeTableAdapter.DataAdapter.SelectCommand.Connection.ConnectionString = Globals.Gl.ConnectionString;

                backgroundRefreshData.RunWorkerAsync();
            }
        }

        private void SetApplicationTitle()
        {
            // The caption is used as a format string whose {0} receives the APP.TITLE value, and
            // the result replaces the caption.
            ribbon.ApplicationCaption = String.Format(ribbon.ApplicationCaption, Globals.Gl.Get("APP.TITLE"));
        }

        /// <summary>
        /// Forces the user settings to load. If the settings file cannot be read, the user is told,
        /// the file is deleted, the event is logged and the process is ended, so the next start
        /// builds fresh settings.
        /// </summary>
        private void HandleUserSettings()
        {
            try
            {
                // call this setting here to affirm existing user settings
                string strThemeId = PunchIn.Properties.Settings.Default.frmmain_theme;
            }
            catch (ConfigurationErrorsException ex)
            {
                try
                {
                    // The failing file name comes from the inner exception. If that exception is
                    // not a ConfigurationErrorsException, the cast throws and the inner catch only
                    // logs it.
                    string strFilename = ((ConfigurationErrorsException)ex.InnerException).Filename;
                    XtraMessageBox.Show(string.Format(
                        "{0} has detected that your user settings file has become corrupted. " +
                        "\nThis may be due to a computer crash, power failure, or improper exiting of the program." +
                        "\n{0} must reset your user settings then exit in order to run." +
                        "\nPlease restart the application after clicking OK." +
                        "\n\nNo information will be lost besides the current user's preferences (ex. Theme/Skin).",
                        Globals.Gl.Get("APP.TITLE")), "Corrupt user settings", MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                    File.Delete(strFilename);

                    // The recovery is logged before Kill, because Kill ends the process at once
                    // with no normal shutdown.
                    Logger.PostToWebAndEventLog(
                        EventLogEntryType.Warning, "Corrupted file recovered:" + strFilename + " " + ex.Message);

                    Process.GetCurrentProcess().Kill();
                }
                catch (Exception ex2)
                {
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex2);
                }
            }
        }

        #endregion

        #region Background worker verify registration
        private void backgroundVerifyRegistration_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
        private void backgroundVerifyRegistration_DoWork(object sender, DoWorkEventArgs e)
        {

        }
        #endregion

        #region Background worker Refresh Data
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the worker thread. It fills dtEmployeeTemp rather than the bound dataset and
        /// passes success or failure to the completion handler through e.Result.
        /// </summary>
        private void backgroundRefreshData_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this.employeeTableAdapter.Fill(dtEmployeeTemp);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR);

                // Controls are touched only through Invoke because this code does not run on the
                // UI thread.
                this.Invoke(new MethodInvoker(() => SetCursorWait(false)));
                this.Invoke(new MethodInvoker(() => LockForm(true)));
                this.Invoke(new MethodInvoker(() => barStatusPanel.Caption = "Could not connect to database."));

                e.Result = false;
                return;
            }

            e.Result = true;
        }

        private void backgroundRefreshData_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Result always holds a bool set by DoWork, which catches its own exceptions.
            if (!((Boolean)e.Result))
            {
                barStatusPanel.Caption = "Failed to connect to server. Click the 'Connect to Server' to retry.";
                return;
            }

            try
            {
                // The bound table is cleared before the merge so that rows missing from the new
                // load do not stay behind.
                punchClockDataSet.employee.Clear();
                punchClockDataSet.employee.Merge(dtEmployeeTemp);
                UpdateEmployeeStatus();
            }
            catch (Exception ex)
            {
                barStatusPanel.Caption = "Failed to retrieve employee records.";
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR);

                SetCursorWait(false);
                LockForm(true);
                return;
            }

            // The form is unlocked only after the merge and status refresh succeed.
            LockForm(false);
            employeeTableAdapter.Fill(punchClockDataSet.employee);
            LockConnectRegistrationButtons(false);

            if (connectionManager1.EnableInternetLogin)
            {
                PostStatus(String.Format("Connection to '{0}' online account succeeded.", connectionManager1.AccountName), PunchClock.bullet_ball_glass_green);
            }
            else
            {
                PostStatus("Connection to server '" + Globals.Gl.Server + "' succeeded.", PunchClock.bullet_ball_glass_green);
            }

            try
            {
                // Biometric devices start only after a successful connection. A missing native
                // library is shown to the user, and the form stays usable.
                this.InitializeBiometricDevices();
            }
            catch (DllNotFoundException ex)
            {
                MessageBox.Show("Failed Initializing Biometric" + ex.Message);
            }
        }

        #endregion

        private void SetCursorWait(bool ShowWait)
        {
            if (ShowWait)
                this.Cursor = Cursors.WaitCursor;
            else
                this.Cursor = Cursors.Default;
        }

        private void timerClock_Tick(object sender, EventArgs e)
        {
            // Both clock labels show the local machine time, not the server time used for punches.
            labelClock.Text = System.DateTime.Now.ToString();
            labelClockBiometric.Text = System.DateTime.Now.ToString();
        }

        private void toolStripMenuReconnect_Click(object sender, EventArgs e)
        {
        }

        private void barReconnect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Retries the connection with the same background reload used at other times.
            RefreshData();
        }

        private void barRestoreDB_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                frmBackupRestore f = new frmBackupRestore(Globals.Gl.GetConfiguration(), "Restore");
                f.ShowDialog(this);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR, EventType.FORM_LOAD_ERROR);
            }
        }

        /// <summary>
        /// List positions 0 to 4 open the report form for Detail, Summary, Punctuality, Employee
        /// Status and Off Day Requests; any other index does nothing. Each branch resets the wait
        /// cursor on every path.
        /// </summary>
        private void barListReport_ListItemClick(object sender, DevExpress.XtraBars.ListItemClickEventArgs e)
        {
            if (e.Index == 0)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    frmGeneratePayrollReports f = new frmGeneratePayrollReports("Detail");
                    f.Show();
                    this.Cursor = Cursors.Default;
                }
                catch (FailedConnectionException)
                {
                    this.Cursor = Cursors.Default;
                    NotifyConnectionFailed();
                }
                catch (Exception ex)
                {
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    this.Cursor = Cursors.Default;
                }
            }
            else if (e.Index == 1)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    frmGeneratePayrollReports f = new frmGeneratePayrollReports("Summary");
                    f.Show();
                    this.Cursor = Cursors.Default;
                }
                catch (FailedConnectionException)
                {
                    this.Cursor = Cursors.Default;
                    NotifyConnectionFailed();
                }
                catch (Exception ex)
                {
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    this.Cursor = Cursors.Default;
                }
            }
            else if (e.Index == 2)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    frmGeneratePayrollReports f = new frmGeneratePayrollReports("Punctuality");
                    f.Show();
                    this.Cursor = Cursors.Default;
                }
                catch (FailedConnectionException)
                {
                    this.Cursor = Cursors.Default;
                    NotifyConnectionFailed();
                }
                catch (Exception ex)
                {
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    this.Cursor = Cursors.Default;
                }
            }
            else if (e.Index == 3)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    frmGeneratePayrollReports f = new frmGeneratePayrollReports("Employee Status");
                    f.Show();
                    this.Cursor = Cursors.Default;
                }
                catch (FailedConnectionException)
                {
                    this.Cursor = Cursors.Default;
                    NotifyConnectionFailed();
                }
                catch (Exception ex)
                {
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    this.Cursor = Cursors.Default;
                }
            }
            else if (e.Index == 4)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    frmGeneratePayrollReports f = new frmGeneratePayrollReports("Off Day Requests");
                    f.Show();
                    this.Cursor = Cursors.Default;
                }
                catch (FailedConnectionException)
                {
                    this.Cursor = Cursors.Default;
                    NotifyConnectionFailed();
                }
                catch (Exception ex)
                {
                    Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                    this.Cursor = Cursors.Default;
                }
            }
        }

        private void barPendingRequests_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmManageTimesheets f = new frmManageTimesheets("ShowAllPending");
            f.Show();
        }

        private void barLogout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EnableAdminMenus(false);
            // Logging out only hides the admin menus and clears the flag; it opens no dialog.
            _isAdminLoggedIn = false;
        }

        private void barEnterKey_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                VerifyRegistration(true);
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        /// <summary>
        /// Asks for the administrator password only when an "adminpassword" setting exists;
        /// otherwise admin menus are enabled at once.
        /// </summary>
        private void barLogin_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                frmAdminLogin f = new frmAdminLogin(Globals.Gl.GetConfiguration());

                if (!(dbappsettings.GetSetting("adminpassword", null) == null))
                {
                    DialogResult dr = f.ShowDialog(this);
                    // OK enables admin mode and Abort reports a wrong password. Any other result,
                    // such as Cancel, leaves the current admin state unchanged.
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        EnableAdminMenus(true);
                        _isAdminLoggedIn = true;
                    }
                    else if (dr == System.Windows.Forms.DialogResult.Abort)
                    {
                        XtraMessageBox.Show("Invalid password. Please enter the correct administrator password.", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        EnableAdminMenus(false);
                        _isAdminLoggedIn = false;
                    }
                }
                else
                {
                    EnableAdminMenus(true);
                    _isAdminLoggedIn = true;
                }
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void barPurchaseKey_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string subscribeUrl = "";
            try
            {
                // The URL is read inside the try, so a failure to read it is logged in the same
                // way as a failure to launch it.
                subscribeUrl = Globals.REGISTRATION.SUBSCRIBEURL;
                Process.Start(subscribeUrl);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR);
                XtraMessageBox.Show("Could not open URL: " + subscribeUrl, "Registration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void barDepartments_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                frmDepartment f = new frmDepartment();
                f.ShowDialog();
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void barConfigurationWizard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowWizard();
        }

        private void barViewOffDaysStatus_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowGeneratePayrollForm("Off Day Requests");
        }

        private void ribbon_Click(object sender, EventArgs e)
        {
        }

        private void barEmployeeType_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                frmEmployeeType f = new frmEmployeeType();
                f.ShowDialog();
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void barRequestHoliday_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowTimeOffLeaveForm("Holiday");
        }

        private void barRequestSick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowTimeOffLeaveForm("Sick");
        }

        /// <summary>
        /// Opens formToOpen for a logged-in employee. The form must implement
        /// IFormRequiringUserLogin&lt;int&gt;, or the cast throws before any dialog appears.
        /// Callers catch that exception and log it.
        /// </summary>
        private void ShowFormAfterLogin(Form formToOpen)
        {
            // biometric implementation
            Valrovio.VisualFramework.Forms.Abstract.IFormRequiringUserLogin<int>
                   login_handlingform = (Valrovio.VisualFramework.Forms.Abstract.IFormRequiringUserLogin<int>)formToOpen;

            if (IsInBiometricMode)
            {
                // Capture is stopped while the biometric login dialog owns the device and is
                // restarted whatever the result.
                StopCapture();

                frmEmployeeBiometricLogin frm = new frmEmployeeBiometricLogin(_templates);

                DialogResult res = frm.ShowDialog();
                StartCapture();

                if (DialogResult.OK == res)
                {
                    this.Cursor = Cursors.WaitCursor;
                    int employeeId = frm.EmployeeId;
                    login_handlingform.SetUserLoginId(employeeId);

                    // After a biometric login the form is shown modelessly and not disposed here;
                    // only a cancelled login disposes it.
                    formToOpen.Show();

                    ResetPassword(true);
                    this.Cursor = Cursors.Default;
                }
                else
                {
                    formToOpen.Dispose();
                }
                frm.Dispose();
            }
            else
            {
                // In password mode the employee comes from the dropdown, so a selection is needed
                // before the login dialog opens.
                if (!EmployeeDropdownHasValue)
                {
                    XtraMessageBox.Show("You must select a username from the dropdown before clicking this option.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                frmEmployeeLogin employeeLogin = new frmEmployeeLogin((int)gridLookUpEditUsername.EditValue);
                if (employeeLogin.ShowDialog() == DialogResult.OK)
                {
                    login_handlingform.SetUserLoginId(EmployeeDropdownId);
                    // Shown modally, so the Dispose below runs only after the user closes the
                    // form; on a failed login it is disposed without being shown.
                    formToOpen.ShowDialog(this);
                }
                else
                {
                    XtraMessageBox.Show("Incorrect Login.", "Login", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                formToOpen.Dispose();
                employeeLogin.Dispose();
            }
        }

        /// <summary>
        /// Opens the time-off request form for the given type after an employee login, and reports
        /// connection failures and other errors from that flow.
        /// </summary>
        private void ShowTimeOffLeaveForm(string timeOffType)
        {
            try
            {
                ShowFormAfterLogin(new frmTimeoffLeave(timeOffType));
            }
            catch (FailedConnectionException)
            {
                this.Cursor = Cursors.Default;
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Opens the report form of the given type after an employee login, unlike
        /// barListReport_ListItemClick, which opens report forms without one.
        /// </summary>
        private void ShowGeneratePayrollForm(string reportType)
        {
            try
            {
                ShowFormAfterLogin(new frmGeneratePayrollReports(reportType));
            }
            catch (FailedConnectionException)
            {
                this.Cursor = Cursors.Default;
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                this.Cursor = Cursors.Default;
            }
        }

        private void barViewMyHours_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowGeneratePayrollForm("Detail");
        }

        private void barPreferences_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                frmPreference f = new frmPreference();
                f.ShowDialog();
            }
            catch (FailedConnectionException)
            {
                this.Cursor = Cursors.Default;
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                this.Cursor = Cursors.Default;
            }
        }
    }
}
