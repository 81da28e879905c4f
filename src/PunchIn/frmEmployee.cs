using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using System.Data.SqlClient;
using System.Diagnostics;

using PunchIn.Globals;
using TimeZoneHelper = Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using PunchIn.Models;
using Valrovio.Biometric;
using Newtonsoft.Json;
using Valrovio.Database;

namespace PunchIn
{
    /// <summary>
    /// Windows form to add/update/delete employees in the TimeFlow database.
    /// Implements the RibbonForm to allow easy of use.
    /// </summary>
    public class frmEmployee : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Receives exceptions caught in the UI handlers; each handler first calls SetPrompt(false,
        /// "") and then sends the source, stack trace and message with LogType.EventLog.
        /// </summary>
        private Valrovio.Diagnostics.Logger logger;
        /// <summary>
        /// Variable used to track the current status of the form and its data.
        /// </summary>
        private string m_currenttag = "";

        /// <summary>
        /// Total employee license count, max int by default.
        /// </summary>
        private int employeeLicenses = int.MaxValue;

        /// <summary>
        /// Property that returns whether the BiometricManagement features are available for use.
        /// </summary>
        public bool EnableBiometricFields { get; set; }

        /// <summary>
        /// On form load the required information is loaded into memory from the database.
        /// First the employee type, department continer, and employee container tables are 
        /// filled out. Then, a check to see if the biometric integration is allowed is performed.
        /// If not, the biometric fields are hidden.
        /// </summary>
        private void frmEmployee_Load(object sender, EventArgs e)
        {
            // Setup fields for checking for free licenses
            var dbSettings = new Valrovio.Configuration.DBAppSettings(Globals.Gl.ConnectionString);
            string freeLicense = JsonConvert.SerializeObject(new TimeFlowLicense(1 ));
            // Reads the "datalicenses" setting; when the lookup returns its null default,
            // employeeLicenses keeps int.MaxValue.
            var licensesString = dbSettings.GetSetting("datalicenses", null);
            // Check if the current application has free licenses usable

            if (licensesString != null)
            {
                // The setting holds JSON for a TimeFlowLicense; an exception from deserializing it
                // is not caught here and ends the load.
                var license = JsonConvert.DeserializeObject<TimeFlowLicense>(licensesString);
                // Only a present Employees value replaces the default. A stored value of 0 or less
                // later switches the limit off, because RedirectOnLimitExceed only enforces it
                // when employeeLicenses > 0.
                if (license.Employees.HasValue)
                    // Set currently allowed employee license count in memory
                    this.employeeLicenses = license.Employees.Value;
            }

            // Try to run the reader
            try
            {
                // Init global accessor for Employee table adapter
                this.employeeTableAdapter.InitializeGlobals();

                // Init global accessor for Department table adapter
                this.departmentTableAdapter.InitializeGlobals();

                // Init global accessor for Employeetype table adapter
                this.employeetypeTableAdapter.InitializeGlobals();

                // Fill out the Department data
                this.departmentTableAdapter.Fill(this.punchClockDataSet.department);

                // Refreshes the cache in memory for employee type container.
                // Calls 'Fill' on the table adapter
                this.RefreshEmployeeType();

                // Fill out the Employee data
                this.employeeTableAdapter.Fill(this.dsEmployee.employee);
            }
            catch (Exception ex)
            {
                // Any failure while initializing adapters or filling tables surfaces as
                // FailedConnectionException, so the biometric hiding and time zone setup below do
                // not run for that load.
                throw new Valrovio.VisualFramework.Components.FailedConnectionException();
            }


            // EnableBiometricFields defaults to false, so the caller must set it before the form
            // loads for the fingerprint category row and the two biometric table columns to stay
            // visible.
            if (!EnableBiometricFields)
            {
                // Hiding the category row also hides its two child rows, the template and the
                // enable check box.
                categoryRowBiometric.Visible = false;
                // The table view columns are hidden separately because they do not belong to the
                // vertical grid's category.
                colemployee_biometricenabled.Visible = false;
                colemployee_biometrictemplate.Visible = false;
            }

            // Populate the accessor for timezones in the first GridControl repository item box to enable time zones.
            PopulateTimeZone(this.repositoryItemLookUpEditTimeZone);

            // Populate the accessor for timezones in the second GridControl repository item box to enable time zones.
            PopulateTimeZone(this.repositoryItemLookUpEditTimeZone1);
        }

        /// <summary>
        /// Initializes the components and the error logger.
        /// </summary>
        public frmEmployee()
        {
            // A required routine by Microsoft on constructing InitializeComponent
            InitializeComponent();
            // The logger is named after the first module of the executing assembly and takes its
            // mail server and report addresses from Globals.ERRORLOGGER. It is built with
            // LogType.Both, while the handlers in this form pass LogType.EventLog on each Send.
            logger = new Valrovio.Diagnostics.Logger(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].Name, Globals.ERRORLOGGER.SMTPSERVER, Globals.ERRORLOGGER.REPORTTOEMAIL, Globals.ERRORLOGGER.REPORTFROMEMAIL, Valrovio.Diagnostics.LogType.Both);
        }

        private void dataNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            vGridControl1.UpdateFocusedRecord();
        }

        private void repositoryItemButtonEdit1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
        }

        private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The first call opens PunchClock.chm, the HelpNamespace set in InitializeComponent,
            // at its table of contents; the second then jumps to the EditEmployees.htm topic.
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, "EditEmployees.htm");
        }

        private void barEditSearchEmployee_ShownEditor(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Resetting to -1 when the dropdown opens means that picking any employee id other
            // than -1 counts as a new value and raises EditValueChanged, even when the same
            // employee was chosen last time.
            barEditSearchEmployee.EditValue = -1;
        }

        /// <summary>
        /// Opens a new instance of the frmEmployeeType
        /// form and refreshes the memory row and cache.
        /// </summary>
        private void repositoryLookUpEmployeeTypeID_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // If the button index equals 1, the add new TimeFlow employee type form.
            // The form is shown and afterward the readding frontend cache is refreshed.
            if (e.Button.Index == 1)
            {
                // Runs for the table view's employee type editor; button index 1 is its ellipsis
                // button. ShowDialog blocks until the type form closes, then the lookup table is
                // re-filled so types added there appear in the dropdown. RefreshEmployeeType
                // throws FailedConnectionException if that fill fails.
                frmEmployeeType employeetypeform_inst = new frmEmployeeType();
                employeetypeform_inst.ShowDialog();
                employeetypeform_inst.Dispose();
                this.RefreshEmployeeType();
            }
        }

        /// <summary>
        /// Opens a new instance of the frmDepartment
        /// form and refreshes the memory row and cache
        /// via calling RefreshDepartment().
        /// </summary>
        private void repositoryItemLookUpDepartmentID_ButtonPressed(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // If the button index equals 1, the add new TimeFlow department dialog
            // is shown.
            if (e.Button.Index == 1)
            {
                // Runs for the vertical grid's department editor, where index 1 is the ellipsis
                // button. After the modal department form closes, RefreshDepartment re-fills the
                // lookup; a failure there is only logged.
                frmDepartment departmentform_inst = new frmDepartment();
                departmentform_inst.ShowDialog();
                departmentform_inst.Dispose();
                this.RefreshDepartment();
            }
        }

        /// <summary>
        /// Save the current record to the database.
        /// Refresh the cache.
        /// Update the parent form.
        /// </summary>
        private void barButtonSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Save current record to the database
            // A confirmation is request if changes are made
            this.VerifySave();
        }

        /// <summary>
        /// Searches for the employee in the employee dropdown when
        /// going to one of the modifiable user interfaces.
        /// </summary>
        private void barEditSearchEmployee_EditValueChanged(object sender, EventArgs e)
        {
            // Both branches look up the row whose employee_employee_id equals the chosen lookup
            // value, and BindingSource.Find returns -1 when no row matches. Any exception, such as
            // one from a null barEditView value, is logged and not shown.
            try
            {
                // Verify this block is for the grid view and not the other one
                if (barEditView.EditValue.ToString() == "Vertical Grid View")
                {
                    // Find the employee by the ID
                    this.employeeBindingSource.Position = this.employeeBindingSource.Find("employee_employee_id", barEditSearchEmployee.EditValue);
                }
                else
                {
                    // The previously selected row is unselected first, because gridView1 allows
                    // multi-select and SelectRow would otherwise add to the existing selection.
                    // The binding source position is used as the row handle.
                    this.gridView1.UnselectRow(this.employeeBindingSource.Position);

                    // Find the employee by the ID
                    this.employeeBindingSource.Position = this.employeeBindingSource.Find("employee_employee_id", barEditSearchEmployee.EditValue);
                    // Moving the shared binding source also moves the vertical grid's focused
                    // record, since both grids are bound to employeeBindingSource.
                    this.gridView1.SelectRow(this.employeeBindingSource.Position);
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
            }
        }

        /// <summary>
        /// Opens a new instance of the frmDepartment
        /// form and refreshes the memory row and cache
        /// via calling RefreshDepartment().
        /// </summary>
        private void repositoryLookUpDepartment_ButtonClick_1(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // If the button index equals 1, the add new TimeFlow department dialog
            // is shown.
            if (e.Button.Index == 1)
            {
                // Same flow for the table view's department editor, which is wired through
                // ButtonClick rather than ButtonPressed.
                frmDepartment departmentform_inst = new frmDepartment();
                departmentform_inst.ShowDialog();
                departmentform_inst.Dispose();
                this.RefreshDepartment();
            }
        }

        /// <summary>
        /// If the delete key is hit on the grid view, the current row
        /// is deleted. The record(s) must be saved before actually deleting.
        /// </summary>
        private void employeeGridControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete in the table grid goes through the same confirm-and-save path as the ribbon
            // button instead of letting the grid remove rows directly.
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteSelectedRecords();
            }
        }

        /// <summary>
        /// Saves record on close of the form.
        /// </summary>
        private void frmEmployee_FormClosing(object sender, FormClosingEventArgs e)
        {
            // VerifySave returns false only when posting the current editor fails or the user
            // picks Cancel in its save prompt, which keeps the form open; every other outcome lets
            // it close.
            e.Cancel = !this.VerifySave();
        }

        /// <summary>
        /// Switches between vertical grid view and table grid view.
        /// </summary>
        private void barEditView_EditValueChanged(object sender, EventArgs e)
        {
            // The two controls occupy the same area of clientPanel, so exactly one is made
            // visible. VerifySave and AddNew use these Visible flags to decide which control's
            // editor to post.
            try
            {
                // If the string indicated is a match for the vertical table grid, show it.
                // All other assumptions are to show the 'tableview'
                if (barEditView.EditValue.ToString() == "Vertical Grid View")
                {
                    this.vGridControl1.Visible = true;
                    this.employeeGridControl.Visible = false;

                    // This is necessary because weird results occur when switching between
                    // grid and vgrid views.
                    barEditSearchEmployee.EditValue = null;
                }
                else
                {
                    this.employeeGridControl.Visible = true;
                    this.vGridControl1.Visible = false;
                    // ClearSelection drops any multi-row selection left from an earlier visit to
                    // the table, so a later Delete only removes rows the user selects now.
                    this.gridView1.ClearSelection();

                    // This is necessary because weird results occur when switching between
                    // grid and vgrid views.
                    barEditSearchEmployee.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
            }
        }

        /// <summary>
        /// Determines the current view and then calls DeleteSelectedRecords()
        /// which handles both gridview and table view when deleting records.
        /// </summary>
        private void barDeleteRecord_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // DeleteSelectedRecords picks the control from barEditView's text, not from which
            // control is visible.
            this.DeleteSelectedRecords();
        }

        private void barExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Close raises FormClosing, so pending changes still go through VerifySave and can
            // cancel the exit.
            this.Close();
        }

        /// <summary>
        /// Changes the value of the wage fields on updateing the employee type.
        /// </summary>
        private void repositoryItemLookUpEmployeeTypeID_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Defaults copied into the employee's vacation, sick and holiday fields. Only the
            // vertical grid uses this editor, so changing the type in the table view leaves
            // accruals untouched. These stay 0 when no employee type row matches.
            double cVacation = 0;
            double cSickLeave = 0;
            double cHolidays = 0;

            // Try to connect to the database and retrieve the employee type row information based on
            // the employeetype value that was given in the event.
            try
            {
                // Open a connection to the TimeFlow database
                SqlConnection dbConn = new SqlConnection(Gl.ConnectionString);

                // Build the SELECT statement that will retrieve the employee type information
                // associated to the value
                string selectstring = "select employeetype_vacationstartat, employeetype_sickleavestartat, employeetype_holidaysstartat from employeetype where employeetype_id = @employeetype_id";

                // Create the SELECT command object
                SqlCommand cmdGet = new SqlCommand(selectstring, dbConn);
                // A null new value is sent as DBNull; an SQL equality test against NULL matches no
                // row, so all three accruals fall back to 0.
                cmdGet.Parameters.AddWithValue("@employeetype_id", e.NewValue ?? DBNull.Value);

                // Open the connection
                dbConn.Open();

                // Read the employee type rows
                SqlDataReader results = cmdGet.ExecuteReader();

                // Read the first row
                if (results.Read())
                {
                    // Unboxing with (double) needs the three columns to come back as SQL float;
                    // any other column type raises InvalidCastException, which the catch below
                    // reports as a database error.
                    cVacation = (double)results["employeetype_vacationstartat"];
                    cSickLeave = (double)results["employeetype_sickleavestartat"];
                    cHolidays = (double)results["employeetype_holidaysstartat"];
                }
                // Reader and connection are closed before any message box appears, so the
                // connection is not held while the user decides.
                results.Close();
                dbConn.Close();

                /*
                 * If the previous value is NULL, it the user is creating brand new records without
                 * existing employee types records to modify
                 * */

                if (e.OldValue == DBNull.Value)
                {
                    // When the previous type was DBNull the values are written without asking,
                    // since no earlier type's accruals can be lost. The test compares references
                    // to the DBNull singleton, so an old value of plain null takes the prompting
                    // branch instead.
                    vGridControl1.SetCellValue(vGridControl1.GetRowByFieldName("employee_vacationdays"), vGridControl1.FocusedRecord, cVacation);
                    vGridControl1.SetCellValue(vGridControl1.GetRowByFieldName("employee_sickdays"), vGridControl1.FocusedRecord, cSickLeave);
                    vGridControl1.SetCellValue(vGridControl1.GetRowByFieldName("employee_holidays"), vGridControl1.FocusedRecord, cHolidays);

                }
                else // Otherwise update the memory and display value
                {
                    // GetDisplayText turns the new id into the type's name from the employee type
                    // lookup, so the prompt names the type rather than showing its id.
                    string newemployeetype = repositoryItemLookUpEmployeeTypeID.GetDisplayText(e.NewValue);
                    // Yes copies the type's starting accruals over the employee's current values;
                    // No keeps them, and the type change still goes through because the event is
                    // never cancelled.
                    if (XtraMessageBox.Show(this, "Changing to employee type '" + newemployeetype + "' will overwrite the current employee's time off/leave accruals.\nWould you like to overwrite the current values with the '" + newemployeetype + "' defaults?\n\nYes - Overwrite with the default values.\nNo - Keep the current values accrued for this employee.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        vGridControl1.SetCellValue(vGridControl1.GetRowByFieldName("employee_vacationdays"), vGridControl1.FocusedRecord, cVacation);
                        vGridControl1.SetCellValue(vGridControl1.GetRowByFieldName("employee_sickdays"), vGridControl1.FocusedRecord, cSickLeave);
                        vGridControl1.SetCellValue(vGridControl1.GetRowByFieldName("employee_holidays"), vGridControl1.FocusedRecord, cHolidays);

                    }

                }
            }
            catch (Exception ex)
            {
                // Connection and cast failures are both logged and shown, and the edit value still
                // changes because e.Cancel is not set.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
                XtraMessageBox.Show("Could not connect to the database to retrieve important employee type information. Database error:" + ex.Message);
            }
        }

        /// <summary>
        /// Launches the employee type form.
        /// </summary>
        private void repositoryItemLookUpEmployeeTypeID_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            if (e.Button.Index == 1)
            {
                // Vertical grid counterpart of the table view's employee type button: the ellipsis
                // at index 1 opens the type form modally, disposes it, then re-fills the employee
                // type lookup.
                frmEmployeeType employeetypeform_inst = new frmEmployeeType();
                employeetypeform_inst.ShowDialog();
                employeetypeform_inst.Dispose();

                RefreshEmployeeType();

            }
        }

        /// <summary>
        /// Handles the save button, causing the record to save to the daabase.
        /// The employee container also saves when this button is clicked.
        /// </summary>
        private void employeeBindingNavigatorSaveItem_Click(object sender, EventArgs e)
        {
            this.VerifySave();
        }

        /// <summary>
        /// Saves the current record and then adds a new record to the database.
        /// </summary>
        private void barAddEmployee_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Goes through AddNew, which posts pending edits and checks the license count before
            // appending a row.
            this.AddNew();
        }

        /// <summary>
        /// For the time zone repositories, it fills them with
        /// a standardized display name and value id.
        /// </summary>
        /// <param name="item">The time zone object attempted to be filled.</param>
        private void PopulateTimeZone(RepositoryItemLookUpEdit item)
        {
            // Every time zone editor gets the list from TimeZoneHelper.WindowsTimeZones. The
            // stored value is StandardName, the same form vGridControl1_InitNewRecord writes for
            // new records, while DisplayName is what the user sees.
            item.DataSource = TimeZoneHelper.WindowsTimeZones.TimeZones;
            item.DisplayMember = "DisplayName";
            item.ValueMember = "StandardName";
        }

        /// <summary>
        /// Handles the deletion of employees from the database
        /// from the gridview and table view.
        /// </summary>
        private void DeleteSelectedRecords()
        {
            // The control is chosen from barEditView's text, which barEditView_EditValueChanged
            // keeps in step with the visible grid.
            if (barEditView.EditValue.ToString() == "Vertical Grid View")
            {
                if (XtraMessageBox.Show("Are you sure you want to delete the selected record? You will not be able to undo this delete.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Only the record at the binding source position is removed. The delete is
                    // held in the DataTable until VerifySave, and answering No there calls
                    // RejectChanges, which restores the row.
                    vGridControl1.DeleteRecord(employeeBindingSource.Position);
                    this.VerifySave();
                }
            }
            else
            {
                if (XtraMessageBox.Show("Are you sure you want to delete the selected row(s)? You will not be able to undo this delete.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Every selected row is deleted, and the following VerifySave counts each
                    // deleted row as one change in its prompt.
                    gridView1.DeleteSelectedRows();
                    this.VerifySave();
                }
            }
        }

        /// <summary>
        /// Refreshes the department RAM and frontend cache.
        /// </summary>
        private void RefreshDepartment()
        {
            try
            {
                // ClearBeforeFill is set on this adapter, so the department rows are replaced
                // rather than appended to. A failure is logged and the method returns without
                // telling the user.
                this.departmentTableAdapter.Fill(punchClockDataSet.department);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
                return;
            }
        }

        /// <summary>
        /// Refreshes the employee type RAM and frontend cache.
        /// </summary>
        private void RefreshEmployeeType()
        {
            try
            {
                // Replaces the employee type rows, since ClearBeforeFill is true. Unlike
                // RefreshDepartment it rethrows as FailedConnectionException, so a failure during
                // frmEmployee_Load or after the type dialog reaches the caller.
                this.employeetypeTableAdapter.Fill(punchClockDataSet.employeetype);
            }
            catch (Exception ex)
            {
                throw new Valrovio.VisualFramework.Components.FailedConnectionException();
            }
        }

        /// <summary>
        /// Verify whether an employee record has a change has been made and
        /// if a potential detriement may result if that change isn't made.
        /// </summary>
        /// <returns>True if any records were made.</returns>
        private bool VerifySave()
        {
            try
            {
                // If the current employee form is the VGridControl one
                if (this.vGridControl1.Visible)
                {
                    // CloseEditor moves the active cell editor's value into the row, and
                    // UpdateFocusedRecord then ends the row edit, which runs
                    // vGridControl1_ValidateRecord; a failed validation returns false so nothing
                    // is saved or discarded.
                    vGridControl1.CloseEditor();
                    if (vGridControl1.UpdateFocusedRecord() == false)
                        return false;
                }

                // If the current employee form is the grid one
                if (employeeGridControl.Views[0].IsVisible)
                {
                    // Views[0] is gridView1; the same two-step post applies when the table view is
                    // showing.
                    employeeGridControl.Views[0].CloseEditor();
                    if (employeeGridControl.Views[0].UpdateCurrentRow() == false)
                        return false;
                }

                // If the employee license is exceeded, defer the save until the error is resolved
                if (RedirectOnLimitExceed(false))
                    return true;

                // Retrieves the count of records added/deleted/modified
                int dirtyRecordCount = GetCountRecordsChanged();

                // If at least one record changed, verify with the user
                if (dirtyRecordCount > 0)
                {
                    // The count comes from GetCountRecordsChanged; for example, two edited rows
                    // plus one new row gives "You have made 3 record change(s)". Cancel or closing
                    // the box returns false so the caller stops.
                    switch (XtraMessageBox.Show(string.Format("You have made {0} record change(s).  Would you like to save the changes?", dirtyRecordCount), "Save Changes", MessageBoxButtons.YesNoCancel))
                    {
                        case DialogResult.Yes:
                            // Save asks its own Yes/No question before calling the adapter, so a
                            // Yes here leads to a second prompt.
                            this.Save();
                            return true;
                        case DialogResult.No:
                            // RejectChanges removes added rows, restores deleted rows and reverts
                            // edits to their last loaded or saved values.
                            this.dsEmployee.employee.RejectChanges();
                            return true;
                        default:
                            return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from posting, from the license count query or from Save end up here;
                // after the message the method still returns true.
                XtraMessageBox.Show(this, "There was an error saving changes due to:" + ex.Message, "Save Changes", MessageBoxButtons.OK);
            }

            // Reached when nothing was pending or after a shown exception, and both count as
            // success. The license check above also returns true when the limit is exceeded,
            // leaving the pending changes neither saved nor rejected.
            return true;
        }

        /// <summary>
        /// A check if the record quantity is exceeded including a counting of the records inside the transaction, which are not both 
        /// known on the server after a transaction, and known locally prior to a transaction completion.
        /// </summary>
        /// <param name="adding">Whether we are in transcation while adding an employee or as an ad hoc check.</param>
        /// <returns></returns>
        private bool RedirectOnLimitExceed(bool adding)
        {
            // Check if we're adding an employee, or just this is an ad-hoc call
            int addOne = 0;
            // adding is true only from AddNew, where the row about to be appended is not yet in
            // the table and must be counted by hand.
            if (adding)
                addOne = 1;

            // Compute proposed count
            int existingRecords = GetTableRecordCount();
            // Pending deletions are subtracted because those rows are still counted in the
            // database until the adapter runs.
            int recordsAdded = GetCountRecordsChanged(DataRowState.Added);
            int recordsDeleted = GetCountRecordsChanged(DataRowState.Deleted);
            int deltaCount = recordsAdded - recordsDeleted;                 // Records added - records removed = change count
            // Example: 10 visible employees in the database, 2 pending adds, 1 pending delete and
            // adding true give 10 + (2 - 1) + 1 = 12; with a license count of 12 this passes, with
            // 11 it redirects.
            int proposedCount = existingRecords + deltaCount + addOne;      // Current count + (records added - records deleted) + records added in transaction

            // Verbose string for debugging
            Console.WriteLine(String.Format("existingrecords: {0}, recordsdeleted: {1}, recordsadded: {2}, deltacount(recordsadded - recordsdeleted): {3}, proposednewrecordcount: {4}", existingRecords, recordsDeleted, recordsAdded, deltaCount, proposedCount));

            // Check if we exceed the limit and then redirect as required
            // ignore if we are equal to or less than the total count
            if (employeeLicenses > 0 && proposedCount > employeeLicenses)
            {
                // The user is shown the pricing prompt, and true tells both callers to stop:
                // AddNew appends nothing and VerifySave returns without saving.
                RedirectToPricingPage();
                return true;
            }
            // Also reached whenever employeeLicenses is 0 or negative, which switches the check
            // off.
            return false;
        }

        /// <summary>
        /// Verfies the current employee being edited using the view 
        /// is not prompted to save and then begins a new record.
        /// </summary>
        private void AddNew()
        {
            // If the current employee form is the vgridcontrol one
            if (vGridControl1.Visible)
            {
                // Pending edits are posted and validated first; if the current record is invalid,
                // no new row is started.
                vGridControl1.CloseEditor();
                if (vGridControl1.UpdateFocusedRecord() == false)
                    return;
            }

            // If the current employee form is the grid one
            if (employeeGridControl.Views[0].IsVisible)
            {
                employeeGridControl.Views[0].CloseEditor();
                if (employeeGridControl.Views[0].UpdateCurrentRow() == false)
                    return;
            }

            // Member variable employeeLicenses:
            // Total employee license count, set in member variable on form load, max int by default
            // Tally of changed employee records is kept by GetCountRecordsChanged,
            // from dsEmployee.employee
            if (RedirectOnLimitExceed(true))
                return;

            // Attempt to add new
            try
            {
                // AddNew on the shared binding source appends a row to dsEmployee.employee and
                // moves the position to it; the row stays Added until saved.
                employeeBindingSource.AddNew();
            }
            catch (Exception addNewException)
            {
                // A failure is logged, shown as a warning, and the form keeps running without the
                // new row.
                logger.SetPrompt(false, "");
                logger.Send(addNewException.Source + "\n" + addNewException.StackTrace + "\n" + addNewException.Message, Valrovio.Diagnostics.LogType.EventLog);
                DevExpress.XtraEditors.XtraMessageBox.Show("Could not add a new record. " + addNewException.Message, Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Retrieved the changed data set, and saves it to the database.
        /// </summary>
        private void Save()
        {
            // The copy from GetChanges is null when nothing is pending and serves only as that
            // check; Update is given the full table, from which the adapter writes each added,
            // modified and deleted row.
            try
            {
                // Retrieves any data changes.
                dsEmployee.employeeDataTable changes = (dsEmployee.employeeDataTable)dsEmployee.employee.GetChanges();

                // If changes are not NULL, prompt and update the employee database.
                if (this.GetCountRecordsChanged() > 0 && changes != null)
                {
                    // On success the adapter accepts the written changes, so the pending counts
                    // drop back to 0.
                    if (XtraMessageBox.Show("You have made changes to one or more records.  Would you like to save the changes?", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        this.employeeTableAdapter.Update(dsEmployee.employee);
                    else
                    {
                        // No discards the pending changes, the same reset VerifySave's No answer
                        // performs.
                        this.dsEmployee.employee.RejectChanges();
                        dsEmployee.employee.Dispose();
                    }
                }
            }
            catch (System.Reflection.TargetInvocationException ex)
            {
                // Only TargetInvocationException is handled. An inner SqlException leads to the
                // connection prompt and, on Yes, a recursive retry that asks the save question
                // again; any other inner exception is rethrown to VerifySave, which shows it.
                // Other exception types go straight to VerifySave's catch.
                if (ex.InnerException != null)
                {
                    if (ex.InnerException.GetType() == typeof(SqlException))
                    {
                        if (global::Valrovio.VisualFramework.Components.ConnectionManager.PromptConnectionFailed() == DialogResult.Yes)
                            this.Save();
                    }
                    else
                        throw ex.InnerException;
                }
            }
        }

        /// <summary>
        /// Marks the employee record as changed when a value is entered into the 
        /// active editor box in vertical grid view. This triggers the save upon
        /// record change navigation.
        /// </summary>
        private void vGridControl1_ShownEditor(object sender, EventArgs e)
        {
            // Marking the editor modified as soon as it opens makes closing it post the value and
            // run validation even when the user changed nothing.
            this.vGridControl1.ActiveEditor.IsModified = true;
        }

        /// <summary>
        /// Sets the varaible m_currenttag to the tag of the focused row
        /// and shows it in the status bar.
        /// </summary>
        private void vGridControl1_FocusedRowChanged(object sender, DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventArgs e)
        {
            // Row Tag strings are the help sentences set in InitializeComponent; rows without a
            // Tag, such as the biometric rows, leave the previous status text in place.
            if (e.Row != null && e.Row.Tag != null)
            {
                m_currenttag = e.Row.Tag.ToString();
                this.barStatus.Caption = m_currenttag;
            }
        }

        /// <summary>
        /// If the Del key is hit, delete selected row(s) in both GridView
        /// and VGrid modes.
        /// </summary>
        private void vGridControl1_KeyDown(object sender, KeyEventArgs e)
        {
            // Mirrors the table grid's KeyDown handler, so Delete removes the focused record here
            // after confirmation.
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteSelectedRecords();
            }
        }

        /// <summary>
        /// Validation hook when editing the vertical grid in real time.
        /// Similar to the ones in vGridControl1_ValidateRecord().
        /// </summary>
        private void vGridControl1_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // Hash table containing all the DataSet field names as keys, with the validation regex expression, 
            // position 0 and validation error description position 1.
            Hashtable validation = new Hashtable();
            // Keys are field names; element 0 is the pattern and element 1 the message. The table
            // is rebuilt on every call and matches the one in vGridControl1_ValidateRecord except
            // for the final periods of its messages.
            validation.Add("employee_employeefirstname", new string[] { @".+", "First Name can not be empty" });
            validation.Add("employee_employeelastname", new string[] { @".+", "Last Name can not be empty" });
            validation.Add("employee_employeeusername", new string[] { @".+", "User Name can not be empty" });
            // The wage pattern accepts digits with at most one '.' or ',' separator: "12",
            // "12.50", ".5" and "12," match, while "-3", "1.2.3" and "" do not.
            validation.Add("employee_employeeregularwage", new string[] { @"^(\d+|[\.,]\d+|\d+[\.,]\d*)$", "Regular Wage must be a proper value." });
            validation.Add("employee_employeeovertimewage", new string[] { @"^(\d+|[\.,]\d+|\d+[\.,]\d*)$", "Overtime Wage must be a proper value." });
            validation.Add("employee_timezone", new string[] { @".+", "Please choose a time zone that the employee works in." });

            // The sender is the vertical grid, whose focused row names the field being edited.
            DevExpress.XtraVerticalGrid.VGridControl grid = (DevExpress.XtraVerticalGrid.VGridControl)sender;
            
            // If the current field exists and does not match the regular expression
            if (validation.ContainsKey(grid.FocusedRow.Properties.FieldName) == true &&
                Regex.IsMatch(Convert.ToString(e.Value), (string)((string[])(validation[grid.FocusedRow.Properties.FieldName])).GetValue(0)) == false)
            {
                // Convert.ToString turns null and DBNull into an empty string, so an empty
                // required field fails ".+" here; fields not in the table are never rejected.
                e.ErrorText = (string)((string[])(validation[grid.FocusedRow.Properties.FieldName])).GetValue(1);
                e.Valid = false;
            }
        }

        private void vGridControl1_FocusedRecordChanged(object sender, DevExpress.XtraVerticalGrid.Events.IndexChangedEventArgs e)
        {
        }

        /// <summary>
        /// When a new row is added, default values specified are assigned.
        /// </summary>
        private void vGridControl1_InitNewRecord(object sender, DevExpress.XtraVerticalGrid.Events.RecordIndexEventArgs e)
        {
            // Passing true makes GetRowByFieldName search inside the category rows, where these
            // editor rows live. DateTime.Today stores midnight of the local date for both the hire
            // date and the creation time.
            vGridControl1.SetCellValue(vGridControl1.Rows.GetRowByFieldName("employee_employeedatehired", true), e.RecordIndex, DateTime.Today);
            vGridControl1.SetCellValue(vGridControl1.Rows.GetRowByFieldName("employee_created_tm", true), e.RecordIndex, DateTime.Today);
            // Stores the local machine's standard time zone name, the same value form
            // PopulateTimeZone uses, so the editor shows the matching display name.
            vGridControl1.SetCellValue(vGridControl1.Rows.GetRowByFieldName("employee_timezone", true), e.RecordIndex, TimeZone.CurrentTimeZone.StandardName);
        }

        /// <summary>
        /// When a validation error is thrown, setting the focused record to
        /// the proper value.
        /// </summary>
        private void vGridControl1_InvalidRecordException(object sender, DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventArgs e)
        {
            // Show the standard error message.
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.DisplayError;

            // Gets employee first name row and focuses in on it, showing the end user
            // the validation errors.
            BaseRow FirstNameRow = vGridControl1.GetRowByFieldName("employee_employeefirstname");
            // The failing record is focused and the cursor moved to the First Name row, the first
            // required field, whichever field actually failed.
            vGridControl1.FocusedRecord = e.RecordIndex;
            vGridControl1.FocusedRow = FirstNameRow;
        }

        /// <summary>
        /// Runs validation on the records to ensure that they comply with the
        /// data constraints.
        /// </summary>
        private void vGridControl1_ValidateRecord(object sender, DevExpress.XtraVerticalGrid.Events.ValidateRecordEventArgs e)
        {
            // Every listed field is checked rather than stopping at the first failure, so
            // SetRowError can mark each bad row; e.ErrorText is one general sentence shown through
            // vGridControl1_InvalidRecordException.
            try
            {
                // Hash table containing all the DataSet field names as keys, with the validation regex expression, 
                // position 0 and validation error description position 1.
                Hashtable validation = new Hashtable();

                validation.Add("employee_employeefirstname", new string[] { @".+", "First Name can not be empty." });
                validation.Add("employee_employeelastname", new string[] { @".+", "Last Name can not be empty." });
                validation.Add("employee_employeeusername", new string[] { @".+", "User Name can not be empty." });
                validation.Add("employee_employeeregularwage", new string[] { @"^(\d+|[\.,]\d+|\d+[\.,]\d*)$", "Regular Wage must be a proper value." });
                validation.Add("employee_employeeovertimewage", new string[] { @"^(\d+|[\.,]\d+|\d+[\.,]\d*)$", "Overtime Wage must be a proper value." });
                validation.Add("employee_timezone", new string[] { @".+", "Please choose a time zone that the employee works in." });

                // Example: an empty last name and an overtime wage of "abc" leave e.Valid false,
                // with both rows marked by their own captions.
                foreach (string key in validation.Keys)
                {
                    BaseRow currentRow = vGridControl1.GetRowByFieldName(key);

                    // Run the regular expression validation on the selected field
                    Regex CheckExpression = new Regex((string)((string[])(validation[key])).GetValue(0));
                    // The value comes from the bound row; ToString turns DBNull into "", which
                    // fails every pattern, while a null value throws and lands in the catch.
                    object CellValue = vGridControl1.GetCellValue(currentRow, e.RecordIndex);

                    // If the regular expression is not matched, mark as not validated.
                    if (CheckExpression.IsMatch(CellValue.ToString()) == false)
                    {
                        // Marks the current validation as an error, using the error message tied to the validation key.
                        string errorCaption = (string)((string[])(validation[key])).GetValue(1);
                        e.Valid = false;
                        // SetRowError attaches the caption to that row's properties so it shows
                        // beside the field.
                        vGridControl1.SetRowError(currentRow.Properties, errorCaption);
                        e.ErrorText = "Some fields are either missing or invalid.";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and shown with the database message; e.Valid keeps
                // whatever was set before the exception.
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, Valrovio.Diagnostics.LogType.EventLog);
                XtraMessageBox.Show("Could not connect to the database to retrieve important employee type information. Database error:" + ex.Message);
                return;
            }
        }

        private void vGridControl1_CustomDrawRowValueCell(object sender, DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventArgs e)
        {
            // The template string itself is never drawn: a stored value shows as "Registered", and
            // null or DBNull shows a hint to use the '...' button.
            if (e.Row.Name == "rowemployee_biometrictemplate")
            {
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                {
                    e.CellText = "Registered";
                }
                else
                {
                    e.CellText = "Not Registered. Click '...' to register.";
                }
            }
        }

        /// <summary>
        /// Handles launching the biometric registration dialog when the user clicks
        /// the '...' button inside the grid as well as removing the registered
        /// fingerprint.
        /// </summary>
        private void repositoryItemButtonEditBiometricRegistration_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Button 0 is the ellipsis "Enroll Fingerprint" button and button 1 the Delete button,
            // in the order they were added to repositoryItemButtonEditBiometricRegistration.
            if (e.Button.Index == 0)
            {
                // Without the reader drivers the user may run the installation wizard, but the
                // method returns either way, so enrolling takes another click afterwards.
                if (DigitalPersonaDeviceManager.VerifyDriversFor4500Installed() == false)
                {
                    if (XtraMessageBox.Show(this, "Biometric device is not installed. Would you like to run the Biometric Installation Wizard now?", "Biometric Device Not Installed", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        frmBiometricInstallationWizard wizardInst = new frmBiometricInstallationWizard();
                        wizardInst.ShowDialog();
                        wizardInst.Dispose();
                    }

                    return;
                }

                frmBiometricEnrollment dlg = new frmBiometricEnrollment();
                // Only an OK result with a non-null template is stored. The template's string form
                // is written to the editor, and CloseEditor posts it into the row, which then
                // counts as modified for VerifySave.
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.FingerPrintEnrolledTemplate != null)
                {
                    this.vGridControl1.EditingValue = dlg.FingerPrintEnrolledTemplateString;
                    this.vGridControl1.CloseEditor();
                }
                dlg.Dispose();
            }
            else if (e.Button.Index == 1)
            {
                // Writes null into the editor and posts it; with the template column empty, the
                // Enable Biometric box can no longer be switched on for this employee.
                this.vGridControl1.EditingValue = null;
                this.vGridControl1.CloseEditor();
            }
        }

        /// <summary>
        /// Retrieves the employee row for the currently selected vertical grid control.
        /// </summary>
        /// <returns>The current employee row.</returns>
        private dsEmployee.employeeRow getFocusedEmployeeRow()
        {
            // Used by the vertical grid's biometric check box; returns null when the focused
            // record has no row object.
            return getEmployeeRow(vGridControl1.FocusedRecord);
        }

        /// <summary>
        /// Retrieves the employee row for the currently selected grid control.
        /// </summary>
        /// <returns>The current employee row.</returns>
        private dsEmployee.employeeRow getFocusedEmployeeRowGrid()
        {
            // Table view counterpart, using gridView1's focused row handle.
            return getEmployeeRowGrid(gridView1.FocusedRowHandle);
        }

        /// <summary>
        /// Converts the DataRowView associated to the current employee
        /// record level inside VGrid.
        /// </summary>
        /// <param name="RecordIndex">The ID of the record associated to the employee.</param>
        /// <returns>The retrieved employee row.</returns>
        private dsEmployee.employeeRow getEmployeeRow(int RecordIndex)
        {
            // Records come from employeeBindingSource over a DataTable, so each record object is a
            // DataRowView whose Row is the typed employee row; null is returned when the index has
            // no record.
            System.Data.DataRowView dview = (System.Data.DataRowView)vGridControl1.GetRecordObject(RecordIndex);
            if (dview == null)
                return null;
            return (dsEmployee.employeeRow)dview.Row;
        }

        /// <summary>
        /// Converts the DataRowView associated to the current employee
        /// record level inside GridControl.
        /// </summary>
        /// <param name="RowIndex">The row handle associated to the employee.</param>
        /// <returns>The retrieved employee row.</returns>
        private dsEmployee.employeeRow getEmployeeRowGrid(int RowIndex)
        {
            // Same conversion for a gridView1 row handle, again returning null when the handle has
            // no row.
            System.Data.DataRowView dview = (System.Data.DataRowView)gridView1.GetRow(RowIndex);
            if (dview == null)
                return null;
            return (dsEmployee.employeeRow)dview.Row;
        }

        /// <summary>
        /// Frontend module that converts the field properties in the datagrid.
        /// </summary>
        private void repositoryItemButtonEditBiometricRegistration_FormatEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            // Sets the text inside the editor: any stored template reads "Registered", null or
            // DBNull reads "Not Registered". Handled = true stops the editor from formatting the
            // raw value itself.
            if (e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = "Registered";
            }
            else
            {
                e.Value = "Not Registered";
            }
            e.Handled = true;
        }
        
        /// <summary>
        /// Same display rule for the table view's template editor.
        /// </summary>
        private void repositoryItemButtonEditBiometricTemplate1_FormatEditValue(object sender, DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs e)
        {
            if (e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = "Registered";
            }
            else
            {
                e.Value = "Not Registered";
            }
            e.Handled = true;
        }

        /// <summary>
        /// Implements the clicking event for the button to register an employee's fingerprint
        /// within the imported datagridview.
        /// </summary>
        private void repositoryItemButtonEditBiometricTemplate1_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Table view version of the enroll and clear buttons: index 0 is the default button
            // and index 1 the Delete button of repositoryItemButtonEditBiometricTemplate1, and
            // results go through gridView1's active editor.
            if (e.Button.Index == 0)
            {
                if (Valrovio.Biometric.DigitalPersonaDeviceManager.VerifyDriversFor4500Installed() == false)
                {
                    if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Biometric device is not installed. Would you like to run the Biometric Installation Wizard now?", "Biometric Device Not Installed", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Valrovio.Biometric.frmBiometricInstallationWizard wizardInst = new Valrovio.Biometric.frmBiometricInstallationWizard();
                        wizardInst.ShowDialog();
                        wizardInst.Dispose();
                    }

                    return;
                }

                Valrovio.Biometric.frmBiometricEnrollment dlg = new Valrovio.Biometric.frmBiometricEnrollment();
                if (dlg.ShowDialog(this) == DialogResult.OK && dlg.FingerPrintEnrolledTemplate != null)
                {
                    this.gridView1.EditingValue = dlg.FingerPrintEnrolledTemplateString;
                    this.gridView1.CloseEditor();
                }
                dlg.Dispose();
            }
            else if (e.Button.Index == 1)
            {
                this.gridView1.EditingValue = null;
                this.gridView1.CloseEditor();
            }
        }

        /// <summary>
        /// Paints the same status text in the table's template column, so the stored template
        /// string is never displayed.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "employee_biometrictemplate")
            {
                if (e.CellValue != null && e.CellValue != DBNull.Value)
                {
                    e.DisplayText = "Registered";
                }
                else
                {
                    e.DisplayText = "Not Registered. Click '...' to register.";
                }
            }
        }

        /// <summary>
        /// Prevents enabling the biometric authentication for users without a stored fingerprint.
        /// </summary>
        private void repositoryItemCheckEditBiometricEnabled_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Only switching the box on is blocked: when the focused row is missing or has no
            // template and the new value equals ValueChecked, the change is cancelled with a
            // message. Unchecking is always allowed.
            var eRow = getFocusedEmployeeRow();
            if (eRow == null || eRow.Isemployee_biometrictemplateNull())
            {
                if (repositoryItemCheckEditBiometricEnabled.ValueChecked.Equals(e.NewValue))
                {
                    XtraMessageBox.Show("Register a fingerprint for this employee before enabling biometric.", "Enable Biometric");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Prevents enabling the biometric authentication for users without a stored fingerprint.
        /// </summary>
        private void repositoryItemCheckEditBiometricEnabled1_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Same rule for the table view, reading the row through gridView1's focused row
            // handle.
            var eRow = getFocusedEmployeeRowGrid();
            if (eRow == null || eRow.Isemployee_biometrictemplateNull())
            {
                if (repositoryItemCheckEditBiometricEnabled1.ValueChecked.Equals(e.NewValue))
                {
                    XtraMessageBox.Show("Register a fingerprint for this employee before enabling biometric.", "Enable Biometric");
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// This pops up a warning dialog informing the user about the employee licenses
        /// and then redirects them to the pricing page configurable in the configuration file.
        /// </summary>
        private void RedirectToPricingPage()
        {
            // Both the message and the plan address come from Gl.Get configuration keys; this uses
            // the standard Windows Forms MessageBox, not XtraMessageBox.
            if (MessageBox.Show(Gl.Get("PRICING.UPGRADEMESSAGE"), "Limit Exceeded", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Process.Start with the configured address hands it to the system shell, which
                // opens it with the default handler, usually a browser.
                Process.Start(Gl.Get("PRICING.PLANURL"));
            }
        }

        private void controlNavigator1_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            // Append is marked handled so the navigator does not add the row itself; AddNew adds
            // it after posting edits and checking the license count. Other buttons keep their
            // built-in navigation on vGridControl1.
            if (e.Button.ButtonType == NavigatorButtonType.Append)
            {
                e.Handled = true;
                this.AddNew();
            }
        }

        /// <summary>
        /// Counts the employee records that are not hidden in the database.
        /// May throw an exception.
        /// </summary>
        protected int GetTableRecordCount()
        {
            // Retrieves the count of hidden = false records
            return System.Convert.ToInt32(Lookup.DCount("employee", "employee_hidden = 0", Gl.ConnectionString));
        }

        /// <summary>
        /// Retrieves the count of records that have been marked Deleted, Modified, or
        /// Added different from the database set.
        /// </summary>
        /// <returns></returns>
        private int GetCountRecordsChanged()
        {
            // GetChanges returns a copy holding only added, modified and deleted rows, or null
            // when there are none. Example: two edited rows, one new row and one deleted row give
            // 4.
            DataTable changes = this.dsEmployee.employee.GetChanges();
            if (changes == null)
                return 0;
            return changes.Rows.Count;
        }

        /// <summary>
        /// Retrieves the count of records that have been added, modified, or
        /// deleted different from the database set.
        /// 
        /// Example overload counts the number of records added.
        /// </summary>
        /// <returns></returns>
        private int GetCountRecordsChanged(DataRowState dataRowState)
        {
            // Same count limited to one row state; RedirectOnLimitExceed asks separately for Added
            // and Deleted.
            DataTable changes = this.dsEmployee.employee.GetChanges(dataRowState);
            if (changes == null)
                return 0;
            return changes.Rows.Count;
        }

        private void barEditView_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created binding sources and dock manager, so disposing
            // it releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout and bindings. Both grids and the search lookup share
        /// employeeBindingSource over dsEmployee.employee, so position and pending changes are
        /// common to both views. The vertical grid starts visible and the table grid hidden,
        /// matching barEditView's initial "Vertical Grid View". Employee type and department
        /// lookups read punchClockDataSet through their own binding sources, every table adapter
        /// clears before filling, and the form's event handlers, including Load and FormClosing,
        /// are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEmployee));
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barAddEmployee = new DevExpress.XtraBars.BarButtonItem();
            this.barDeleteRecord = new DevExpress.XtraBars.BarButtonItem();
            this.barEditSearchEmployee = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.employeeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsEmployee = new dsEmployee();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colemployee_employeeusername = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeefirstname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeelastname = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeesocialsecurity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barButtonSave = new DevExpress.XtraBars.BarButtonItem();
            this.barHelp = new DevExpress.XtraBars.BarButtonItem();
            this.barEditView = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barExit = new DevExpress.XtraBars.BarButtonItem();
            this.barStatus = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonAddEditEmployee = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonHelp = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonExit = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemComboBox2 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.employeedropdownBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.punchClockDataSet = new PunchClockDataSet();
            this.clientPanel = new DevExpress.XtraEditors.PanelControl();
            this.controlNavigator1 = new DevExpress.XtraEditors.ControlNavigator();
            this.vGridControl1 = new DevExpress.XtraVerticalGrid.VGridControl();
            this.repositoryItemLookUpEmployeeTypeID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.employeetypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemLookUpDepartmentID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.departmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemLookUpEditTimeZone = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemCheckEditBiometricEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.repositoryItemButtonEditBiometricRegistration = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.categoryRowRequiredInformation = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_employee_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeefirstname = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeelastname = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeeusername = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeepassword = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeeregularwage = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeeovertimewage = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_department_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeetimezone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowBiometric = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_biometrictemplate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_biometricenabled = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowWorkPeriods = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_employeetype_id = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_workdayhours = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeedatehired = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeedateterminated = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowShiftInfo = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_shiftstart = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_shiftend = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowWorkDays = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_worksmonday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_workstuesday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_workswednesday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_worksthursday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_worksfriday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_workssaturday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_workssunday = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowAccruals = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_vacationdays = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_sickdays = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_holidays = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowAddress = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_employeeaddress = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeeapt = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeecity = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeestate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeezip = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowContact = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_employeehomephone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeeworkphone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeemobilephone = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeeemail = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowOther = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_employeenotes = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeesocialsecurity = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_hidden = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowAccrualStatistics = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_vacationlastaccrualdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_sickleavelastaccrualdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_holidayslastaccrualdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_vacationlastresetdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_sickleavelastresetdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_holidaylastresetdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.categoryRowRecordStatus = new DevExpress.XtraVerticalGrid.Rows.CategoryRow();
            this.rowemployee_employeestatus = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_employeestatusdate = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_created_tm = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.rowemployee_modified_tm = new DevExpress.XtraVerticalGrid.Rows.EditorRow();
            this.employeeGridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colemployee_employee_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeefirstname1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeelastname1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeeusername1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeepassword = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_biometricenabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEditBiometricEnabled1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colemployee_biometrictemplate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEditBiometricTemplate1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.colemployee_hidden = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeetype_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryLookUpEmployeeTypeID = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colemployee_department_id = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryLookUpDepartment = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.colemployee_employeeregularwage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeeovertimewage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_workdayhrs = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_shiftstart = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryTimeShift = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colemployee_shiftend = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeedatehired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeedateterminated = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeehomephone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeeworkphone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeemobilephone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeeemail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeeaddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeeapt = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeecity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeestate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeezip = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeesocialsecurity1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeenotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeestatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeestatusdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_created_tm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_modified_tm = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_sickdays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_vacationdays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_holidays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_vacationlastaccrualdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_sickleavelastaccrualdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_holidayslastaccrualdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_vacationlastresetdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_sickleavelastresetdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_holidayslastresetdate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_worksmonday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_workstuesday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_workswednesday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_worksthursday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_worksfriday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_workssaturday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_workssunday = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colemployee_employeetimezone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpEditTimeZone1 = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.dockManager1 = new DevExpress.XtraBars.Docking.DockManager(this.components);
            this.dockPanel1 = new DevExpress.XtraBars.Docking.DockPanel();
            this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            this.employeetypeTableAdapter = new PunchIn.PunchClockDataSetTableAdapters.employeetypeTableAdapter();
            this.departmentTableAdapter = new PunchIn.PunchClockDataSetTableAdapters.departmentTableAdapter();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.employeeTableAdapter = new PunchIn.dsEmployeeTableAdapters.employeeTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeedropdownBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).BeginInit();
            this.clientPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEmployeeTypeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeetypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpDepartmentID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditBiometricEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditBiometricRegistration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditBiometricEnabled1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditBiometricTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUpEmployeeTypeID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUpDepartment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTimeShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).BeginInit();
            this.dockPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationCaption = "TimeFlow";
            this.ribbon.ApplicationDocumentCaption = "Employee Form";
            this.ribbon.ApplicationIcon = PunchClock.PunchClock24;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barAddEmployee,
            this.barDeleteRecord,
            this.barEditSearchEmployee,
            this.barButtonSave,
            this.barHelp,
            this.barEditView,
            this.barExit,
            this.barStatus});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 12;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonAddEditEmployee});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemCheckEdit1,
            this.repositoryItemComboBox2});
            this.ribbon.Size = new System.Drawing.Size(798, 155);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barAddEmployee);
            this.ribbon.Toolbar.ItemLinks.Add(this.barButtonSave);
            // 
            // barAddEmployee
            // 
            this.barAddEmployee.Caption = "Add Employee";
            this.barAddEmployee.Glyph = PunchClock.user1_add1;
            this.barAddEmployee.Id = 0;
            this.barAddEmployee.Name = "barAddEmployee";
            this.barAddEmployee.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barAddEmployee_ItemClick);
            // 
            // barDeleteRecord
            // 
            this.barDeleteRecord.Caption = "Delete Record(s)";
            this.barDeleteRecord.Glyph = PunchClock.user1_delete;
            this.barDeleteRecord.Id = 1;
            this.barDeleteRecord.Name = "barDeleteRecord";
            this.barDeleteRecord.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDeleteRecord_ItemClick);
            // 
            // barEditSearchEmployee
            // 
            this.barEditSearchEmployee.Edit = this.repositoryItemGridLookUpEdit1;
            this.barEditSearchEmployee.Glyph = PunchClock.find2;
            this.barEditSearchEmployee.Id = 2;
            this.barEditSearchEmployee.Name = "barEditSearchEmployee";
            this.barEditSearchEmployee.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barEditSearchEmployee.Width = 125;
            this.barEditSearchEmployee.EditValueChanged += new System.EventHandler(this.barEditSearchEmployee_EditValueChanged);
            this.barEditSearchEmployee.ShownEditor += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditSearchEmployee_ShownEditor);
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "Employee", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this.repositoryItemGridLookUpEdit1.DataSource = this.employeeBindingSource;
            this.repositoryItemGridLookUpEdit1.DisplayMember = "employee_employeeusername";
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.NullText = "Search for Employee";
            this.repositoryItemGridLookUpEdit1.ValueMember = "employee_employee_id";
            this.repositoryItemGridLookUpEdit1.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // employeeBindingSource
            // 
            this.employeeBindingSource.DataMember = "employee";
            this.employeeBindingSource.DataSource = this.dsEmployee;
            // 
            // dsEmployee
            // 
            this.dsEmployee.DataSetName = "dsEmployee";
            this.dsEmployee.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colemployee_employeeusername,
            this.colemployee_employeefirstname,
            this.colemployee_employeelastname,
            this.colemployee_employeesocialsecurity});
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colemployee_employeeusername
            // 
            this.colemployee_employeeusername.Caption = "Username";
            this.colemployee_employeeusername.FieldName = "employee_employeeusername";
            this.colemployee_employeeusername.Name = "colemployee_employeeusername";
            this.colemployee_employeeusername.Visible = true;
            this.colemployee_employeeusername.VisibleIndex = 0;
            // 
            // colemployee_employeefirstname
            // 
            this.colemployee_employeefirstname.Caption = "First Fame";
            this.colemployee_employeefirstname.FieldName = "employee_employeefirstname";
            this.colemployee_employeefirstname.Name = "colemployee_employeefirstname";
            this.colemployee_employeefirstname.Visible = true;
            this.colemployee_employeefirstname.VisibleIndex = 1;
            // 
            // colemployee_employeelastname
            // 
            this.colemployee_employeelastname.Caption = "Last Name";
            this.colemployee_employeelastname.FieldName = "employee_employeelastname";
            this.colemployee_employeelastname.Name = "colemployee_employeelastname";
            this.colemployee_employeelastname.Visible = true;
            this.colemployee_employeelastname.VisibleIndex = 2;
            // 
            // colemployee_employeesocialsecurity
            // 
            this.colemployee_employeesocialsecurity.Caption = "Social Security";
            this.colemployee_employeesocialsecurity.FieldName = "employee_employeesocialsecurity";
            this.colemployee_employeesocialsecurity.Name = "colemployee_employeesocialsecurity";
            this.colemployee_employeesocialsecurity.Visible = true;
            this.colemployee_employeesocialsecurity.VisibleIndex = 3;
            // 
            // barButtonSave
            // 
            this.barButtonSave.Caption = "Save";
            this.barButtonSave.Glyph = PunchClock.disk_blue1;
            this.barButtonSave.Id = 3;
            this.barButtonSave.LargeGlyph = PunchClock.disk_blue;
            this.barButtonSave.Name = "barButtonSave";
            this.barButtonSave.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.All;
            this.barButtonSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonSave_ItemClick);
            // 
            // barHelp
            // 
            this.barHelp.Caption = "Help";
            this.barHelp.Glyph = PunchClock.help2;
            this.barHelp.Id = 5;
            this.barHelp.Name = "barHelp";
            this.barHelp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barHelp_ItemClick);
            // 
            // barEditView
            // 
            this.barEditView.Edit = this.repositoryItemComboBox1;
            this.barEditView.EditValue = "Vertical Grid View";
            this.barEditView.Glyph = PunchClock.window_view1;
            this.barEditView.Hint = "Table View allows delete of multiple rows.";
            this.barEditView.Id = 6;
            this.barEditView.Name = "barEditView";
            this.barEditView.Width = 150;
            this.barEditView.EditValueChanged += new System.EventHandler(this.barEditView_EditValueChanged);
            this.barEditView.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditView_ItemClick);
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "View", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Vertical Grid View",
            "Table View"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            this.repositoryItemComboBox1.NullText = "Select Table or Grid View";
            this.repositoryItemComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barExit
            // 
            this.barExit.Caption = "Exit";
            this.barExit.Glyph = PunchClock.door1;
            this.barExit.Id = 7;
            this.barExit.Name = "barExit";
            this.barExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barExit_ItemClick);
            // 
            // barStatus
            // 
            this.barStatus.Caption = "Ready";
            this.barStatus.Id = 11;
            this.barStatus.Name = "barStatus";
            this.barStatus.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // ribbonAddEditEmployee
            // 
            this.ribbonAddEditEmployee.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonHelp,
            this.ribbonExit});
            this.ribbonAddEditEmployee.Name = "ribbonAddEditEmployee";
            this.ribbonAddEditEmployee.Text = "Manage Employees";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonSave);
            this.ribbonPageGroup1.ItemLinks.Add(this.barAddEmployee, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.barDeleteRecord);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Manage Records";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditSearchEmployee);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Search";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.barEditView);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "View";
            // 
            // ribbonHelp
            // 
            this.ribbonHelp.ItemLinks.Add(this.barHelp);
            this.ribbonHelp.Name = "ribbonHelp";
            this.ribbonHelp.Text = "Help";
            // 
            // ribbonExit
            // 
            this.ribbonExit.ItemLinks.Add(this.barExit);
            this.ribbonExit.Name = "ribbonExit";
            this.ribbonExit.Text = "Exit";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // repositoryItemComboBox2
            // 
            this.repositoryItemComboBox2.AutoHeight = false;
            this.repositoryItemComboBox2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox2.Name = "repositoryItemComboBox2";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.barStatus);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 564);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(798, 31);
            // 
            // employeedropdownBindingSource
            // 
            this.employeedropdownBindingSource.DataMember = "employee";
            this.employeedropdownBindingSource.DataSource = this.punchClockDataSet;
            // 
            // punchClockDataSet
            // 
            this.punchClockDataSet.DataSetName = "PunchClockDataSet";
            this.punchClockDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // clientPanel
            // 
            this.clientPanel.Appearance.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.clientPanel.Appearance.Options.UseBackColor = true;
            this.clientPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.clientPanel.Controls.Add(this.controlNavigator1);
            this.clientPanel.Controls.Add(this.vGridControl1);
            this.clientPanel.Controls.Add(this.employeeGridControl);
            this.clientPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clientPanel.Location = new System.Drawing.Point(0, 155);
            this.clientPanel.Name = "clientPanel";
            this.clientPanel.Size = new System.Drawing.Size(798, 409);
            this.clientPanel.TabIndex = 2;
            // 
            // controlNavigator1
            // 
            this.controlNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.controlNavigator1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.controlNavigator1.Buttons.Append.Hint = "Add New Record";
            this.controlNavigator1.Buttons.CancelEdit.Hint = "Cancel Edit";
            this.controlNavigator1.Buttons.CancelEdit.Visible = false;
            this.controlNavigator1.Buttons.Edit.Enabled = false;
            this.controlNavigator1.Buttons.Edit.Visible = false;
            this.controlNavigator1.Buttons.EndEdit.Visible = false;
            this.controlNavigator1.Buttons.Remove.Visible = false;
            this.controlNavigator1.Location = new System.Drawing.Point(3, 383);
            this.controlNavigator1.Name = "controlNavigator1";
            this.controlNavigator1.NavigatableControl = this.vGridControl1;
            this.controlNavigator1.Size = new System.Drawing.Size(280, 24);
            this.controlNavigator1.TabIndex = 3;
            this.controlNavigator1.Text = "controlNavigator1";
            this.controlNavigator1.TextLocation = DevExpress.XtraEditors.NavigatorButtonsTextLocation.End;
            this.controlNavigator1.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.controlNavigator1_ButtonClick);
            // 
            // vGridControl1
            // 
            this.vGridControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vGridControl1.Appearance.DisabledRecordValue.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.vGridControl1.Appearance.DisabledRecordValue.Options.UseBackColor = true;
            this.vGridControl1.Appearance.FocusedRecord.BackColor = System.Drawing.Color.MistyRose;
            this.vGridControl1.Appearance.FocusedRecord.Options.UseBackColor = true;
            this.vGridControl1.DataSource = this.employeeBindingSource;
            this.vGridControl1.Location = new System.Drawing.Point(0, 3);
            this.vGridControl1.Name = "vGridControl1";
            this.vGridControl1.OptionsBehavior.RecordsMouseWheel = true;
            this.vGridControl1.RecordWidth = 214;
            this.vGridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpEmployeeTypeID,
            this.repositoryItemLookUpDepartmentID,
            this.repositoryItemTimeEdit1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemButtonEdit1,
            this.repositoryItemLookUpEditTimeZone,
            this.repositoryItemCheckEditBiometricEnabled,
            this.repositoryItemButtonEditBiometricRegistration});
            this.vGridControl1.RowHeaderWidth = 172;
            this.vGridControl1.Rows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.categoryRowRequiredInformation,
            this.categoryRowBiometric,
            this.categoryRowWorkPeriods,
            this.categoryRowShiftInfo,
            this.categoryRowWorkDays,
            this.categoryRowAccruals,
            this.categoryRowAddress,
            this.categoryRowContact,
            this.categoryRowOther,
            this.categoryRowAccrualStatistics,
            this.categoryRowRecordStatus});
            this.vGridControl1.ShowButtonMode = DevExpress.XtraVerticalGrid.ShowButtonModeEnum.ShowForFocusedRecord;
            this.vGridControl1.Size = new System.Drawing.Size(798, 379);
            this.vGridControl1.TabIndex = 0;
            this.vGridControl1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.ExplorerBar;
            this.vGridControl1.FocusedRowChanged += new DevExpress.XtraVerticalGrid.Events.FocusedRowChangedEventHandler(this.vGridControl1_FocusedRowChanged);
            this.vGridControl1.InitNewRecord += new DevExpress.XtraVerticalGrid.Events.RecordIndexEventHandler(this.vGridControl1_InitNewRecord);
            this.vGridControl1.FocusedRecordChanged += new DevExpress.XtraVerticalGrid.Events.IndexChangedEventHandler(this.vGridControl1_FocusedRecordChanged);
            this.vGridControl1.CustomDrawRowValueCell += new DevExpress.XtraVerticalGrid.Events.CustomDrawRowValueCellEventHandler(this.vGridControl1_CustomDrawRowValueCell);
            this.vGridControl1.ShownEditor += new System.EventHandler(this.vGridControl1_ShownEditor);
            this.vGridControl1.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.vGridControl1_ValidatingEditor);
            this.vGridControl1.ValidateRecord += new DevExpress.XtraVerticalGrid.Events.ValidateRecordEventHandler(this.vGridControl1_ValidateRecord);
            this.vGridControl1.InvalidRecordException += new DevExpress.XtraVerticalGrid.Events.InvalidRecordExceptionEventHandler(this.vGridControl1_InvalidRecordException);
            this.vGridControl1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.vGridControl1_KeyDown);
            // 
            // repositoryItemLookUpEmployeeTypeID
            // 
            this.repositoryItemLookUpEmployeeTypeID.AutoHeight = false;
            this.repositoryItemLookUpEmployeeTypeID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "Select an employee type from the list.", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "Add/Edit an employee type.", null, null, true)});
            this.repositoryItemLookUpEmployeeTypeID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("employeetype_name", "Employee Type")});
            this.repositoryItemLookUpEmployeeTypeID.DataSource = this.employeetypeBindingSource;
            this.repositoryItemLookUpEmployeeTypeID.DisplayMember = "employeetype_name";
            this.repositoryItemLookUpEmployeeTypeID.Name = "repositoryItemLookUpEmployeeTypeID";
            this.repositoryItemLookUpEmployeeTypeID.NullText = "Choose an employee type...";
            this.repositoryItemLookUpEmployeeTypeID.ValueMember = "employeetype_id";
            this.repositoryItemLookUpEmployeeTypeID.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpEmployeeTypeID_ButtonClick);
            this.repositoryItemLookUpEmployeeTypeID.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemLookUpEmployeeTypeID_EditValueChanging);
            // 
            // employeetypeBindingSource
            // 
            this.employeetypeBindingSource.DataMember = "employeetype";
            this.employeetypeBindingSource.DataSource = this.punchClockDataSet;
            // 
            // repositoryItemLookUpDepartmentID
            // 
            this.repositoryItemLookUpDepartmentID.AutoHeight = false;
            this.repositoryItemLookUpDepartmentID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject5, "Select a department from the list.", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject6, "Add/Edit a department.", null, null, true)});
            this.repositoryItemLookUpDepartmentID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("department_name", "Department", 50, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.repositoryItemLookUpDepartmentID.DataSource = this.departmentBindingSource;
            this.repositoryItemLookUpDepartmentID.DisplayMember = "department_name";
            this.repositoryItemLookUpDepartmentID.Name = "repositoryItemLookUpDepartmentID";
            this.repositoryItemLookUpDepartmentID.NullText = "Choose a department...";
            this.repositoryItemLookUpDepartmentID.ValueMember = "department_id";
            this.repositoryItemLookUpDepartmentID.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemLookUpDepartmentID_ButtonPressed);
            // 
            // departmentBindingSource
            // 
            this.departmentBindingSource.DataMember = "department";
            this.departmentBindingSource.DataSource = this.punchClockDataSet;
            // 
            // repositoryItemTimeEdit1
            // 
            this.repositoryItemTimeEdit1.AutoHeight = false;
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.DisplayFormat.FormatString = "{0:c2}";
            this.repositoryItemSpinEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemSpinEdit1.MaxValue = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            this.repositoryItemButtonEdit1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEdit1_ButtonClick);
            // 
            // repositoryItemLookUpEditTimeZone
            // 
            this.repositoryItemLookUpEditTimeZone.AutoHeight = false;
            this.repositoryItemLookUpEditTimeZone.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditTimeZone.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", 200, "Time Zone"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardName", 150, "Standard Name")});
            this.repositoryItemLookUpEditTimeZone.DropDownRows = 20;
            this.repositoryItemLookUpEditTimeZone.Name = "repositoryItemLookUpEditTimeZone";
            this.repositoryItemLookUpEditTimeZone.PopupWidth = 400;
            // 
            // repositoryItemCheckEditBiometricEnabled
            // 
            this.repositoryItemCheckEditBiometricEnabled.AutoHeight = false;
            this.repositoryItemCheckEditBiometricEnabled.Name = "repositoryItemCheckEditBiometricEnabled";
            this.repositoryItemCheckEditBiometricEnabled.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEditBiometricEnabled_EditValueChanging);
            // 
            // repositoryItemButtonEditBiometricRegistration
            // 
            this.repositoryItemButtonEditBiometricRegistration.AutoHeight = false;
            this.repositoryItemButtonEditBiometricRegistration.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "Biometric", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject7, "Enroll Fingerprint", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject8, "Clear Fingerprint Registration", null, null, true)});
            this.repositoryItemButtonEditBiometricRegistration.Name = "repositoryItemButtonEditBiometricRegistration";
            this.repositoryItemButtonEditBiometricRegistration.ReadOnly = true;
            this.repositoryItemButtonEditBiometricRegistration.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.repositoryItemButtonEditBiometricRegistration.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditBiometricRegistration_ButtonClick);
            this.repositoryItemButtonEditBiometricRegistration.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemButtonEditBiometricRegistration_FormatEditValue);
            // 
            // categoryRowRequiredInformation
            // 
            this.categoryRowRequiredInformation.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_employee_id,
            this.rowemployee_employeefirstname,
            this.rowemployee_employeelastname,
            this.rowemployee_employeeusername,
            this.rowemployee_employeepassword,
            this.rowemployee_employeeregularwage,
            this.rowemployee_employeeovertimewage,
            this.rowemployee_department_id,
            this.rowemployee_employeetimezone});
            this.categoryRowRequiredInformation.Height = 19;
            this.categoryRowRequiredInformation.Name = "categoryRowRequiredInformation";
            this.categoryRowRequiredInformation.Properties.Caption = "Employee and Wage Information - Required";
            // 
            // rowemployee_employee_id
            // 
            this.rowemployee_employee_id.Name = "rowemployee_employee_id";
            this.rowemployee_employee_id.Properties.Caption = "ID";
            this.rowemployee_employee_id.Properties.FieldName = "employee_employee_id";
            this.rowemployee_employee_id.Properties.ReadOnly = true;
            this.rowemployee_employee_id.Tag = "Unique ID for this employee.";
            // 
            // rowemployee_employeefirstname
            // 
            this.rowemployee_employeefirstname.Name = "rowemployee_employeefirstname";
            this.rowemployee_employeefirstname.Properties.Caption = "First Name";
            this.rowemployee_employeefirstname.Properties.FieldName = "employee_employeefirstname";
            this.rowemployee_employeefirstname.Properties.RowEdit = this.repositoryItemButtonEdit1;
            this.rowemployee_employeefirstname.Tag = "First name of the employee.";
            // 
            // rowemployee_employeelastname
            // 
            this.rowemployee_employeelastname.Height = 16;
            this.rowemployee_employeelastname.Name = "rowemployee_employeelastname";
            this.rowemployee_employeelastname.Properties.Caption = "Last Name";
            this.rowemployee_employeelastname.Properties.FieldName = "employee_employeelastname";
            this.rowemployee_employeelastname.Tag = "Last name of the employee.";
            // 
            // rowemployee_employeeusername
            // 
            this.rowemployee_employeeusername.Height = 16;
            this.rowemployee_employeeusername.Name = "rowemployee_employeeusername";
            this.rowemployee_employeeusername.Properties.Caption = "Username";
            this.rowemployee_employeeusername.Properties.FieldName = "employee_employeeusername";
            this.rowemployee_employeeusername.Tag = "Employee username - needs to be unique.";
            // 
            // rowemployee_employeepassword
            // 
            this.rowemployee_employeepassword.Name = "rowemployee_employeepassword";
            this.rowemployee_employeepassword.Properties.Caption = "Password";
            this.rowemployee_employeepassword.Properties.FieldName = "employee_employeepassword";
            this.rowemployee_employeepassword.Tag = "Employee password. Blank passwords are not recommended.";
            // 
            // rowemployee_employeeregularwage
            // 
            this.rowemployee_employeeregularwage.Name = "rowemployee_employeeregularwage";
            this.rowemployee_employeeregularwage.Properties.Caption = "Regular Wage";
            this.rowemployee_employeeregularwage.Properties.FieldName = "employee_employeeregularwage";
            this.rowemployee_employeeregularwage.Properties.Format.FormatString = "{0:c2}";
            this.rowemployee_employeeregularwage.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rowemployee_employeeregularwage.Properties.RowEdit = this.repositoryItemSpinEdit1;
            this.rowemployee_employeeregularwage.Tag = "Hourly wage paid to this employee for working regular hours.";
            // 
            // rowemployee_employeeovertimewage
            // 
            this.rowemployee_employeeovertimewage.Name = "rowemployee_employeeovertimewage";
            this.rowemployee_employeeovertimewage.Properties.Caption = "Overtime Wage";
            this.rowemployee_employeeovertimewage.Properties.FieldName = "employee_employeeovertimewage";
            this.rowemployee_employeeovertimewage.Properties.Format.FormatString = "{0:c2}";
            this.rowemployee_employeeovertimewage.Properties.Format.FormatType = DevExpress.Utils.FormatType.Custom;
            this.rowemployee_employeeovertimewage.Properties.RowEdit = this.repositoryItemSpinEdit1;
            this.rowemployee_employeeovertimewage.Tag = "Hourly rate paid to this employee for working overtime hours.";
            // 
            // rowemployee_department_id
            // 
            this.rowemployee_department_id.Name = "rowemployee_department_id";
            this.rowemployee_department_id.Properties.Caption = "Department";
            this.rowemployee_department_id.Properties.FieldName = "employee_department_id";
            this.rowemployee_department_id.Properties.RowEdit = this.repositoryItemLookUpDepartmentID;
            this.rowemployee_department_id.Tag = "Defines which department the employee belongs to. Set to 'Default Department' automatically if no other department is selected.";
            // 
            // rowemployee_employeetimezone
            // 
            this.rowemployee_employeetimezone.Name = "rowemployee_employeetimezone";
            this.rowemployee_employeetimezone.Properties.Caption = "Time Zone";
            this.rowemployee_employeetimezone.Properties.FieldName = "employee_timezone";
            this.rowemployee_employeetimezone.Properties.RowEdit = this.repositoryItemLookUpEditTimeZone;
            this.rowemployee_employeetimezone.Tag = "Employee's time entries will be based on this field along with the Server's time. See help for more details.";
            // 
            // categoryRowBiometric
            // 
            this.categoryRowBiometric.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_biometrictemplate,
            this.rowemployee_biometricenabled});
            this.categoryRowBiometric.Name = "categoryRowBiometric";
            this.categoryRowBiometric.Properties.Caption = "Biometric (Optional - Needs TimeFlow Compatible Fingerprint Scanner Installed)";
            // 
            // rowemployee_biometrictemplate
            // 
            this.rowemployee_biometrictemplate.Name = "rowemployee_biometrictemplate";
            this.rowemployee_biometrictemplate.Properties.Caption = "Fingerprint Registration";
            this.rowemployee_biometrictemplate.Properties.FieldName = "employee_biometrictemplate";
            this.rowemployee_biometrictemplate.Properties.RowEdit = this.repositoryItemButtonEditBiometricRegistration;
            // 
            // rowemployee_biometricenabled
            // 
            this.rowemployee_biometricenabled.Name = "rowemployee_biometricenabled";
            this.rowemployee_biometricenabled.Properties.Caption = "Enable Biometric";
            this.rowemployee_biometricenabled.Properties.FieldName = "employee_biometricenabled";
            this.rowemployee_biometricenabled.Properties.RowEdit = this.repositoryItemCheckEditBiometricEnabled;
            // 
            // categoryRowWorkPeriods
            // 
            this.categoryRowWorkPeriods.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_employeetype_id,
            this.rowemployee_workdayhours,
            this.rowemployee_employeedatehired,
            this.rowemployee_employeedateterminated});
            this.categoryRowWorkPeriods.Name = "categoryRowWorkPeriods";
            this.categoryRowWorkPeriods.Properties.Caption = "Work Periods - Affects vacation, sick leave, and holiday accruals";
            // 
            // rowemployee_employeetype_id
            // 
            this.rowemployee_employeetype_id.Height = 19;
            this.rowemployee_employeetype_id.Name = "rowemployee_employeetype_id";
            this.rowemployee_employeetype_id.Properties.Caption = "Employee Type";
            this.rowemployee_employeetype_id.Properties.FieldName = "employee_employeetype_id";
            this.rowemployee_employeetype_id.Properties.RowEdit = this.repositoryItemLookUpEmployeeTypeID;
            this.rowemployee_employeetype_id.Tag = "Defines which employee type the employee belongs to. Set to 'Default Employee' automatically if no other employee type is selected.";
            // 
            // rowemployee_workdayhours
            // 
            this.rowemployee_workdayhours.Name = "rowemployee_workdayhours";
            this.rowemployee_workdayhours.Properties.Caption = "Work Day Hours";
            this.rowemployee_workdayhours.Properties.FieldName = "employee_workdayhrs";
            this.rowemployee_workdayhours.Tag = "Defines the number of hours the employee works per day. Automatically set to 8.";
            // 
            // rowemployee_employeedatehired
            // 
            this.rowemployee_employeedatehired.Name = "rowemployee_employeedatehired";
            this.rowemployee_employeedatehired.Properties.Caption = "Date Hired";
            this.rowemployee_employeedatehired.Properties.FieldName = "employee_employeedatehired";
            this.rowemployee_employeedatehired.Tag = "Date on which the employee was hired. Used in calculations for off days accruals.";
            // 
            // rowemployee_employeedateterminated
            // 
            this.rowemployee_employeedateterminated.Name = "rowemployee_employeedateterminated";
            this.rowemployee_employeedateterminated.Properties.Caption = "Date Terminated";
            this.rowemployee_employeedateterminated.Properties.FieldName = "employee_employeedateterminated";
            this.rowemployee_employeedateterminated.Tag = "Date on which the employee was terminated.";
            // 
            // categoryRowShiftInfo
            // 
            this.categoryRowShiftInfo.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_shiftstart,
            this.rowemployee_shiftend});
            this.categoryRowShiftInfo.Height = 15;
            this.categoryRowShiftInfo.Name = "categoryRowShiftInfo";
            this.categoryRowShiftInfo.Properties.Caption = "Shift Information - Affects punctuality reports and days off requests";
            // 
            // rowemployee_shiftstart
            // 
            this.rowemployee_shiftstart.Name = "rowemployee_shiftstart";
            this.rowemployee_shiftstart.Properties.Caption = "Shift Start";
            this.rowemployee_shiftstart.Properties.FieldName = "employee_shiftstart";
            this.rowemployee_shiftstart.Properties.RowEdit = this.repositoryItemTimeEdit1;
            this.rowemployee_shiftstart.Tag = "Start time of the employee's shift. Automatically set to 9:00 AM.";
            // 
            // rowemployee_shiftend
            // 
            this.rowemployee_shiftend.Name = "rowemployee_shiftend";
            this.rowemployee_shiftend.Properties.Caption = "Shift End";
            this.rowemployee_shiftend.Properties.FieldName = "employee_shiftend";
            this.rowemployee_shiftend.Properties.RowEdit = this.repositoryItemTimeEdit1;
            this.rowemployee_shiftend.Tag = "End time of the employee's shift. Automatically set to 5:00 PM.";
            // 
            // categoryRowWorkDays
            // 
            this.categoryRowWorkDays.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_worksmonday,
            this.rowemployee_workstuesday,
            this.rowemployee_workswednesday,
            this.rowemployee_worksthursday,
            this.rowemployee_worksfriday,
            this.rowemployee_workssaturday,
            this.rowemployee_workssunday});
            this.categoryRowWorkDays.Height = 19;
            this.categoryRowWorkDays.Name = "categoryRowWorkDays";
            this.categoryRowWorkDays.Properties.Caption = "Work Days - Affects vacation, sick leave, and holiday days off requests";
            // 
            // rowemployee_worksmonday
            // 
            this.rowemployee_worksmonday.Name = "rowemployee_worksmonday";
            this.rowemployee_worksmonday.Properties.Caption = "Monday";
            this.rowemployee_worksmonday.Properties.FieldName = "employee_worksmonday";
            this.rowemployee_worksmonday.Tag = "Indicates whether or not this employee works on Mondays.";
            // 
            // rowemployee_workstuesday
            // 
            this.rowemployee_workstuesday.Name = "rowemployee_workstuesday";
            this.rowemployee_workstuesday.Properties.Caption = "Tuesday";
            this.rowemployee_workstuesday.Properties.FieldName = "employee_workstuesday";
            this.rowemployee_workstuesday.Tag = "Indicates whether or not this employee works on Tuesdays.";
            // 
            // rowemployee_workswednesday
            // 
            this.rowemployee_workswednesday.Height = 17;
            this.rowemployee_workswednesday.Name = "rowemployee_workswednesday";
            this.rowemployee_workswednesday.Properties.Caption = "Wednesday";
            this.rowemployee_workswednesday.Properties.FieldName = "employee_workswednesday";
            this.rowemployee_workswednesday.Tag = "Indicates whether or not this employee works on Wednesdays.";
            // 
            // rowemployee_worksthursday
            // 
            this.rowemployee_worksthursday.Name = "rowemployee_worksthursday";
            this.rowemployee_worksthursday.Properties.Caption = "Thursday";
            this.rowemployee_worksthursday.Properties.FieldName = "employee_worksthursday";
            this.rowemployee_worksthursday.Tag = "Indicates whether or not this employee works on Thursdays.";
            // 
            // rowemployee_worksfriday
            // 
            this.rowemployee_worksfriday.Name = "rowemployee_worksfriday";
            this.rowemployee_worksfriday.Properties.Caption = "Friday";
            this.rowemployee_worksfriday.Properties.FieldName = "employee_worksfriday";
            this.rowemployee_worksfriday.Tag = "Indicates whether or not this employee works on Fridays.";
            // 
            // rowemployee_workssaturday
            // 
            this.rowemployee_workssaturday.Name = "rowemployee_workssaturday";
            this.rowemployee_workssaturday.Properties.Caption = "Saturday";
            this.rowemployee_workssaturday.Properties.FieldName = "employee_workssaturday";
            this.rowemployee_workssaturday.Tag = "Indicates whether or not this employee works on Saturdays.";
            // 
            // rowemployee_workssunday
            // 
            this.rowemployee_workssunday.Name = "rowemployee_workssunday";
            this.rowemployee_workssunday.Properties.Caption = "Sunday";
            this.rowemployee_workssunday.Properties.FieldName = "employee_workssunday";
            this.rowemployee_workssunday.Tag = "Indicates whether or not this employee works on Sundays.";
            // 
            // categoryRowAccruals
            // 
            this.categoryRowAccruals.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_vacationdays,
            this.rowemployee_sickdays,
            this.rowemployee_holidays});
            this.categoryRowAccruals.Name = "categoryRowAccruals";
            this.categoryRowAccruals.Properties.Caption = "Accruals - Total number of accrued off days";
            this.categoryRowAccruals.Tag = "Number of days accrued may be modified manually. To accrue off days automatically click on the '...' button in the 'Employee Type' field.";
            // 
            // rowemployee_vacationdays
            // 
            this.rowemployee_vacationdays.Name = "rowemployee_vacationdays";
            this.rowemployee_vacationdays.Properties.Caption = "Vacation Days";
            this.rowemployee_vacationdays.Properties.FieldName = "employee_vacationdays";
            this.rowemployee_vacationdays.Tag = "Total number of accrued vacation days since the date hired or the last reset date.";
            // 
            // rowemployee_sickdays
            // 
            this.rowemployee_sickdays.Name = "rowemployee_sickdays";
            this.rowemployee_sickdays.Properties.Caption = "Sick Days";
            this.rowemployee_sickdays.Properties.FieldName = "employee_sickdays";
            this.rowemployee_sickdays.Tag = "Total number of accrued sick leave days since the date hired or the last reset date.";
            // 
            // rowemployee_holidays
            // 
            this.rowemployee_holidays.Name = "rowemployee_holidays";
            this.rowemployee_holidays.Properties.Caption = "Holidays";
            this.rowemployee_holidays.Properties.FieldName = "employee_holidays";
            this.rowemployee_holidays.Tag = "Total number of accrued holidays since the date hired or the last reset date.";
            // 
            // categoryRowAddress
            // 
            this.categoryRowAddress.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_employeeaddress,
            this.rowemployee_employeeapt,
            this.rowemployee_employeecity,
            this.rowemployee_employeestate,
            this.rowemployee_employeezip});
            this.categoryRowAddress.Expanded = false;
            this.categoryRowAddress.Name = "categoryRowAddress";
            this.categoryRowAddress.Properties.Caption = "Address Information";
            // 
            // rowemployee_employeeaddress
            // 
            this.rowemployee_employeeaddress.Name = "rowemployee_employeeaddress";
            this.rowemployee_employeeaddress.Properties.Caption = "Address";
            this.rowemployee_employeeaddress.Properties.FieldName = "employee_employeeaddress";
            this.rowemployee_employeeaddress.Tag = "Employee's address.";
            // 
            // rowemployee_employeeapt
            // 
            this.rowemployee_employeeapt.Name = "rowemployee_employeeapt";
            this.rowemployee_employeeapt.Properties.Caption = "Apt.";
            this.rowemployee_employeeapt.Properties.FieldName = "employee_employeeapt";
            this.rowemployee_employeeapt.Tag = "Employee's address.";
            // 
            // rowemployee_employeecity
            // 
            this.rowemployee_employeecity.Name = "rowemployee_employeecity";
            this.rowemployee_employeecity.Properties.Caption = "City";
            this.rowemployee_employeecity.Properties.FieldName = "employee_employeecity";
            this.rowemployee_employeecity.Tag = "City in which the employee resides.";
            // 
            // rowemployee_employeestate
            // 
            this.rowemployee_employeestate.Name = "rowemployee_employeestate";
            this.rowemployee_employeestate.Properties.Caption = "State";
            this.rowemployee_employeestate.Properties.FieldName = "employee_employeestate";
            this.rowemployee_employeestate.Tag = "State in which the employee resides.";
            // 
            // rowemployee_employeezip
            // 
            this.rowemployee_employeezip.Name = "rowemployee_employeezip";
            this.rowemployee_employeezip.Properties.Caption = "Zip";
            this.rowemployee_employeezip.Properties.FieldName = "employee_employeezip";
            this.rowemployee_employeezip.Tag = "Employee's zipcode/postal code.";
            // 
            // categoryRowContact
            // 
            this.categoryRowContact.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_employeehomephone,
            this.rowemployee_employeeworkphone,
            this.rowemployee_employeemobilephone,
            this.rowemployee_employeeemail});
            this.categoryRowContact.Height = 17;
            this.categoryRowContact.Name = "categoryRowContact";
            this.categoryRowContact.Properties.Caption = "Contact Information";
            // 
            // rowemployee_employeehomephone
            // 
            this.rowemployee_employeehomephone.Name = "rowemployee_employeehomephone";
            this.rowemployee_employeehomephone.Properties.Caption = "Home Phone";
            this.rowemployee_employeehomephone.Properties.FieldName = "employee_employeehomephone";
            this.rowemployee_employeehomephone.Tag = "Employee's home phone number.";
            // 
            // rowemployee_employeeworkphone
            // 
            this.rowemployee_employeeworkphone.Name = "rowemployee_employeeworkphone";
            this.rowemployee_employeeworkphone.Properties.Caption = "Work Phone";
            this.rowemployee_employeeworkphone.Properties.FieldName = "employee_employeeworkphone";
            this.rowemployee_employeeworkphone.Tag = "Employee's work phone number.";
            // 
            // rowemployee_employeemobilephone
            // 
            this.rowemployee_employeemobilephone.Name = "rowemployee_employeemobilephone";
            this.rowemployee_employeemobilephone.Properties.Caption = "Mobile Phone";
            this.rowemployee_employeemobilephone.Properties.FieldName = "employee_employeemobilephone";
            this.rowemployee_employeemobilephone.Tag = "Employee's mobile phone number.";
            // 
            // rowemployee_employeeemail
            // 
            this.rowemployee_employeeemail.Name = "rowemployee_employeeemail";
            this.rowemployee_employeeemail.Properties.Caption = "Email";
            this.rowemployee_employeeemail.Properties.FieldName = "employee_employeeemail";
            this.rowemployee_employeeemail.Tag = "Employee's email address.";
            // 
            // categoryRowOther
            // 
            this.categoryRowOther.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_employeenotes,
            this.rowemployee_employeesocialsecurity,
            this.rowemployee_hidden});
            this.categoryRowOther.Name = "categoryRowOther";
            this.categoryRowOther.Properties.Caption = "Other Information";
            // 
            // rowemployee_employeenotes
            // 
            this.rowemployee_employeenotes.Name = "rowemployee_employeenotes";
            this.rowemployee_employeenotes.Properties.Caption = "Notes";
            this.rowemployee_employeenotes.Properties.FieldName = "employee_employeenotes";
            this.rowemployee_employeenotes.Tag = "Enter custom employee notes in this field.";
            // 
            // rowemployee_employeesocialsecurity
            // 
            this.rowemployee_employeesocialsecurity.Name = "rowemployee_employeesocialsecurity";
            this.rowemployee_employeesocialsecurity.Properties.Caption = "Social Security #";
            this.rowemployee_employeesocialsecurity.Properties.FieldName = "employee_employeesocialsecurity";
            this.rowemployee_employeesocialsecurity.Tag = "Employee's social security number.";
            // 
            // rowemployee_hidden
            // 
            this.rowemployee_hidden.Name = "rowemployee_hidden";
            this.rowemployee_hidden.Properties.Caption = "Hidden";
            this.rowemployee_hidden.Properties.FieldName = "employee_hidden";
            this.rowemployee_hidden.Tag = "Indicates whether or not the employee is hidden. If hidden, the employee's data will not be shown in reports.";
            // 
            // categoryRowAccrualStatistics
            // 
            this.categoryRowAccrualStatistics.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_vacationlastaccrualdate,
            this.rowemployee_sickleavelastaccrualdate,
            this.rowemployee_holidayslastaccrualdate,
            this.rowemployee_vacationlastresetdate,
            this.rowemployee_sickleavelastresetdate,
            this.rowemployee_holidaylastresetdate});
            this.categoryRowAccrualStatistics.Name = "categoryRowAccrualStatistics";
            this.categoryRowAccrualStatistics.Properties.Caption = "Accrual Record Dates - Only modify if you wish to recalculate accrual days";
            // 
            // rowemployee_vacationlastaccrualdate
            // 
            this.rowemployee_vacationlastaccrualdate.Name = "rowemployee_vacationlastaccrualdate";
            this.rowemployee_vacationlastaccrualdate.Properties.Caption = "Vacation Last Accrual Date";
            this.rowemployee_vacationlastaccrualdate.Properties.FieldName = "employee_vacationlastaccrualdate";
            this.rowemployee_vacationlastaccrualdate.Tag = "Date when the last vacation accruals took place.";
            // 
            // rowemployee_sickleavelastaccrualdate
            // 
            this.rowemployee_sickleavelastaccrualdate.Name = "rowemployee_sickleavelastaccrualdate";
            this.rowemployee_sickleavelastaccrualdate.Properties.Caption = "Sick Leave Last Accrual Date";
            this.rowemployee_sickleavelastaccrualdate.Properties.FieldName = "employee_sickleavelastaccrualdate";
            this.rowemployee_sickleavelastaccrualdate.Tag = "Date when the last sick leave accruals took place.";
            // 
            // rowemployee_holidayslastaccrualdate
            // 
            this.rowemployee_holidayslastaccrualdate.Name = "rowemployee_holidayslastaccrualdate";
            this.rowemployee_holidayslastaccrualdate.Properties.Caption = "Holidays Last Accrual Date";
            this.rowemployee_holidayslastaccrualdate.Properties.FieldName = "employee_holidayslastaccrualdate";
            this.rowemployee_holidayslastaccrualdate.Tag = "Date when the last holiday accruals took place.";
            // 
            // rowemployee_vacationlastresetdate
            // 
            this.rowemployee_vacationlastresetdate.Name = "rowemployee_vacationlastresetdate";
            this.rowemployee_vacationlastresetdate.Properties.Caption = "Vacation Last Reset Date";
            this.rowemployee_vacationlastresetdate.Properties.FieldName = "employee_vacationlastprocessed";
            this.rowemployee_vacationlastresetdate.Tag = "Last date when vacation days were reset to 'Vacations Start At' located in the 'Employee Type' form.";
            // 
            // rowemployee_sickleavelastresetdate
            // 
            this.rowemployee_sickleavelastresetdate.Name = "rowemployee_sickleavelastresetdate";
            this.rowemployee_sickleavelastresetdate.Properties.Caption = "Sick Leave Last Reset Date";
            this.rowemployee_sickleavelastresetdate.Properties.FieldName = "employee_sickleavelastprocessed";
            this.rowemployee_sickleavelastresetdate.Tag = "Last date when sick days were reset to 'Sick Leave Starts At' located in the 'Employee Type' form. ";
            // 
            // rowemployee_holidaylastresetdate
            // 
            this.rowemployee_holidaylastresetdate.Name = "rowemployee_holidaylastresetdate";
            this.rowemployee_holidaylastresetdate.Properties.Caption = "Holiday Last Reset Date";
            this.rowemployee_holidaylastresetdate.Properties.FieldName = "employee_holidayslastprocessed";
            this.rowemployee_holidaylastresetdate.Tag = "Last date when holidays were reset to 'Holidays Start At' located in the 'Employee Type' form.";
            // 
            // categoryRowRecordStatus
            // 
            this.categoryRowRecordStatus.ChildRows.AddRange(new DevExpress.XtraVerticalGrid.Rows.BaseRow[] {
            this.rowemployee_employeestatus,
            this.rowemployee_employeestatusdate,
            this.rowemployee_created_tm,
            this.rowemployee_modified_tm});
            this.categoryRowRecordStatus.Name = "categoryRowRecordStatus";
            this.categoryRowRecordStatus.Properties.Caption = "Record Status - Read Only";
            // 
            // rowemployee_employeestatus
            // 
            this.rowemployee_employeestatus.Height = 16;
            this.rowemployee_employeestatus.Name = "rowemployee_employeestatus";
            this.rowemployee_employeestatus.Properties.Caption = "Current Status";
            this.rowemployee_employeestatus.Properties.FieldName = "employee_employeestatus";
            this.rowemployee_employeestatus.Properties.ReadOnly = true;
            this.rowemployee_employeestatus.Tag = "Current punch in status of the employee: 'In' or 'Out'.";
            // 
            // rowemployee_employeestatusdate
            // 
            this.rowemployee_employeestatusdate.Name = "rowemployee_employeestatusdate";
            this.rowemployee_employeestatusdate.Properties.Caption = "Status Date";
            this.rowemployee_employeestatusdate.Properties.FieldName = "employee_employeestatusdate";
            this.rowemployee_employeestatusdate.Properties.ReadOnly = true;
            this.rowemployee_employeestatusdate.Tag = "Date and time of the last punch in/punch out action.";
            // 
            // rowemployee_created_tm
            // 
            this.rowemployee_created_tm.Name = "rowemployee_created_tm";
            this.rowemployee_created_tm.Properties.Caption = "Created Time";
            this.rowemployee_created_tm.Properties.FieldName = "employee_created_tm";
            this.rowemployee_created_tm.Properties.ReadOnly = true;
            this.rowemployee_created_tm.Tag = "Date and time the employee record was created.";
            // 
            // rowemployee_modified_tm
            // 
            this.rowemployee_modified_tm.Name = "rowemployee_modified_tm";
            this.rowemployee_modified_tm.Properties.Caption = "Modified Time";
            this.rowemployee_modified_tm.Properties.FieldName = "employee_modified_tm";
            this.rowemployee_modified_tm.Properties.ReadOnly = true;
            this.rowemployee_modified_tm.Tag = "Date and time the employee record was last modified.";
            // 
            // employeeGridControl
            // 
            this.employeeGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.employeeGridControl.DataSource = this.employeeBindingSource;
            gridLevelNode1.RelationName = "Level1";
            this.employeeGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.employeeGridControl.Location = new System.Drawing.Point(0, 0);
            this.employeeGridControl.MainView = this.gridView1;
            this.employeeGridControl.Name = "employeeGridControl";
            this.employeeGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryTimeShift,
            this.repositoryLookUpEmployeeTypeID,
            this.repositoryLookUpDepartment,
            this.repositoryItemCheckEditBiometricEnabled1,
            this.repositoryItemButtonEditBiometricTemplate1,
            this.repositoryItemLookUpEditTimeZone1});
            this.employeeGridControl.Size = new System.Drawing.Size(798, 379);
            this.employeeGridControl.TabIndex = 2;
            this.employeeGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.employeeGridControl.Visible = false;
            this.employeeGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.employeeGridControl_KeyDown);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colemployee_employee_id,
            this.colemployee_employeefirstname1,
            this.colemployee_employeelastname1,
            this.colemployee_employeeusername1,
            this.colemployee_employeepassword,
            this.colemployee_biometricenabled,
            this.colemployee_biometrictemplate,
            this.colemployee_hidden,
            this.colemployee_employeetype_id,
            this.colemployee_department_id,
            this.colemployee_employeeregularwage,
            this.colemployee_employeeovertimewage,
            this.colemployee_workdayhrs,
            this.colemployee_shiftstart,
            this.colemployee_shiftend,
            this.colemployee_employeedatehired,
            this.colemployee_employeedateterminated,
            this.colemployee_employeehomephone,
            this.colemployee_employeeworkphone,
            this.colemployee_employeemobilephone,
            this.colemployee_employeeemail,
            this.colemployee_employeeaddress,
            this.colemployee_employeeapt,
            this.colemployee_employeecity,
            this.colemployee_employeestate,
            this.colemployee_employeezip,
            this.colemployee_employeesocialsecurity1,
            this.colemployee_employeenotes,
            this.colemployee_employeestatus,
            this.colemployee_employeestatusdate,
            this.colemployee_created_tm,
            this.colemployee_modified_tm,
            this.colemployee_sickdays,
            this.colemployee_vacationdays,
            this.colemployee_holidays,
            this.colemployee_vacationlastaccrualdate,
            this.colemployee_sickleavelastaccrualdate,
            this.colemployee_holidayslastaccrualdate,
            this.colemployee_vacationlastresetdate,
            this.colemployee_sickleavelastresetdate,
            this.colemployee_holidayslastresetdate,
            this.colemployee_worksmonday,
            this.colemployee_workstuesday,
            this.colemployee_workswednesday,
            this.colemployee_worksthursday,
            this.colemployee_worksfriday,
            this.colemployee_workssaturday,
            this.colemployee_workssunday,
            this.colemployee_employeetimezone});
            this.gridView1.GridControl = this.employeeGridControl;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.ShowDetailButtons = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowForFocusedCell;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            // 
            // colemployee_employee_id
            // 
            this.colemployee_employee_id.Caption = "ID";
            this.colemployee_employee_id.FieldName = "employee_employee_id";
            this.colemployee_employee_id.Name = "colemployee_employee_id";
            this.colemployee_employee_id.OptionsColumn.ReadOnly = true;
            this.colemployee_employee_id.Visible = true;
            this.colemployee_employee_id.VisibleIndex = 0;
            this.colemployee_employee_id.Width = 43;
            // 
            // colemployee_employeefirstname1
            // 
            this.colemployee_employeefirstname1.Caption = "First Name";
            this.colemployee_employeefirstname1.FieldName = "employee_employeefirstname";
            this.colemployee_employeefirstname1.Name = "colemployee_employeefirstname1";
            this.colemployee_employeefirstname1.Visible = true;
            this.colemployee_employeefirstname1.VisibleIndex = 1;
            this.colemployee_employeefirstname1.Width = 92;
            // 
            // colemployee_employeelastname1
            // 
            this.colemployee_employeelastname1.Caption = "Last Name";
            this.colemployee_employeelastname1.FieldName = "employee_employeelastname";
            this.colemployee_employeelastname1.Name = "colemployee_employeelastname1";
            this.colemployee_employeelastname1.Visible = true;
            this.colemployee_employeelastname1.VisibleIndex = 2;
            this.colemployee_employeelastname1.Width = 113;
            // 
            // colemployee_employeeusername1
            // 
            this.colemployee_employeeusername1.Caption = "Username";
            this.colemployee_employeeusername1.FieldName = "employee_employeeusername";
            this.colemployee_employeeusername1.Name = "colemployee_employeeusername1";
            this.colemployee_employeeusername1.Visible = true;
            this.colemployee_employeeusername1.VisibleIndex = 3;
            this.colemployee_employeeusername1.Width = 95;
            // 
            // colemployee_employeepassword
            // 
            this.colemployee_employeepassword.Caption = "Password";
            this.colemployee_employeepassword.FieldName = "employee_employeepassword";
            this.colemployee_employeepassword.Name = "colemployee_employeepassword";
            this.colemployee_employeepassword.Visible = true;
            this.colemployee_employeepassword.VisibleIndex = 4;
            this.colemployee_employeepassword.Width = 90;
            // 
            // colemployee_biometricenabled
            // 
            this.colemployee_biometricenabled.Caption = "Enable Biometric";
            this.colemployee_biometricenabled.ColumnEdit = this.repositoryItemCheckEditBiometricEnabled1;
            this.colemployee_biometricenabled.FieldName = "employee_biometricenabled";
            this.colemployee_biometricenabled.Name = "colemployee_biometricenabled";
            this.colemployee_biometricenabled.Visible = true;
            this.colemployee_biometricenabled.VisibleIndex = 10;
            this.colemployee_biometricenabled.Width = 114;
            // 
            // repositoryItemCheckEditBiometricEnabled1
            // 
            this.repositoryItemCheckEditBiometricEnabled1.AutoHeight = false;
            this.repositoryItemCheckEditBiometricEnabled1.Name = "repositoryItemCheckEditBiometricEnabled1";
            this.repositoryItemCheckEditBiometricEnabled1.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.repositoryItemCheckEditBiometricEnabled1_EditValueChanging);
            // 
            // colemployee_biometrictemplate
            // 
            this.colemployee_biometrictemplate.Caption = "Biometric Template";
            this.colemployee_biometrictemplate.ColumnEdit = this.repositoryItemButtonEditBiometricTemplate1;
            this.colemployee_biometrictemplate.FieldName = "employee_biometrictemplate";
            this.colemployee_biometrictemplate.Name = "colemployee_biometrictemplate";
            this.colemployee_biometrictemplate.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colemployee_biometrictemplate.Visible = true;
            this.colemployee_biometrictemplate.VisibleIndex = 9;
            this.colemployee_biometrictemplate.Width = 157;
            // 
            // repositoryItemButtonEditBiometricTemplate1
            // 
            this.repositoryItemButtonEditBiometricTemplate1.AutoHeight = false;
            this.repositoryItemButtonEditBiometricTemplate1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryItemButtonEditBiometricTemplate1.Name = "repositoryItemButtonEditBiometricTemplate1";
            this.repositoryItemButtonEditBiometricTemplate1.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryItemButtonEditBiometricTemplate1_ButtonClick);
            this.repositoryItemButtonEditBiometricTemplate1.FormatEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.repositoryItemButtonEditBiometricTemplate1_FormatEditValue);
            // 
            // colemployee_hidden
            // 
            this.colemployee_hidden.Caption = "Hidden";
            this.colemployee_hidden.FieldName = "employee_hidden";
            this.colemployee_hidden.Name = "colemployee_hidden";
            this.colemployee_hidden.Visible = true;
            this.colemployee_hidden.VisibleIndex = 38;
            this.colemployee_hidden.Width = 53;
            // 
            // colemployee_employeetype_id
            // 
            this.colemployee_employeetype_id.Caption = "Employee Type";
            this.colemployee_employeetype_id.ColumnEdit = this.repositoryLookUpEmployeeTypeID;
            this.colemployee_employeetype_id.FieldName = "employee_employeetype_id";
            this.colemployee_employeetype_id.Name = "colemployee_employeetype_id";
            this.colemployee_employeetype_id.Visible = true;
            this.colemployee_employeetype_id.VisibleIndex = 20;
            this.colemployee_employeetype_id.Width = 104;
            // 
            // repositoryLookUpEmployeeTypeID
            // 
            this.repositoryLookUpEmployeeTypeID.AutoHeight = false;
            this.repositoryLookUpEmployeeTypeID.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject9, "Select an employee type from the list.", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject10, "Add/Edit an employee type", null, null, true)});
            this.repositoryLookUpEmployeeTypeID.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("employeetype_name", "Employee Type")});
            this.repositoryLookUpEmployeeTypeID.DataSource = this.employeetypeBindingSource;
            this.repositoryLookUpEmployeeTypeID.DisplayMember = "employeetype_name";
            this.repositoryLookUpEmployeeTypeID.Name = "repositoryLookUpEmployeeTypeID";
            this.repositoryLookUpEmployeeTypeID.NullText = "Choose an employee type...";
            this.repositoryLookUpEmployeeTypeID.ValueMember = "employeetype_id";
            this.repositoryLookUpEmployeeTypeID.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryLookUpEmployeeTypeID_ButtonPressed);
            // 
            // colemployee_department_id
            // 
            this.colemployee_department_id.Caption = "Department";
            this.colemployee_department_id.ColumnEdit = this.repositoryLookUpDepartment;
            this.colemployee_department_id.FieldName = "employee_department_id";
            this.colemployee_department_id.Name = "colemployee_department_id";
            this.colemployee_department_id.Visible = true;
            this.colemployee_department_id.VisibleIndex = 7;
            this.colemployee_department_id.Width = 103;
            // 
            // repositoryLookUpDepartment
            // 
            this.repositoryLookUpDepartment.AutoHeight = false;
            this.repositoryLookUpDepartment.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject11, "Select a department from the list.", null, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject12, "Add/Edit a department.", null, null, true)});
            this.repositoryLookUpDepartment.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("department_name", "Department")});
            this.repositoryLookUpDepartment.DataSource = this.departmentBindingSource;
            this.repositoryLookUpDepartment.DisplayMember = "department_name";
            this.repositoryLookUpDepartment.Name = "repositoryLookUpDepartment";
            this.repositoryLookUpDepartment.NullText = "Choose a department...";
            this.repositoryLookUpDepartment.ValueMember = "department_id";
            this.repositoryLookUpDepartment.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.repositoryLookUpDepartment_ButtonClick_1);
            // 
            // colemployee_employeeregularwage
            // 
            this.colemployee_employeeregularwage.Caption = "Regular Wage";
            this.colemployee_employeeregularwage.DisplayFormat.FormatString = "{0:c2}";
            this.colemployee_employeeregularwage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colemployee_employeeregularwage.FieldName = "employee_employeeregularwage";
            this.colemployee_employeeregularwage.Name = "colemployee_employeeregularwage";
            this.colemployee_employeeregularwage.Visible = true;
            this.colemployee_employeeregularwage.VisibleIndex = 5;
            this.colemployee_employeeregularwage.Width = 102;
            // 
            // colemployee_employeeovertimewage
            // 
            this.colemployee_employeeovertimewage.Caption = "Overtime Wage";
            this.colemployee_employeeovertimewage.DisplayFormat.FormatString = "{0:c2}";
            this.colemployee_employeeovertimewage.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.colemployee_employeeovertimewage.FieldName = "employee_employeeovertimewage";
            this.colemployee_employeeovertimewage.Name = "colemployee_employeeovertimewage";
            this.colemployee_employeeovertimewage.Visible = true;
            this.colemployee_employeeovertimewage.VisibleIndex = 6;
            this.colemployee_employeeovertimewage.Width = 118;
            // 
            // colemployee_workdayhrs
            // 
            this.colemployee_workdayhrs.Caption = "Work Day Hours";
            this.colemployee_workdayhrs.FieldName = "employee_workdayhrs";
            this.colemployee_workdayhrs.Name = "colemployee_workdayhrs";
            this.colemployee_workdayhrs.Visible = true;
            this.colemployee_workdayhrs.VisibleIndex = 25;
            this.colemployee_workdayhrs.Width = 99;
            // 
            // colemployee_shiftstart
            // 
            this.colemployee_shiftstart.Caption = "Shift Start";
            this.colemployee_shiftstart.ColumnEdit = this.repositoryTimeShift;
            this.colemployee_shiftstart.FieldName = "employee_shiftstart";
            this.colemployee_shiftstart.Name = "colemployee_shiftstart";
            this.colemployee_shiftstart.Visible = true;
            this.colemployee_shiftstart.VisibleIndex = 21;
            this.colemployee_shiftstart.Width = 78;
            // 
            // repositoryTimeShift
            // 
            this.repositoryTimeShift.AutoHeight = false;
            this.repositoryTimeShift.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.repositoryTimeShift.Name = "repositoryTimeShift";
            // 
            // colemployee_shiftend
            // 
            this.colemployee_shiftend.Caption = "Shift End";
            this.colemployee_shiftend.ColumnEdit = this.repositoryTimeShift;
            this.colemployee_shiftend.FieldName = "employee_shiftend";
            this.colemployee_shiftend.Name = "colemployee_shiftend";
            this.colemployee_shiftend.Visible = true;
            this.colemployee_shiftend.VisibleIndex = 22;
            this.colemployee_shiftend.Width = 84;
            // 
            // colemployee_employeedatehired
            // 
            this.colemployee_employeedatehired.Caption = "Date Hired";
            this.colemployee_employeedatehired.FieldName = "employee_employeedatehired";
            this.colemployee_employeedatehired.Name = "colemployee_employeedatehired";
            this.colemployee_employeedatehired.Visible = true;
            this.colemployee_employeedatehired.VisibleIndex = 23;
            this.colemployee_employeedatehired.Width = 103;
            // 
            // colemployee_employeedateterminated
            // 
            this.colemployee_employeedateterminated.Caption = "Date Terminated";
            this.colemployee_employeedateterminated.FieldName = "employee_employeedateterminated";
            this.colemployee_employeedateterminated.Name = "colemployee_employeedateterminated";
            this.colemployee_employeedateterminated.Visible = true;
            this.colemployee_employeedateterminated.VisibleIndex = 24;
            this.colemployee_employeedateterminated.Width = 122;
            // 
            // colemployee_employeehomephone
            // 
            this.colemployee_employeehomephone.Caption = "Home Phone";
            this.colemployee_employeehomephone.FieldName = "employee_employeehomephone";
            this.colemployee_employeehomephone.Name = "colemployee_employeehomephone";
            this.colemployee_employeehomephone.Visible = true;
            this.colemployee_employeehomephone.VisibleIndex = 16;
            this.colemployee_employeehomephone.Width = 94;
            // 
            // colemployee_employeeworkphone
            // 
            this.colemployee_employeeworkphone.Caption = "Work Phone";
            this.colemployee_employeeworkphone.FieldName = "employee_employeeworkphone";
            this.colemployee_employeeworkphone.Name = "colemployee_employeeworkphone";
            this.colemployee_employeeworkphone.Visible = true;
            this.colemployee_employeeworkphone.VisibleIndex = 17;
            this.colemployee_employeeworkphone.Width = 89;
            // 
            // colemployee_employeemobilephone
            // 
            this.colemployee_employeemobilephone.Caption = "Mobile Phone";
            this.colemployee_employeemobilephone.FieldName = "employee_employeemobilephone";
            this.colemployee_employeemobilephone.Name = "colemployee_employeemobilephone";
            this.colemployee_employeemobilephone.Visible = true;
            this.colemployee_employeemobilephone.VisibleIndex = 18;
            this.colemployee_employeemobilephone.Width = 91;
            // 
            // colemployee_employeeemail
            // 
            this.colemployee_employeeemail.Caption = "Email";
            this.colemployee_employeeemail.FieldName = "employee_employeeemail";
            this.colemployee_employeeemail.Name = "colemployee_employeeemail";
            this.colemployee_employeeemail.Visible = true;
            this.colemployee_employeeemail.VisibleIndex = 19;
            this.colemployee_employeeemail.Width = 70;
            // 
            // colemployee_employeeaddress
            // 
            this.colemployee_employeeaddress.Caption = "Address";
            this.colemployee_employeeaddress.FieldName = "employee_employeeaddress";
            this.colemployee_employeeaddress.Name = "colemployee_employeeaddress";
            this.colemployee_employeeaddress.Visible = true;
            this.colemployee_employeeaddress.VisibleIndex = 11;
            this.colemployee_employeeaddress.Width = 122;
            // 
            // colemployee_employeeapt
            // 
            this.colemployee_employeeapt.Caption = "Apt.";
            this.colemployee_employeeapt.FieldName = "employee_employeeapt";
            this.colemployee_employeeapt.Name = "colemployee_employeeapt";
            this.colemployee_employeeapt.Visible = true;
            this.colemployee_employeeapt.VisibleIndex = 12;
            this.colemployee_employeeapt.Width = 90;
            // 
            // colemployee_employeecity
            // 
            this.colemployee_employeecity.Caption = "City";
            this.colemployee_employeecity.FieldName = "employee_employeecity";
            this.colemployee_employeecity.Name = "colemployee_employeecity";
            this.colemployee_employeecity.Visible = true;
            this.colemployee_employeecity.VisibleIndex = 13;
            this.colemployee_employeecity.Width = 92;
            // 
            // colemployee_employeestate
            // 
            this.colemployee_employeestate.Caption = "State";
            this.colemployee_employeestate.FieldName = "employee_employeestate";
            this.colemployee_employeestate.Name = "colemployee_employeestate";
            this.colemployee_employeestate.Visible = true;
            this.colemployee_employeestate.VisibleIndex = 14;
            this.colemployee_employeestate.Width = 113;
            // 
            // colemployee_employeezip
            // 
            this.colemployee_employeezip.Caption = "Zipcode";
            this.colemployee_employeezip.FieldName = "employee_employeezip";
            this.colemployee_employeezip.Name = "colemployee_employeezip";
            this.colemployee_employeezip.Visible = true;
            this.colemployee_employeezip.VisibleIndex = 15;
            this.colemployee_employeezip.Width = 100;
            // 
            // colemployee_employeesocialsecurity1
            // 
            this.colemployee_employeesocialsecurity1.Caption = "Social Security #";
            this.colemployee_employeesocialsecurity1.FieldName = "employee_employeesocialsecurity";
            this.colemployee_employeesocialsecurity1.Name = "colemployee_employeesocialsecurity1";
            this.colemployee_employeesocialsecurity1.Visible = true;
            this.colemployee_employeesocialsecurity1.VisibleIndex = 26;
            this.colemployee_employeesocialsecurity1.Width = 104;
            // 
            // colemployee_employeenotes
            // 
            this.colemployee_employeenotes.Caption = "Notes";
            this.colemployee_employeenotes.FieldName = "employee_employeenotes";
            this.colemployee_employeenotes.Name = "colemployee_employeenotes";
            this.colemployee_employeenotes.Visible = true;
            this.colemployee_employeenotes.VisibleIndex = 27;
            this.colemployee_employeenotes.Width = 127;
            // 
            // colemployee_employeestatus
            // 
            this.colemployee_employeestatus.Caption = "Status";
            this.colemployee_employeestatus.FieldName = "employee_employeestatus";
            this.colemployee_employeestatus.Name = "colemployee_employeestatus";
            this.colemployee_employeestatus.OptionsColumn.ReadOnly = true;
            this.colemployee_employeestatus.Visible = true;
            this.colemployee_employeestatus.VisibleIndex = 28;
            this.colemployee_employeestatus.Width = 51;
            // 
            // colemployee_employeestatusdate
            // 
            this.colemployee_employeestatusdate.Caption = "Status Date";
            this.colemployee_employeestatusdate.FieldName = "employee_employeestatusdate";
            this.colemployee_employeestatusdate.Name = "colemployee_employeestatusdate";
            this.colemployee_employeestatusdate.OptionsColumn.ReadOnly = true;
            this.colemployee_employeestatusdate.Visible = true;
            this.colemployee_employeestatusdate.VisibleIndex = 29;
            this.colemployee_employeestatusdate.Width = 83;
            // 
            // colemployee_created_tm
            // 
            this.colemployee_created_tm.Caption = "Created Time";
            this.colemployee_created_tm.FieldName = "employee_created_tm";
            this.colemployee_created_tm.Name = "colemployee_created_tm";
            this.colemployee_created_tm.OptionsColumn.ReadOnly = true;
            this.colemployee_created_tm.Visible = true;
            this.colemployee_created_tm.VisibleIndex = 30;
            this.colemployee_created_tm.Width = 99;
            // 
            // colemployee_modified_tm
            // 
            this.colemployee_modified_tm.Caption = "Modified Time";
            this.colemployee_modified_tm.FieldName = "employee_modified_tm";
            this.colemployee_modified_tm.Name = "colemployee_modified_tm";
            this.colemployee_modified_tm.OptionsColumn.ReadOnly = true;
            this.colemployee_modified_tm.Visible = true;
            this.colemployee_modified_tm.VisibleIndex = 31;
            this.colemployee_modified_tm.Width = 93;
            // 
            // colemployee_sickdays
            // 
            this.colemployee_sickdays.Caption = "Sick Days";
            this.colemployee_sickdays.FieldName = "employee_sickdays";
            this.colemployee_sickdays.Name = "colemployee_sickdays";
            this.colemployee_sickdays.Visible = true;
            this.colemployee_sickdays.VisibleIndex = 32;
            this.colemployee_sickdays.Width = 92;
            // 
            // colemployee_vacationdays
            // 
            this.colemployee_vacationdays.Caption = "Vacation Days";
            this.colemployee_vacationdays.FieldName = "employee_vacationdays";
            this.colemployee_vacationdays.Name = "colemployee_vacationdays";
            this.colemployee_vacationdays.Visible = true;
            this.colemployee_vacationdays.VisibleIndex = 33;
            this.colemployee_vacationdays.Width = 91;
            // 
            // colemployee_holidays
            // 
            this.colemployee_holidays.Caption = "Holidays";
            this.colemployee_holidays.FieldName = "employee_holidays";
            this.colemployee_holidays.Name = "colemployee_holidays";
            this.colemployee_holidays.Visible = true;
            this.colemployee_holidays.VisibleIndex = 34;
            this.colemployee_holidays.Width = 71;
            // 
            // colemployee_vacationlastaccrualdate
            // 
            this.colemployee_vacationlastaccrualdate.Caption = "Vacation Last Accrual Date";
            this.colemployee_vacationlastaccrualdate.FieldName = "employee_vacationlastaccrualdate";
            this.colemployee_vacationlastaccrualdate.Name = "colemployee_vacationlastaccrualdate";
            this.colemployee_vacationlastaccrualdate.OptionsColumn.ReadOnly = true;
            this.colemployee_vacationlastaccrualdate.Visible = true;
            this.colemployee_vacationlastaccrualdate.VisibleIndex = 35;
            this.colemployee_vacationlastaccrualdate.Width = 164;
            // 
            // colemployee_sickleavelastaccrualdate
            // 
            this.colemployee_sickleavelastaccrualdate.Caption = "Sick Leave Last Accrual Date";
            this.colemployee_sickleavelastaccrualdate.FieldName = "employee_sickleavelastaccrualdate";
            this.colemployee_sickleavelastaccrualdate.Name = "colemployee_sickleavelastaccrualdate";
            this.colemployee_sickleavelastaccrualdate.OptionsColumn.ReadOnly = true;
            this.colemployee_sickleavelastaccrualdate.Visible = true;
            this.colemployee_sickleavelastaccrualdate.VisibleIndex = 36;
            this.colemployee_sickleavelastaccrualdate.Width = 169;
            // 
            // colemployee_holidayslastaccrualdate
            // 
            this.colemployee_holidayslastaccrualdate.Caption = "Holiday Last Accrual Date";
            this.colemployee_holidayslastaccrualdate.FieldName = "employee_holidayslastaccrualdate";
            this.colemployee_holidayslastaccrualdate.Name = "colemployee_holidayslastaccrualdate";
            this.colemployee_holidayslastaccrualdate.OptionsColumn.ReadOnly = true;
            this.colemployee_holidayslastaccrualdate.Visible = true;
            this.colemployee_holidayslastaccrualdate.VisibleIndex = 37;
            this.colemployee_holidayslastaccrualdate.Width = 145;
            // 
            // colemployee_vacationlastresetdate
            // 
            this.colemployee_vacationlastresetdate.Caption = "Vacation Last Reset Date";
            this.colemployee_vacationlastresetdate.FieldName = "employee_vacationlastresetdate";
            this.colemployee_vacationlastresetdate.Name = "colemployee_vacationlastresetdate";
            this.colemployee_vacationlastresetdate.Visible = true;
            this.colemployee_vacationlastresetdate.VisibleIndex = 39;
            // 
            // colemployee_sickleavelastresetdate
            // 
            this.colemployee_sickleavelastresetdate.Caption = "Sick Leave Last Reset Date";
            this.colemployee_sickleavelastresetdate.FieldName = "employee_sickleavelastresetdate";
            this.colemployee_sickleavelastresetdate.Name = "colemployee_sickleavelastresetdate";
            this.colemployee_sickleavelastresetdate.Visible = true;
            this.colemployee_sickleavelastresetdate.VisibleIndex = 40;
            // 
            // colemployee_holidayslastresetdate
            // 
            this.colemployee_holidayslastresetdate.Caption = "Holidays Last Reset Date";
            this.colemployee_holidayslastresetdate.FieldName = "employee_holidayslastresetdate";
            this.colemployee_holidayslastresetdate.Name = "colemployee_holidayslastresetdate";
            this.colemployee_holidayslastresetdate.Visible = true;
            this.colemployee_holidayslastresetdate.VisibleIndex = 41;
            // 
            // colemployee_worksmonday
            // 
            this.colemployee_worksmonday.Caption = "Works Monday";
            this.colemployee_worksmonday.FieldName = "employee_worksmonday";
            this.colemployee_worksmonday.Name = "colemployee_worksmonday";
            this.colemployee_worksmonday.Visible = true;
            this.colemployee_worksmonday.VisibleIndex = 42;
            // 
            // colemployee_workstuesday
            // 
            this.colemployee_workstuesday.Caption = "Works Tuesday";
            this.colemployee_workstuesday.FieldName = "employee_workstuesday";
            this.colemployee_workstuesday.Name = "colemployee_workstuesday";
            this.colemployee_workstuesday.Visible = true;
            this.colemployee_workstuesday.VisibleIndex = 44;
            // 
            // colemployee_workswednesday
            // 
            this.colemployee_workswednesday.Caption = "Works Wednesday";
            this.colemployee_workswednesday.FieldName = "employee_workswednesday";
            this.colemployee_workswednesday.Name = "colemployee_workswednesday";
            this.colemployee_workswednesday.Visible = true;
            this.colemployee_workswednesday.VisibleIndex = 43;
            // 
            // colemployee_worksthursday
            // 
            this.colemployee_worksthursday.Caption = "Works Thursday";
            this.colemployee_worksthursday.FieldName = "employee_worksthursday";
            this.colemployee_worksthursday.Name = "colemployee_worksthursday";
            this.colemployee_worksthursday.Visible = true;
            this.colemployee_worksthursday.VisibleIndex = 45;
            // 
            // colemployee_worksfriday
            // 
            this.colemployee_worksfriday.Caption = "Works Friday";
            this.colemployee_worksfriday.FieldName = "employee_worksfriday";
            this.colemployee_worksfriday.Name = "colemployee_worksfriday";
            this.colemployee_worksfriday.Visible = true;
            this.colemployee_worksfriday.VisibleIndex = 46;
            // 
            // colemployee_workssaturday
            // 
            this.colemployee_workssaturday.Caption = "Works Saturday";
            this.colemployee_workssaturday.FieldName = "employee_workssaturday";
            this.colemployee_workssaturday.Name = "colemployee_workssaturday";
            this.colemployee_workssaturday.Visible = true;
            this.colemployee_workssaturday.VisibleIndex = 47;
            // 
            // colemployee_workssunday
            // 
            this.colemployee_workssunday.Caption = "Works Sunday";
            this.colemployee_workssunday.FieldName = "employee_workssunday";
            this.colemployee_workssunday.Name = "colemployee_workssunday";
            this.colemployee_workssunday.Visible = true;
            this.colemployee_workssunday.VisibleIndex = 48;
            // 
            // colemployee_employeetimezone
            // 
            this.colemployee_employeetimezone.Caption = "Timezone";
            this.colemployee_employeetimezone.ColumnEdit = this.repositoryItemLookUpEditTimeZone1;
            this.colemployee_employeetimezone.FieldName = "employee_timezone";
            this.colemployee_employeetimezone.Name = "colemployee_employeetimezone";
            this.colemployee_employeetimezone.Visible = true;
            this.colemployee_employeetimezone.VisibleIndex = 8;
            this.colemployee_employeetimezone.Width = 211;
            // 
            // repositoryItemLookUpEditTimeZone1
            // 
            this.repositoryItemLookUpEditTimeZone1.AutoHeight = false;
            this.repositoryItemLookUpEditTimeZone1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpEditTimeZone1.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayName", 200, "Timezone"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("StandardName", 150, "Standard Name")});
            this.repositoryItemLookUpEditTimeZone1.Name = "repositoryItemLookUpEditTimeZone1";
            this.repositoryItemLookUpEditTimeZone1.PopupWidth = 400;
            // 
            // dockManager1
            // 
            this.dockManager1.Form = this;
            this.dockManager1.HiddenPanels.AddRange(new DevExpress.XtraBars.Docking.DockPanel[] {
            this.dockPanel1});
            this.dockManager1.TopZIndexControls.AddRange(new string[] {
            "DevExpress.XtraBars.BarDockControl",
            "System.Windows.Forms.StatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonStatusBar",
            "DevExpress.XtraBars.Ribbon.RibbonControl"});
            // 
            // dockPanel1
            // 
            this.dockPanel1.Controls.Add(this.dockPanel1_Container);
            this.dockPanel1.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.ID = new System.Guid("01a3f7b4-7061-48d9-a228-9fcee37ff532");
            this.dockPanel1.Location = new System.Drawing.Point(546, 143);
            this.dockPanel1.Name = "dockPanel1";
            this.dockPanel1.OriginalSize = new System.Drawing.Size(0, 0);
            this.dockPanel1.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            this.dockPanel1.SavedIndex = 0;
            this.dockPanel1.Size = new System.Drawing.Size(246, 431);
            this.dockPanel1.Text = "dockPanel1";
            this.dockPanel1.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            // 
            // dockPanel1_Container
            // 
            this.dockPanel1_Container.Location = new System.Drawing.Point(3, 25);
            this.dockPanel1_Container.Name = "dockPanel1_Container";
            this.dockPanel1_Container.Size = new System.Drawing.Size(240, 403);
            this.dockPanel1_Container.TabIndex = 0;
            // 
            // employeetypeTableAdapter
            // 
            this.employeetypeTableAdapter.ClearBeforeFill = true;
            // 
            // departmentTableAdapter
            // 
            this.departmentTableAdapter.ClearBeforeFill = true;
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "PunchClock.chm";
            // 
            // employeeTableAdapter
            // 
            this.employeeTableAdapter.ClearBeforeFill = true;
            // 
            // frmEmployee
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.True;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(798, 595);
            this.Controls.Add(this.clientPanel);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmEmployee";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Employee Form - TimeFlow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEmployee_FormClosing);
            this.Load += new System.EventHandler(this.frmEmployee_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeedropdownBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.punchClockDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clientPanel)).EndInit();
            this.clientPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEmployeeTypeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeetypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpDepartmentID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditBiometricEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditBiometricRegistration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.employeeGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEditBiometricEnabled1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditBiometricTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUpEmployeeTypeID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryLookUpDepartment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryTimeShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpEditTimeZone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dockManager1)).EndInit();
            this.dockPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the binding sources and dock manager created with it and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonAddEditEmployee;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl clientPanel;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        /// <summary>
        /// Holds the department and employee type tables behind the lookup editors;
        /// RefreshDepartment and RefreshEmployeeType re-fill it.
        /// </summary>
        private PunchClockDataSet punchClockDataSet;
        private DevExpress.XtraBars.BarButtonItem barAddEmployee;
        private DevExpress.XtraBars.BarButtonItem barDeleteRecord;
        /// <summary>
        /// Shows one employee per column with rows grouped into categories and hosts the editors
        /// that carry the validation, accrual and biometric handlers.
        /// </summary>
        private DevExpress.XtraVerticalGrid.VGridControl vGridControl1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employee_id;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeaddress;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeapt;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeecity;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeestate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeezip;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeehomephone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeworkphone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeedatehired;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeenotes;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_hidden;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeefirstname;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeelastname;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeusername;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeestatus;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeepassword;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeovertimewage;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeregularwage;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_created_tm;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_modified_tm;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeestatusdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeedateterminated;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeesocialsecurity;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeemobilephone;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeeemail;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowRequiredInformation;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowAddress;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowRecordStatus;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowContact;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowOther;
        /// <summary>
        /// Ribbon lookup listing employees by username; its value is an employee_employee_id.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditSearchEmployee;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeusername;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeefirstname;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeelastname;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeesocialsecurity;
        private System.Windows.Forms.BindingSource employeedropdownBindingSource;
        private DevExpress.XtraBars.BarButtonItem barButtonSave;
        /// <summary>
        /// Vertical grid employee type editor, whose EditValueChanging handler copies accrual
        /// defaults.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEmployeeTypeID;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeetype_id;
        private System.Windows.Forms.BindingSource employeetypeBindingSource;
        /// <summary>
        /// Fills punchClockDataSet.employeetype on load and after the employee type dialog closes.
        /// </summary>
        private PunchIn.PunchClockDataSetTableAdapters.employeetypeTableAdapter employeetypeTableAdapter;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpDepartmentID;
        private System.Windows.Forms.BindingSource departmentBindingSource;
        /// <summary>
        /// Fills punchClockDataSet.department on load and after the department dialog closes.
        /// </summary>
        private PunchIn.PunchClockDataSetTableAdapters.departmentTableAdapter departmentTableAdapter;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_department_id;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_shiftstart;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_shiftend;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowAccruals;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_vacationdays;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_sickdays;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_holidays;
        private DevExpress.XtraBars.BarButtonItem barHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonHelp;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        /// <summary>
        /// Its text selects the view; the handlers compare it with the literal "Vertical Grid
        /// View".
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditView;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        /// <summary>
        /// Table view grid, hidden at start; its main view gridView1 allows several selected rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl employeeGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employee_id;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeaddress;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeapt;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeecity;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeestate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeezip;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeehomephone;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeworkphone;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeedatehired;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeenotes;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_hidden;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeefirstname1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeelastname1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeusername1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeestatus;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeepassword;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeovertimewage;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeregularwage;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_created_tm;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_modified_tm;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeestatusdate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeedateterminated;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeesocialsecurity1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeemobilephone;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeeemail;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeetype_id;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_department_id;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_sickdays;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_vacationdays;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_holidays;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_workdayhrs;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_shiftstart;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_shiftend;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_vacationlastaccrualdate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_sickleavelastaccrualdate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_holidayslastaccrualdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_workdayhours;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_vacationlastaccrualdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_sickleavelastaccrualdate;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryTimeShift;
        private DevExpress.XtraBars.BarButtonItem barExit;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonExit;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_holidayslastaccrualdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_vacationlastresetdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_sickleavelastresetdate;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_holidaylastresetdate;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox2;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowWorkDays;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_worksmonday;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_workstuesday;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_workswednesday;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_worksthursday;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_worksfriday;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_workssaturday;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_workssunday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_vacationlastresetdate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_sickleavelastresetdate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_holidayslastresetdate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_worksmonday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_workstuesday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_workswednesday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_worksthursday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_worksfriday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_workssaturday;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_workssunday;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowAccrualStatistics;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowWorkPeriods;
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowShiftInfo;
        /// <summary>
        /// Status bar text, replaced by the focused row's Tag.
        /// </summary>
        private DevExpress.XtraBars.BarStaticItem barStatus;
        /// <summary>
        /// Table view employee type editor; unlike repositoryItemLookUpEmployeeTypeID it has no
        /// value-changing handler, so it never resets accruals.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLookUpEmployeeTypeID;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryLookUpDepartment;
        /// <summary>
        /// Spin editor for both wage rows, capped at 100000 and displayed as currency.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        /// <summary>
        /// Navigates vGridControl1; its Append button is redirected to AddNew.
        /// </summary>
        private DevExpress.XtraEditors.ControlNavigator controlNavigator1;
        /// <summary>
        /// Points at PunchClock.chm for barHelp_ItemClick.
        /// </summary>
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Typed dataset whose employee table collects every pending edit until Save or
        /// RejectChanges.
        /// </summary>
        private dsEmployee dsEmployee;
        /// <summary>
        /// Shared by both grids and the search lookup, so moving its position moves all three.
        /// </summary>
        private System.Windows.Forms.BindingSource employeeBindingSource;
        /// <summary>
        /// Writes the employee table's pending rows back in Save and fills it on load, clearing it
        /// first.
        /// </summary>
        private PunchIn.dsEmployeeTableAdapters.employeeTableAdapter employeeTableAdapter;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_employeetimezone;
        /// <summary>
        /// Time zone editor for the vertical grid, filled by PopulateTimeZone on load.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditTimeZone;
        /// <summary>
        /// Enable Biometric check box in the vertical grid, guarded so it cannot be checked without
        /// a template.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditBiometricEnabled;
        /// <summary>
        /// Read-only text with enroll and clear buttons for the vertical grid's template row.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditBiometricRegistration;
        /// <summary>
        /// Hidden on load unless EnableBiometricFields is true.
        /// </summary>
        private DevExpress.XtraVerticalGrid.Rows.CategoryRow categoryRowBiometric;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_biometricenabled;
        private DevExpress.XtraVerticalGrid.Rows.EditorRow rowemployee_biometrictemplate;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_biometricenabled;
        /// <summary>
        /// Table view Enable Biometric check box with the same template guard.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEditBiometricEnabled1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_biometrictemplate;
        /// <summary>
        /// Table view template editor with enroll and clear buttons.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEditBiometricTemplate1;
        private DevExpress.XtraGrid.Columns.GridColumn colemployee_employeetimezone;
        /// <summary>
        /// Time zone editor for the table view, filled by PopulateTimeZone on load.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit repositoryItemLookUpEditTimeZone1;
    }
}
