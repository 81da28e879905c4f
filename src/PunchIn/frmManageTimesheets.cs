/*
 * Shows employees in a master grid with each employee's timesheet entries in a detail grid, and
 * saves edits to those entries back to the database. Load fills the department and employee-type
 * lookups, builds an SQL filter from the status buttons and date range, loads timesheets with it,
 * then loads employees. Edits in the detail view pass through ValidateRow, CellValueChanged (which
 * fills UTC offsets) and RowUpdated, and RowUpdated calls Save. Save writes the timesheet table
 * and reloads when a saved entry crosses midnight. The fields _erroronfocusedrow, newrowposted and
 * newrowhandle carry a failed save across Save, BeforeLeaveRow, FocusedRowChanged and FormClosing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.Components;
using PunchIn.Globals;
using PunchIn.PunchClockDataSetTableAdapters;
using TimeFlow.Framework;

namespace PunchIn;

public class frmManageTimesheets : DevExpress.XtraBars.Ribbon.RibbonForm
{
    /// <summary>
    /// This is a flags enum. ShowAll is 0x1 | 0x2 | 0x4 = 0x7, so it sets all three status buttons.
    /// </summary>
    public enum StatusGrouping : byte
    {
        /// <summary>
        /// Each member is one bit that maps to one status button, and RefreshStatusButtons tests
        /// the bits one by one.
        /// </summary>
        ShowAllApproved = 0x1,
        ShowAllPending = 0x2,
        ShowAllRejected = 0x4,
        ShowAll = 0x7
    }

    /// <summary>
    /// The start of the range last passed to Refresh. GenerateStatusFilter reads it as the lower
    /// bound on 'In'.
    /// </summary>
    private DateTime m_dateStart;

    /// <summary>
    /// The end of the range last passed to Refresh. Callers have already moved it forward one day,
    /// so it is midnight after the chosen end date.
    /// </summary>
    private DateTime m_dateEnd;

    /// <summary>
    /// Set only in Load from m_enumStatus, and used there to choose which status buttons start
    /// checked.
    /// </summary>
    private StatusGrouping status;

    /// <summary>
    /// Set when the user keeps a failed save to edit the row, and reset by ClearRowErrors.
    /// BeforeLeaveRow, gridView2_FocusedRowChanged, barGetTimesheets_ItemClick and FormClosing all
    /// read it.
    /// </summary>
    private bool _erroronfocusedrow;

    /// <summary>
    /// Set by RowUpdated when the new-item row is committed. It is cleared only in
    /// gridView2_FocusedRowChanged, and only when a save error is also flagged.
    /// </summary>
    private bool newrowposted;

    /// <summary>
    /// Load parses this name. A name that is not a StatusGrouping member makes Enum.Parse throw
    /// while the form loads.
    /// </summary>
    private string m_enumStatus = "ShowAll";

    private int _previousrowhandle;

    /// <summary>
    /// The grid handle of the most recently posted new row. It stays -1 until RowUpdated first sees
    /// the new-item row.
    /// </summary>
    private int newrowhandle = -1;

    /// <summary>
    /// Holds the components created with it, such as the binding sources and the alert control, so
    /// Dispose can release them together.
    /// </summary>
    private IContainer components;

    private RibbonControl ribbon;

    private RibbonPage ribbonPage1;

    private RibbonPageGroup ribbonPageGroup1;

    private RibbonStatusBar ribbonStatusBar;

    private PanelControl clientPanel;

    /// <summary>
    /// One data set holds the employee, timesheet, department and employeetype tables. Every
    /// binding source on the form points into it, so RejectChanges on it undoes edits in all four
    /// tables.
    /// </summary>
    private PunchClockDataSet punchClockDataSet;

    private BindingSource employeeBindingSource;

    private employeeTableAdapter employeeTableAdapter;

    private GridControl employeeGridControl;

    private GridView gridView1;

    /// <summary>
    /// Bound to the timesheet_employee relation under employeeBindingSource, so it lists only the
    /// current employee's timesheet rows. Save ends its edit, and RowUpdated uses its Count.
    /// </summary>
    private BindingSource timesheetBindingSource;

    private timesheetTableAdapter timesheetTableAdapter;

    /// <summary>
    /// The template for the detail level. Grid events for an employee's timesheets arrive with a
    /// clone of it as sender, which is why the handlers use sender or FocusedView rather than this
    /// field.
    /// </summary>
    private GridView gridView2;

    private GridColumn coltimesheet_timesheetin;

    private GridColumn coltimesheet_timesheetout;

    /// <summary>
    /// The editor for the 'Out' column. Its second button clears the date, which allows an open
    /// entry with no 'Out' time.
    /// </summary>
    private RepositoryItemDateEdit repositoryItemDateEdit;

    private BarButtonItem barSave;

    private GridColumn coltimesheet_type;

    private GridColumn coltimesheet_status;

    private GridColumn coltimesheet_paid;

    private GridColumn colemployee_employee_id;

    private GridColumn colemployee_employeefirstname;

    private GridColumn colemployee_employeelastname;

    private GridColumn colemployee_employeeusername;

    private GridColumn colemployee_employeestatus;

    private GridColumn colemployee_employeestatusdate;

    private GridColumn colemployee_vacationdays;

    private GridColumn colemployee_sickdays;

    private GridColumn colemployee_workdayhrs;

    private GridColumn colemployee_employeetype_id;

    private GridColumn colemployee_department_id;

    private GridColumn colemployee_holidays;

    private RepositoryItemComboBox repositoryItemComboBoxTimeSheetType;

    private RepositoryItemComboBox repositoryItemComboBoxStatus;

    private RepositoryItemLookUpEdit repositoryItemLookUpEditDepartment;

    private BindingSource departmentBindingSource;

    private departmentTableAdapter departmentTableAdapter;

    private RepositoryItemLookUpEdit repositoryItemLookUpEditEmployeeType;

    private BindingSource employeetypeBindingSource;

    private employeetypeTableAdapter employeetypeTableAdapter;

    private GridColumn coltimesheet_ipaddressin;

    private GridColumn coltimesheet_ipaddressout;

    /// <summary>
    /// Its EditValue is cast to DateTime by Load, barGetTimesheets_ItemClick and
    /// RefreshByBarDateRange.
    /// </summary>
    private BarEditItem barStartDate;

    private RepositoryItemDateEdit repositoryItemDateEdit1;

    private BarEditItem barEndDate;

    private RepositoryItemDateEdit repositoryItemDateEdit2;

    private RibbonPageGroup ribbonPageGroup3;

    private BarButtonItem barGetTimesheets;

    private BarButtonItem barDeleteTimesheet;

    private BarButtonItem barAddTimesheet;

    private BarButtonItem barHelp;

    private BarButtonItem barExit;

    private RibbonPageGroup ribbonPageGroup4;

    private RibbonPageGroup ribbonPageGroup5;

    private BarCheckItem barShowAllApproved;

    private BarCheckItem barShowAllPending;

    private BarCheckItem barShowAllRejected;

    private BarCheckItem barGroupByNone;

    private BarCheckItem barGroupByDept;

    private BarCheckItem barGroupByEmployeeType;

    /// <summary>
    /// The status bar message. Save sets it to the result, and row focus changes reset it to
    /// "Ready".
    /// </summary>
    private BarStaticItem barStatus;

    /// <summary>
    /// The editor for the 'In' column. Unlike the 'Out' editor it has no clear button, because
    /// ValidateRow rejects a null 'In'.
    /// </summary>
    private RepositoryItemDateEdit repositoryItemDateEditIn;

    private HelpProvider helpProvider1;

    private GridColumn coltimesheet_utcoffset;

    private BarButtonItem barButtonItem1;

    private RibbonPageGroup ribbonPageGroup2;

    /// <summary>
    /// Despite its caption, it only shows or hides the two UTC offset columns and does not change
    /// the status filter.
    /// </summary>
    private BarCheckItem barShowAll;

    private GridColumn coltimesheet_utcoffsetout;

    private BarButtonItem barCancelTimesheet;

    private GridColumn coltimesheet_timesheet_id;

    /// <summary>
    /// Shows the midnight adjustment popup. AutoFormDelay is set to 15000 ms in
    /// InitializeComponent.
    /// </summary>
    private DevExpress.XtraBars.Alerter.AlertControl alertControl1;

    private void frmManageTimesheets_Load(object sender, EventArgs e)
    {
        // The default range starts two months before today, at midnight.
        barStartDate.EditValue = DateTime.Today.AddMonths(-2).Date;
        // The default end date is three years ahead so entries dated in the future stay visible.
        barEndDate.EditValue = DateTime.Today.AddYears(3).Date;

        // Globals are set up on every adapter before any Fill runs.
        employeetypeTableAdapter.InitializeGlobals();
        employeeTableAdapter.InitializeGlobals();
        departmentTableAdapter.InitializeGlobals();
        timesheetTableAdapter.InitializeGlobals();

        try
        {
            // The lookup tables are filled first so the department and employee-type editors in
            // the employee grid have names to show.
            employeetypeTableAdapter.Fill(punchClockDataSet.employeetype);
            departmentTableAdapter.Fill(punchClockDataSet.department);
        }
        catch (Exception)
        {
            // Any failure while loading the lookup tables is reported as a connection failure.
            throw new FailedConnectionException();
        }

        // The parse ignores case. Because StatusGrouping is an enum, it also accepts comma lists
        // of names and numeric strings.
        status = (StatusGrouping)Enum.Parse(typeof(StatusGrouping), m_enumStatus, ignoreCase: true);
        // Only buttons whose bits are set get checked. For "ShowAllPending" only the Pending
        // button is checked, so the first filter reads "... and (timesheet_status = 'Pending')".
        RefreshStatusButtons(status);

        // The end date is pushed forward one day so the filter's "<=" bound covers the whole
        // chosen end day. An end date of the 10th becomes midnight at the start of the 11th, which
        // matches the end-date tooltip's "up to 11:59:59 PM".
        Refresh((DateTime)barStartDate.EditValue, ((DateTime)barEndDate.EditValue).AddDays(1.0));

        // Employees are filled after the timesheets, and each employee's entries reach the detail
        // view through the timesheet_employee relation.
        employeeTableAdapter.Fill(punchClockDataSet.employee);

        // Setting this raises barGroupByNone_CheckedChanged, which unchecks the other two grouping
        // buttons.
        barGroupByNone.Checked = true;
        barShowAll.Checked = false;
        // The designer makes both offset columns visible, so they are hidden here to match the
        // unchecked barShowAll.
        coltimesheet_utcoffset.Visible = false;
        coltimesheet_utcoffsetout.Visible = false;
    }

    /// <summary>
    /// The status name is only stored here. Load parses it, so an invalid name fails at load time,
    /// not during construction.
    /// </summary>
    public frmManageTimesheets(string enumStatus)
    {
        InitializeComponent();
        m_enumStatus = enumStatus;
    }

    /// <summary>
    /// Keeps the default "ShowAll", so all three status buttons start checked.
    /// </summary>
    public frmManageTimesheets()
    {
        InitializeComponent();
    }

    private DataRow GetFirstTimesheetError()
    {
        // Returns null when the table has no row errors.
        if (punchClockDataSet.timesheet.HasErrors)
        {
            return punchClockDataSet.timesheet.GetErrors()[0];
        }

        return null;
    }

    /// <summary>
    /// Clears the error state on every timesheet row that has errors and drops the flag that pins
    /// focus. Save's Yes branch, the cancel button and RowUpdated call it.
    /// </summary>
    private void ClearRowErrors()
    {
        DataRow[] errors = punchClockDataSet.timesheet.GetErrors();
        foreach (DataRow dataRow in errors)
        {
            dataRow.ClearErrors();
        }

        _erroronfocusedrow = false;
    }

    /// <summary>
    /// Only the first row of the table is examined, and every path inside the loop returns. A null
    /// 'In' or 'Out' counts as no refresh, as does an empty or null table. True means 'In' and
    /// 'Out' fall on different calendar dates.
    /// </summary>
    private bool VerifyObjectChangesNeedRefresh(PunchClockDataSet.timesheetDataTable timesheetdatatable)
    {
        // GetChanges returns null when no row has the requested state. A save with only modified
        // rows passes null for the added-row check, and null returns false here.
        if (timesheetdatatable == null)
        {
            return false;
        }

        foreach (PunchClockDataSet.timesheetRow item in timesheetdatatable.Rows)
        {
            if (item["timesheet_timesheetin"] == DBNull.Value || item["timesheet_timesheetout"] == DBNull.Value)
            {
                return false;
            }

            // Example: 'In' at 22:00 on one day and 'Out' at 01:00 the next have different dates,
            // so the alert is shown and true is returned. 'In' at 08:00 and 'Out' at 17:00 on the
            // same day return false.
            DateTime dateOut = (DateTime)item["timesheet_timesheetout"];
            DateTime dateIn = (DateTime)item["timesheet_timesheetin"];

            if (dateIn.Date != dateOut.Date)
            {
                alertControl1.Show(this, "Midnight Checkout Adjustment", "The system has adjusted the current entry that spanned through a midnight. This is essential for proper payroll calculations (work hours that cross pay/overtime intervals).");
                // The caller then reloads through RefreshByBarDateRange, so the grid shows the
                // rows as the database now holds them.
                return true;
            }
            return false;
        }

        return false;
    }

    /// <summary>
    /// Builds the WHERE text used by Refresh from the three status check buttons and the stored
    /// date range.
    /// </summary>
    private string GenerateStatusFilter()
    {
        string statusFilter = "";
        ArrayList statusTerms = new ArrayList();
        if (barShowAllApproved.Checked)
        {
            statusTerms.Add("timesheet_status = 'Approved'");
        }

        if (barShowAllPending.Checked)
        {
            statusTerms.Add("timesheet_status = 'Pending'");
        }

        if (barShowAllRejected.Checked)
        {
            statusTerms.Add("timesheet_status = 'Rejected'");
        }

        string[] statusTermArray = statusTerms.ToArray(typeof(string)) as string[];
        // With Approved and Rejected checked this gives "timesheet_status = 'Approved' or
        // timesheet_status = 'Rejected'". With none checked it gives an empty string.
        statusFilter = string.Join(" or ", statusTermArray);
        // Both dates are written with the en-US culture so the SQL text always uses month/day
        // order, whatever the user's locale. A null 'Out' becomes 1/1/1900, which is always before
        // the end bound, so open entries still in progress pass the date test.
        string dateFilter = "timesheet_timesheetin >= '" + m_dateStart.ToString(new CultureInfo("en-US")) + "' and isnull(timesheet_timesheetout, cast('1/1/1900' as datetime) ) <= '" + m_dateEnd.ToString(new CultureInfo("en-US")) + "'";
        if (!string.IsNullOrEmpty(statusFilter))
        {
            // The status terms are joined with "or" and wrapped in parentheses so the date "and"
            // applies to every status. With no status box checked, only the date condition is
            // used, so every status is shown.
            return dateFilter + " and (" + statusFilter + ")";
        }

        // Reached when no status button is checked, so the filter limits by date only.
        return dateFilter;
    }

    /// <summary>
    /// Returns false only when an exception is caught. With no pending changes it writes nothing,
    /// leaves the status bar alone and still returns true.
    /// </summary>
    private bool Save()
    {
        try
        {
            // Validate ends the active editor's edit first, and EndEdit then commits the pending
            // row in the binding source, so GetChanges sees the latest values.
            Validate();
            timesheetBindingSource.EndEdit();
            // Changes are taken before Update because Update accepts them. GetChanges afterwards
            // would return null, and the midnight checks below would see nothing.
            PunchClockDataSet.timesheetDataTable timesheetDataTable = (PunchClockDataSet.timesheetDataTable)punchClockDataSet.timesheet.GetChanges();
            if (timesheetDataTable != null)
            {
                // Writes the table's inserts, updates and deletes. Deleted rows are not passed to
                // the midnight checks below.
                timesheetTableAdapter.Update(punchClockDataSet.timesheet);
                // Modified and added rows are checked separately, so a save holding both kinds of
                // row can reload twice.
                if (VerifyObjectChangesNeedRefresh((PunchClockDataSet.timesheetDataTable)timesheetDataTable.GetChanges(DataRowState.Modified)))
                {
                    RefreshByBarDateRange();
                }
                if (VerifyObjectChangesNeedRefresh((PunchClockDataSet.timesheetDataTable)timesheetDataTable.GetChanges(DataRowState.Added)))
                {
                    RefreshByBarDateRange();
                }

                barStatus.Caption = "Record(s) saved successfully";
                barStatus.Glyph = PunchClock.check1;
            }
        }
        catch (Exception ex)
        {
            // The message is cut at its first carriage return for both the dialog and the status
            // bar.
            string message = ex.Message;
            if (ex.Message.Contains("\r"))
            {
                // Only the first line of a multi-line message is shown, and the same line goes to
                // the status bar.
                message = ex.Message.Substring(0, ex.Message.IndexOf('\r'));
            }

            if (XtraMessageBox.Show(message + "\nWould you like to reject the changes?\n\nYes - Reject change(s) and clear the row error indicator.\nNo - I would like to edit the incorrect row.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
            {
                // "Yes" reverts every unsaved timesheet change, not just the failing row.
                punchClockDataSet.timesheet.RejectChanges();
                ClearRowErrors();
            }
            else
            {
                // This flag makes BeforeLeaveRow keep the user on the row until it is fixed or
                // rejected.
                _erroronfocusedrow = true;
            }

            barStatus.Glyph = PunchClock.error;
            barStatus.Caption = message;

            // The caller decides what a failure means. barGetTimesheets_ItemClick and FormClosing
            // also check _erroronfocusedrow to tell "rejected" from "kept for editing".
            return false;
        }

        // The focused view is redrawn after any successful call, including one that had nothing to
        // save.
        employeeGridControl.FocusedView.RefreshData();

        return true;
    }

    /// <summary>
    /// This only ever checks buttons and never unchecks them, so buttons already checked stay
    /// checked.
    /// </summary>
    private void RefreshStatusButtons(StatusGrouping enumStatusGrouping)
    {
        // Example: ShowAll is 0x7, and 0x7 & 0x1 is 0x1, so Approved is checked. ShowAllPending is
        // 0x2, and 0x2 & 0x1 is 0, so it is not.
        if ((enumStatusGrouping & StatusGrouping.ShowAllApproved) == StatusGrouping.ShowAllApproved)
        {
            barShowAllApproved.Checked = true;
        }

        if ((enumStatusGrouping & StatusGrouping.ShowAllPending) == StatusGrouping.ShowAllPending)
        {
            barShowAllPending.Checked = true;
        }

        if ((enumStatusGrouping & StatusGrouping.ShowAllRejected) == StatusGrouping.ShowAllRejected)
        {
            barShowAllRejected.Checked = true;
        }
    }

    private void barHelp_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
        // Help opens at the table of contents, then moves to this screen's topic.
        Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Topic, "ManageTimesheets.htm");
    }

    /// <summary>
    /// This cancels the row being edited and also rejects every unsaved change in the data set.
    /// </summary>
    private void barCancelTimesheet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // Does nothing unless the focused view is a GridView.
        GridView gridView = employeeGridControl.FocusedView as GridView;
        if (gridView != null)
        {
            // The grid's pending cell edits are dropped first, then the binding source's current
            // edit, so no half-edited row remains when the changes are rejected.
            gridView.CancelUpdateCurrentRow();
            timesheetBindingSource.CancelEdit();
            // This also resets _erroronfocusedrow, so BeforeLeaveRow lets the user leave the row
            // again.
            ClearRowErrors();
            punchClockDataSet.RejectChanges();
        }
    }

    private void barCancelChanges_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        punchClockDataSet.RejectChanges();
    }

    /// <summary>
    /// Together with the two handlers below, this makes the grouping buttons act like radio
    /// buttons. If all three are unchecked, RefreshGroupButtons removes grouping.
    /// </summary>
    private void barGroupByEmployeeType_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (barGroupByEmployeeType.Checked)
        {
            barGroupByDept.Checked = false;
            barGroupByNone.Checked = false;
        }
    }

    /// <summary>
    /// Shows both UTC offset columns when checked and hides them when unchecked.
    /// </summary>
    private void barShowAll_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (barShowAll.Checked)
        {
            coltimesheet_utcoffset.Visible = true;
            coltimesheet_utcoffsetout.Visible = true;
        }
        else
        {
            coltimesheet_utcoffset.Visible = false;
            coltimesheet_utcoffsetout.Visible = false;
        }
    }

    private void barGroupByDept_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (barGroupByDept.Checked)
        {
            barGroupByNone.Checked = false;
            barGroupByEmployeeType.Checked = false;
        }
    }

    /// <summary>
    /// Checking none of the buttons is allowed, and RefreshGroupButtons treats that the same as
    /// "none".
    /// </summary>
    private void barGroupByNone_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (barGroupByNone.Checked)
        {
            barGroupByDept.Checked = false;
            barGroupByEmployeeType.Checked = false;
        }
    }

    private void barAddTimesheet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The focused employee is expanded first so its detail view exists. If no employee row is
        // focused, GetDetailView returns no view and the message is shown instead.
        gridView1.ExpandMasterRow(gridView1.FocusedRowHandle, 0);
        // The detail view is looked up at relation index 0, the only level defined in the
        // designer.
        if (gridView1.GetDetailView(gridView1.FocusedRowHandle, 0) is GridView gridView)
        {
            // AddNewRow raises InitNewRow, which marks the new entry as paid.
            gridView.AddNewRow();
            gridView.Focus();
            // New entries default to the "Work" type.
            gridView.SetRowCellValue(gridView.FocusedRowHandle, coltimesheet_type, "Work");
            gridView.SetFocusedValue("Work");
            // The detail view is grouped on one column, type, because GroupCount is 1 and type is
            // its first sort column, so all groups are expanded to show the entries under every
            // type.
            gridView.ExpandAllGroups();
        }
        else
        {
            XtraMessageBox.Show("Please select an employee from the grid to add an entry. \nIf you have not added employees please open the employee form from the main form.", "Error", MessageBoxButtons.OK);
        }
    }

    private void barSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        // The result is not used here, and Save reports the outcome in the status bar and its own
        // dialog.
        Save();
    }

    private void barDeleteTimesheet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        DeleteRows();
    }

    /// <summary>
    /// Close raises FormClosing, which saves any pending edits first.
    /// </summary>
    private void barExit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Reloads timesheets for the ribbon's date range and status buttons, and applies grouping.
    /// Unsaved changes must be saved or discarded first, and Cancel leaves everything as it is.
    /// </summary>
    private void barGetTimesheets_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
        if (punchClockDataSet.HasChanges())
        {
            DialogResult dialogResult = XtraMessageBox.Show("You have made changes to the timesheet data.  Would you like to save these changes before applying the filter?", Globals.APP.Title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // Reloads when the save worked, or when it failed but the user chose to reject the
                // changes, because ClearRowErrors then reset the flag. If the user kept the row
                // for editing, nothing is reloaded.
                if (Save() || !_erroronfocusedrow)
                {
                    Refresh((DateTime)barStartDate.EditValue, ((DateTime)barEndDate.EditValue).AddDays(1.0));
                    RefreshGroupButtons();
                }
            }
            else if (dialogResult == DialogResult.No)
            {
                // This discards unsaved changes in every table of the data set, not only the
                // timesheets.
                punchClockDataSet.RejectChanges();
                Refresh((DateTime)barStartDate.EditValue, ((DateTime)barEndDate.EditValue).AddDays(1.0));
                RefreshGroupButtons();
            }
        }
        else
        {
            Refresh((DateTime)barStartDate.EditValue, ((DateTime)barEndDate.EditValue).AddDays(1.0));
            RefreshGroupButtons();
        }
    }

    /// <summary>
    /// Grouping changes from the check buttons take effect only here, when filters are applied,
    /// since their CheckedChanged handlers only uncheck the other buttons. At most one employee
    /// column is grouped.
    /// </summary>
    private void RefreshGroupButtons()
    {
        if (barGroupByNone.Checked)
        {
            gridView1.Columns.ColumnByFieldName("employee_department_id").UnGroup();
            gridView1.Columns.ColumnByFieldName("employee_employeetype_id").UnGroup();
        }
        else if (barGroupByDept.Checked)
        {
            gridView1.Columns.ColumnByFieldName("employee_employeetype_id").UnGroup();
            gridView1.Columns.ColumnByFieldName("employee_department_id").Group();
        }
        else if (barGroupByEmployeeType.Checked)
        {
            gridView1.Columns.ColumnByFieldName("employee_department_id").UnGroup();
            gridView1.Columns.ColumnByFieldName("employee_employeetype_id").Group();
        }
        else
        {
            // Reached when all three grouping buttons are unchecked, which removes grouping just
            // as "none" does.
            gridView1.Columns.ColumnByFieldName("employee_department_id").UnGroup();
            gridView1.Columns.ColumnByFieldName("employee_employeetype_id").UnGroup();
        }
    }

    /// <summary>
    /// Turns the save, cancel and delete buttons on or off according to which view has focus, and
    /// keeps them off on group rows in the detail view.
    /// </summary>
    private void EnableGridView2BarItems(bool bAllow)
    {
        GridView gridView = employeeGridControl.FocusedView as GridView;
        // The detail view is recognized by its Name. The clone the grid creates for each employee
        // keeps the template's name.
        if (gridView.Name == "gridView2")
        {
            barDeleteTimesheet.Enabled = bAllow;
            // Group rows have no data row to save, cancel or delete, so those actions are turned
            // off there.
            if (gridView.IsGroupRow(gridView.FocusedRowHandle))
            {
                barSave.Enabled = false;
                barCancelTimesheet.Enabled = false;
                barDeleteTimesheet.Enabled = false;
            }
            else
            {
                barSave.Enabled = bAllow;
                barCancelTimesheet.Enabled = bAllow;
                barDeleteTimesheet.Enabled = bAllow;
            }
        }
        else
        {
            // When the employee view has focus, all three entry buttons are turned off, whatever
            // bAllow is.
            barDeleteTimesheet.Enabled = false;
            barSave.Enabled = false;
            barCancelTimesheet.Enabled = false;
        }
    }

    /// <summary>
    /// gridView2_GotFocus shows these navigator buttons, and gridView1_GotFocus hides them, so
    /// editing controls appear only while a timesheet view has focus.
    /// </summary>
    private void EmbeddedNavigatorVisible(bool bShow)
    {
        employeeGridControl.EmbeddedNavigator.Buttons.Append.Visible = bShow;
        employeeGridControl.EmbeddedNavigator.Buttons.CancelEdit.Visible = bShow;
        employeeGridControl.EmbeddedNavigator.Buttons.EndEdit.Visible = bShow;
        employeeGridControl.EmbeddedNavigator.Buttons.Remove.Visible = bShow;
    }

    /// <summary>
    /// This overloads Control.Refresh, and the parameterless Refresh still only repaints the form.
    /// dateEnd is expected to be already moved forward one day.
    /// </summary>
    private void Refresh(DateTime dateStart, DateTime dateEnd)
    {
        // Both bounds are stored before the range check, but they are read only inside the valid
        // branch through GenerateStatusFilter.
        m_dateStart = dateStart;
        m_dateEnd = dateEnd;
        GridView focusedView = employeeGridControl.FocusedView as GridView;
        // Fill clears and reloads the table (ClearBeforeFill), so the focused handle is saved here
        // and restored afterwards.
        int focusedRowHandle = focusedView.FocusedRowHandle;

        // An inverted range shows a message and leaves the loaded data untouched.
        if (m_dateStart <= m_dateEnd)
        {
            try
            {
                // The select text is rebuilt on every refresh so the current status buttons and
                // date range take effect.
                timesheetTableAdapter.DataAdapter.SelectCommand.CommandText = "SELECT timesheet_timesheet_id, timesheet_utcoffset, timesheet_utcoffsetout, timesheet_employee_id, timesheet_timesheetin, timesheet_timesheetout, timesheet_computerin, timesheet_ipaddressin, timesheet_computerout, timesheet_ipaddressout, timesheet_status, timesheet_paid, timesheet_type FROM timesheet where " + GenerateStatusFilter();
                // The timesheet table is cleared and reloaded with the new select text. The
                // employee table is not reloaded here.
                timesheetTableAdapter.Fill(punchClockDataSet.timesheet);
            }
            catch (Exception)
            {
                throw new FailedConnectionException();
            }

            // Restores the focus position held before the reload.
            focusedView.FocusedRowHandle = focusedRowHandle;
        }
        else
        {
            XtraMessageBox.Show("End date must be greater than or equal to the start date", Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
    }

    /// <summary>
    /// Uses the same date rules as the other refresh paths, with the end date moved forward one
    /// day, and leaves grouping unchanged.
    /// </summary>
    private void RefreshByBarDateRange()
    {
        Refresh((DateTime)barStartDate.EditValue, ((DateTime)barEndDate.EditValue).AddDays(1.0));
    }

    /// <summary>
    /// Index 0 is the drop-down button, which is left to the editor.
    /// </summary>
    private void repositoryItemDateEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
        // Index 1 is the second button on repositoryItemDateEdit, the "Clear Date" button. It sets
        // 'Out' to null.
        if (e.Button.Index == 1)
        {
            ((DevExpress.XtraEditors.DateEdit)sender).EditValue = DBNull.Value;
        }
    }

    /// <summary>
    /// Runs as soon as the status combo value changes in a cell. Yes saves right away, so the
    /// status change reaches the database without leaving the row.
    /// </summary>
    private void repositoryItemComboBoxStatus_EditValueChanged(object sender, EventArgs e)
    {
        if (XtraMessageBox.Show("Are you sure you want to change the timesheet status? This may affect your vacation, sick leave, and holiday accruals.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
            Save();
        }
        else
        {
            // Reverting inside a data update stops the grid from redrawing for each row. Note that
            // this reverts all unsaved timesheet edits, not only the status change.
            gridView2.BeginDataUpdate();
            punchClockDataSet.timesheet.RejectChanges();
            gridView2.EndDataUpdate();
            // The grid is reverted and the status bar explains why the status still shows its
            // earlier value.
            barStatus.Caption = "The status has not been updated.";
            barStatus.Glyph = PunchClock.about;
        }
    }

    /// <summary>
    /// Any move in the employee grid clears the last save message from the status bar.
    /// </summary>
    private void gridView1_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        barStatus.Caption = "Ready";
        barStatus.Glyph = null;
    }

    private void gridView2_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        barStatus.Caption = "Ready";
        barStatus.Glyph = null;
        // After a new row is posted and its save fails, focus is moved back to that new row, and
        // the flag is used up.
        if (newrowposted && _erroronfocusedrow)
        {
            (sender as GridView).FocusedRowHandle = newrowhandle;
            newrowposted = false;
        }

        // EnableGridView2BarItems still turns the buttons off if the new focused row is a group
        // row.
        EnableGridView2BarItems(bAllow: true);
    }

    /// <summary>
    /// Runs after the grid commits a row, so every committed row is checked by ValidateRow first
    /// and then saved.
    /// </summary>
    private void gridView2_RowUpdated(object sender, RowObjectEventArgs e)
    {
        GridView gridView = sender as GridView;
        // Errors from an earlier failed save are cleared before saving again, and Save sets them
        // again if the write still fails.
        gridView.ClearColumnErrors();
        ClearRowErrors();
        // The new-item row has its own special handle. The posted row sits last in the binding
        // source, so its list index is turned into a grid row handle.
        if (e.RowHandle == GridControl.NewItemRowHandle)
        {
            // Example: with five rows in the binding source, the new row has list index 4, and
            // GetRowHandle turns that index into the grid handle stored in newrowhandle.
            int rowHandle = timesheetBindingSource.Count - 1;
            rowHandle = gridView.GetRowHandle(rowHandle);
            newrowhandle = rowHandle;
            newrowposted = true;
        }
        // Every committed row is saved to the database at once.
        Save();
    }

    /// <summary>
    /// Keeps each UTC offset column in step with its time column whenever 'In' or 'Out' changes.
    /// </summary>
    private void gridView2_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {

        try
        {
            GridView gridView = (GridView)sender;
            // The grid row is turned into its typed timesheet row so the employee id and times can
            // be read.
            var timesheetRow = (PunchClockDataSet.timesheetRow)((DataRowView)gridView.GetRow(e.RowHandle)).Row;
            if (e.Column.Name == coltimesheet_timesheetin.Name)
            {
                int employeeId = timesheetRow.timesheet_employee_id;
                // When the time is cleared, the offset is stored as 0.
                double employeeUTCOffsetByLocalDateTime = 0;
                if (timesheetRow["timesheet_timesheetin"] != DBNull.Value)
                {
                    // The offset comes from Employees.GetEmployeeUTCOffsetByLocalDateTime for this
                    // employee and the new local 'In' time.
                    employeeUTCOffsetByLocalDateTime = Employees.GetEmployeeUTCOffsetByLocalDateTime(timesheetRow.timesheet_timesheetin, employeeId, Gl.ConnectionString);
                }
                // Setting the offset raises CellValueChanged again, but for the offset column,
                // which neither branch handles, so it does not loop.
                gridView.SetRowCellValue(e.RowHandle, coltimesheet_utcoffset, employeeUTCOffsetByLocalDateTime);
            }
            else if (e.Column.Name == coltimesheet_timesheetout.Name)
            {
                // This mirrors the 'In' branch for 'Out' and writes to the 'Out' offset column. A
                // cleared 'Out' stores 0.
                int employeeId = timesheetRow.timesheet_employee_id;
                double employeeUTCOffsetByLocalDateTime = 0;
                if (timesheetRow["timesheet_timesheetout"] != DBNull.Value)
                {
                    employeeUTCOffsetByLocalDateTime = Employees.GetEmployeeUTCOffsetByLocalDateTime(timesheetRow.timesheet_timesheetout, employeeId, Gl.ConnectionString);
                }

                gridView.SetRowCellValue(e.RowHandle, coltimesheet_utcoffsetout, employeeUTCOffsetByLocalDateTime);

            }
        }
        catch (EmployeeTimeZoneMissingException)
        {
            // The offset cell keeps its earlier value, and the time edit itself stays in place.
            XtraMessageBox.Show("The time zone for the current user was not configured by the administrator.\nHave your administrator assign a time zone for the user in the Employee Form.", "Invalid time zone.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show("There was an error retrieving the time zone for the employee. Please see the windows event log for more details.", "Invalid time zone.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Only the message, without the stack, is written to the Windows event log.
            Logger.PostToEventLog(EventLogEntryType.Error, ex.Message);
        }
    }

    /// <summary>
    /// Sets defaults on the new-item row before the user types anything.
    /// </summary>
    private void gridView2_InitNewRow(object sender, InitNewRowEventArgs e)
    {
        ColumnView focusedView = employeeGridControl.FocusedView as ColumnView;
        // New entries start out marked as paid.
        focusedView.SetRowCellValue(e.RowHandle, "timesheet_paid", true);
    }

    private void gridView1_LostFocus(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Focusing the employee view hides the editing navigator buttons and turns off the entry
    /// buttons.
    /// </summary>
    private void gridView1_GotFocus(object sender, EventArgs e)
    {
        EmbeddedNavigatorVisible(bShow: false);
        EnableGridView2BarItems(bAllow: false);
    }

    private void employeeGridControl_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
    {
        if (e.Button.ButtonType == NavigatorButtonType.Remove)
        {
            DeleteRows();
            // Marking the click as handled suppresses the navigator's own Remove, so Remove
            // always goes through the confirmation in DeleteRows.
            e.Handled = true;
        }
    }

    /// <summary>
    /// The Delete key goes through the same confirmation as the ribbon and navigator, whichever
    /// view in the grid has focus.
    /// </summary>
    private void employeeGridControl_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Delete)
        {
            DeleteRows();
        }
    }

    /// <summary>
    /// Expands every relation of the given master row, then walks the new detail view's rows the
    /// same way, so all nested levels open.
    /// </summary>
    public void RecursExpand(GridView masterView, int masterRowHandle)
    {
        // Painting is held until all expansions finish, and the finally block resumes it even if
        // an expansion throws.
        masterView.BeginUpdate();
        try
        {
            int relationCount = masterView.GetRelationCount(masterRowHandle);
            // Relations are expanded from last to first. Detail rows are expanded recursively.
            for (int relationIndex = relationCount - 1; relationIndex >= 0; relationIndex--)
            {
                masterView.ExpandMasterRow(masterRowHandle, relationIndex);
                var gridView = masterView.GetDetailView(masterRowHandle, relationIndex) as GridView;
                if (gridView != null)
                {
                    int dataRowCount = gridView.DataRowCount;
                    for (int i = 0; i < dataRowCount; i++)
                    {
                        RecursExpand(gridView, i);
                    }
                }
            }
        }
        finally
        {
            masterView.EndUpdate();
        }
    }

    /// <summary>
    /// Deletes the selected rows of the focused view after confirmation, then writes the deletion
    /// to the database at once.
    /// </summary>
    private void DeleteRows()
    {
        // Deleted rows are saved at once, so once confirmed they cannot be restored with Cancel.
        if (XtraMessageBox.Show("Are you sure you want to delete the selected row(s)? You will not be able to undo this delete.", Globals.APP.Title, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
            (employeeGridControl.FocusedView as ColumnView).DeleteSelectedRows();
            // If this save fails, Save's dialog lets the user reject the deletion along with any
            // other unsaved changes.
            Save();
        }
    }

    /// <summary>
    /// Exit and the window close button both end up here, so pending edits are saved before the
    /// form goes.
    /// </summary>
    private void frmManageTimesheets_FormClosing(object sender, FormClosingEventArgs e)
    {
        // Pending edits are saved on close. A failed save cancels the close when the user chooses
        // to edit the incorrect row.
        e.Cancel = !Save() && _erroronfocusedrow;
    }

    /// <summary>
    /// Runs before a row is committed. Setting e.Valid to false keeps the user in the row and shows
    /// ErrorText, and RowUpdated and Save are not reached.
    /// </summary>
    private void gridView2_ValidateRow(object sender, ValidateRowEventArgs e)
    {
        var gridView = (GridView)sender;
        object timesheetIn = gridView.GetRowCellValue(e.RowHandle, coltimesheet_timesheetin);
        object timesheetOut = gridView.GetRowCellValue(e.RowHandle, coltimesheet_timesheetout);
        // 'In' is required, but 'Out' may be null, which leaves an open entry.
        if (timesheetIn == DBNull.Value)
        {
            e.ErrorText = "Timesheet entries require a value for the 'In' field.\n\n";
            gridView.SetColumnError(gridView.Columns["timesheet_timesheetin"], "Can not be empty.", ErrorType.Critical);
            e.Valid = false;
        }
        else
        {
            var dateIn = (DateTime)timesheetIn;
            if (timesheetOut != DBNull.Value)
            {
                var dateOut = (DateTime)timesheetOut;
                // The span is measured in calendar days, not hours. 'In' at 23:00 with 'Out' at
                // 00:30 the next day is 1 and is allowed. Any 'Out' two or more dates later is
                // rejected, even if it is only a few hours later.
                if (dateOut.Date.Subtract(dateIn.Date).Days > 1)
                {
                    e.ErrorText = "Timesheet spans can not include more than one midnight.\n\n";
                    gridView.SetColumnError(gridView.Columns["timesheet_timesheetout"], "Timesheet spans can not include more than one midnight.");
                    e.Valid = false;
                }
                else if (dateOut < dateIn)
                {
                    e.ErrorText = $"Timesheet 'Out' entries can not be less than 'In' entries\n(Out at: {dateOut} < In at: {dateIn}).\n\n";
                    gridView.SetColumnError(gridView.Columns["timesheet_timesheetout"], $"Timesheet 'Out' entries can not be less than 'In' entries (Out at: {dateOut} < In at: {dateIn}).");
                    e.Valid = false;
                }
            }
        }
    }

    private void gridView2_BeforeLeaveRow(object sender, RowAllowEventArgs e)
    {
        _previousrowhandle = e.RowHandle;
        // The user may not leave a row with a save error unless it was a just-posted new row. That
        // case is handled in FocusedRowChanged instead.
        if (_erroronfocusedrow && !newrowposted)
        {
            e.Allow = false;
        }
    }

    private void gridView2_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
    {
    }

    /// <summary>
    /// Replaces the grid's context menu with one item showing the focused cell's value. The item
    /// has no click handler.
    /// </summary>
    private void gridView2_ShowGridMenu(object sender, GridMenuEventArgs e)
    {
        GridView gridView = sender as GridView;
        e.Menu.Items.Clear();
        e.Menu.Items.Add(new DXMenuItem(gridView.GetRowCellValue(gridView.FocusedRowHandle, gridView.FocusedColumn).ToString()));
    }

    /// <summary>
    /// Focusing a timesheet view shows the navigator edit buttons and turns on the entry buttons.
    /// </summary>
    private void gridView2_GotFocus(object sender, EventArgs e)
    {
        EmbeddedNavigatorVisible(bShow: true);
        EnableGridView2BarItems(bAllow: true);
    }

    /// <summary>
    /// Releases the components container and then lets the base form release the rest.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds and wires the form. gridView2 is the detail template for the timesheet_employee
    /// relation, with its new-item row at the top and grouping on one column. All four table
    /// adapters clear their tables before filling. The status check buttons have no handlers, so
    /// status changes apply only when Apply Filters is clicked. All grid, ribbon and form event
    /// handlers are attached here.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
        GridLevelNode gridLevelNode1 = new GridLevelNode();
        SuperToolTip superToolTip1 = new SuperToolTip();
        ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
        ToolTipItem toolTipItem1 = new ToolTipItem();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(frmManageTimesheets));
        ToolTipSeparatorItem toolTipSeparatorItem1 = new ToolTipSeparatorItem();
        ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
        SuperToolTip superToolTip2 = new SuperToolTip();
        ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
        ToolTipItem toolTipItem2 = new ToolTipItem();
        SuperToolTip superToolTip3 = new SuperToolTip();
        ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
        ToolTipItem toolTipItem3 = new ToolTipItem();
        gridView2 = new GridView();
        coltimesheet_type = new GridColumn();
        repositoryItemComboBoxTimeSheetType = new RepositoryItemComboBox();
        coltimesheet_timesheetin = new GridColumn();
        repositoryItemDateEditIn = new RepositoryItemDateEdit();
        coltimesheet_timesheetout = new GridColumn();
        repositoryItemDateEdit = new RepositoryItemDateEdit();
        coltimesheet_status = new GridColumn();
        repositoryItemComboBoxStatus = new RepositoryItemComboBox();
        coltimesheet_paid = new GridColumn();
        coltimesheet_ipaddressin = new GridColumn();
        coltimesheet_ipaddressout = new GridColumn();
        coltimesheet_utcoffset = new GridColumn();
        coltimesheet_utcoffsetout = new GridColumn();
        coltimesheet_timesheet_id = new GridColumn();
        employeeGridControl = new GridControl();
        employeeBindingSource = new BindingSource(components);
        punchClockDataSet = new PunchClockDataSet();
        gridView1 = new GridView();
        colemployee_employee_id = new GridColumn();
        colemployee_employeefirstname = new GridColumn();
        colemployee_employeelastname = new GridColumn();
        colemployee_employeeusername = new GridColumn();
        colemployee_employeestatus = new GridColumn();
        colemployee_employeestatusdate = new GridColumn();
        colemployee_vacationdays = new GridColumn();
        colemployee_sickdays = new GridColumn();
        colemployee_workdayhrs = new GridColumn();
        colemployee_employeetype_id = new GridColumn();
        repositoryItemLookUpEditEmployeeType = new RepositoryItemLookUpEdit();
        employeetypeBindingSource = new BindingSource(components);
        colemployee_department_id = new GridColumn();
        repositoryItemLookUpEditDepartment = new RepositoryItemLookUpEdit();
        departmentBindingSource = new BindingSource(components);
        colemployee_holidays = new GridColumn();
        ribbon = new RibbonControl();
        barSave = new BarButtonItem();
        barStartDate = new BarEditItem();
        repositoryItemDateEdit1 = new RepositoryItemDateEdit();
        barEndDate = new BarEditItem();
        repositoryItemDateEdit2 = new RepositoryItemDateEdit();
        barGetTimesheets = new BarButtonItem();
        barDeleteTimesheet = new BarButtonItem();
        barAddTimesheet = new BarButtonItem();
        barHelp = new BarButtonItem();
        barExit = new BarButtonItem();
        barShowAllApproved = new BarCheckItem();
        barShowAllPending = new BarCheckItem();
        barShowAllRejected = new BarCheckItem();
        barGroupByNone = new BarCheckItem();
        barGroupByDept = new BarCheckItem();
        barGroupByEmployeeType = new BarCheckItem();
        barStatus = new BarStaticItem();
        barButtonItem1 = new BarButtonItem();
        barShowAll = new BarCheckItem();
        barCancelTimesheet = new BarButtonItem();
        ribbonPage1 = new RibbonPage();
        ribbonPageGroup1 = new RibbonPageGroup();
        ribbonPageGroup2 = new RibbonPageGroup();
        ribbonPageGroup3 = new RibbonPageGroup();
        ribbonPageGroup4 = new RibbonPageGroup();
        ribbonPageGroup5 = new RibbonPageGroup();
        ribbonStatusBar = new RibbonStatusBar();
        clientPanel = new PanelControl();
        employeeTableAdapter = new employeeTableAdapter();
        timesheetBindingSource = new BindingSource(components);
        timesheetTableAdapter = new timesheetTableAdapter();
        departmentTableAdapter = new departmentTableAdapter();
        employeetypeTableAdapter = new employeetypeTableAdapter();
        helpProvider1 = new HelpProvider();
        alertControl1 = new DevExpress.XtraBars.Alerter.AlertControl(components);
        ((ISupportInitialize)gridView2).BeginInit();
        ((ISupportInitialize)repositoryItemComboBoxTimeSheetType).BeginInit();
        ((ISupportInitialize)repositoryItemDateEditIn).BeginInit();
        ((ISupportInitialize)repositoryItemDateEditIn.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryItemComboBoxStatus).BeginInit();
        ((ISupportInitialize)employeeGridControl).BeginInit();
        ((ISupportInitialize)employeeBindingSource).BeginInit();
        ((ISupportInitialize)punchClockDataSet).BeginInit();
        ((ISupportInitialize)gridView1).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEditEmployeeType).BeginInit();
        ((ISupportInitialize)employeetypeBindingSource).BeginInit();
        ((ISupportInitialize)repositoryItemLookUpEditDepartment).BeginInit();
        ((ISupportInitialize)departmentBindingSource).BeginInit();
        ((ISupportInitialize)ribbon).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit1).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit1.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit2).BeginInit();
        ((ISupportInitialize)repositoryItemDateEdit2.VistaTimeProperties).BeginInit();
        ((ISupportInitialize)clientPanel).BeginInit();
        clientPanel.SuspendLayout();
        ((ISupportInitialize)timesheetBindingSource).BeginInit();
        SuspendLayout();
        // 
        // gridView2
        // 
        gridView2.Appearance.TopNewRow.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
        gridView2.Appearance.TopNewRow.ForeColor = Color.Red;
        gridView2.Appearance.TopNewRow.Options.UseFont = true;
        gridView2.Appearance.TopNewRow.Options.UseForeColor = true;
        gridView2.Columns.AddRange(new GridColumn[] { coltimesheet_type, coltimesheet_timesheetin, coltimesheet_timesheetout, coltimesheet_status, coltimesheet_paid, coltimesheet_ipaddressin, coltimesheet_ipaddressout, coltimesheet_utcoffset, coltimesheet_utcoffsetout, coltimesheet_timesheet_id });
        gridView2.CustomizationFormBounds = new Rectangle(714, 561, 216, 178);
        gridView2.GridControl = employeeGridControl;
        gridView2.GroupCount = 1;
        gridView2.GroupSummary.AddRange(new GridSummaryItem[] { new GridGroupSummaryItem(SummaryItemType.Count, "timesheet_timesheet_id", null, "") });
        gridView2.Name = "gridView2";
        gridView2.NewItemRowText = "Click here to add a new timesheet entry...";
        gridView2.OptionsBehavior.ImmediateUpdateRowPosition = false;
        gridView2.OptionsDetail.ShowDetailTabs = false;
        gridView2.OptionsDetail.SmartDetailExpand = false;
        gridView2.OptionsDetail.SmartDetailExpandButtonMode = DetailExpandButtonMode.CheckAllDetails;
        gridView2.OptionsNavigation.AutoFocusNewRow = true;
        gridView2.OptionsSelection.MultiSelect = true;
        gridView2.OptionsView.EnableAppearanceEvenRow = true;
        gridView2.OptionsView.NewItemRowPosition = NewItemRowPosition.Top;
        gridView2.OptionsView.ShowGroupedColumns = true;
        gridView2.OptionsView.ShowGroupPanel = false;
        gridView2.SortInfo.AddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(coltimesheet_type, ColumnSortOrder.Ascending), new GridColumnSortInfo(coltimesheet_timesheetin, ColumnSortOrder.Ascending), new GridColumnSortInfo(coltimesheet_timesheetout, ColumnSortOrder.Ascending) });
        gridView2.FocusedRowChanged += gridView2_FocusedRowChanged;
        gridView2.ValidatingEditor += gridView2_ValidatingEditor;
        gridView2.CellValueChanged += gridView2_CellValueChanged;
        gridView2.InitNewRow += gridView2_InitNewRow;
        gridView2.RowUpdated += gridView2_RowUpdated;
        gridView2.BeforeLeaveRow += gridView2_BeforeLeaveRow;
        gridView2.ValidateRow += gridView2_ValidateRow;
        gridView2.ShowGridMenu += gridView2_ShowGridMenu;
        gridView2.GotFocus += gridView2_GotFocus;
        // 
        // coltimesheet_type
        // 
        coltimesheet_type.Caption = "Type";
        coltimesheet_type.ColumnEdit = repositoryItemComboBoxTimeSheetType;
        coltimesheet_type.FieldName = "timesheet_type";
        coltimesheet_type.Name = "coltimesheet_type";
        coltimesheet_type.OptionsColumn.AllowGroup = DefaultBoolean.True;
        coltimesheet_type.Visible = true;
        coltimesheet_type.VisibleIndex = 0;
        coltimesheet_type.Width = 117;
        // 
        // repositoryItemComboBoxTimeSheetType
        // 
        repositoryItemComboBoxTimeSheetType.AutoHeight = false;
        repositoryItemComboBoxTimeSheetType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxTimeSheetType.Items.AddRange(new object[] { "Work", "Holiday", "Sick", "Vacation" });
        repositoryItemComboBoxTimeSheetType.Name = "repositoryItemComboBoxTimeSheetType";
        repositoryItemComboBoxTimeSheetType.TextEditStyle = TextEditStyles.HideTextEditor;
        // 
        // coltimesheet_timesheetin
        // 
        coltimesheet_timesheetin.Caption = "In";
        coltimesheet_timesheetin.ColumnEdit = repositoryItemDateEditIn;
        coltimesheet_timesheetin.DisplayFormat.FormatString = "G";
        coltimesheet_timesheetin.DisplayFormat.FormatType = FormatType.DateTime;
        coltimesheet_timesheetin.FieldName = "timesheet_timesheetin";
        coltimesheet_timesheetin.Name = "coltimesheet_timesheetin";
        coltimesheet_timesheetin.OptionsColumn.AllowSort = DefaultBoolean.True;
        coltimesheet_timesheetin.Visible = true;
        coltimesheet_timesheetin.VisibleIndex = 1;
        coltimesheet_timesheetin.Width = 178;
        // 
        // repositoryItemDateEditIn
        // 
        repositoryItemDateEditIn.AutoHeight = false;
        repositoryItemDateEditIn.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemDateEditIn.Mask.EditMask = "G";
        repositoryItemDateEditIn.Name = "repositoryItemDateEditIn";
        repositoryItemDateEditIn.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        // 
        // coltimesheet_timesheetout
        // 
        coltimesheet_timesheetout.Caption = "Out";
        coltimesheet_timesheetout.ColumnEdit = repositoryItemDateEdit;
        coltimesheet_timesheetout.DisplayFormat.FormatString = "G";
        coltimesheet_timesheetout.DisplayFormat.FormatType = FormatType.DateTime;
        coltimesheet_timesheetout.FieldName = "timesheet_timesheetout";
        coltimesheet_timesheetout.Name = "coltimesheet_timesheetout";
        coltimesheet_timesheetout.OptionsColumn.AllowSort = DefaultBoolean.True;
        coltimesheet_timesheetout.Visible = true;
        coltimesheet_timesheetout.VisibleIndex = 2;
        coltimesheet_timesheetout.Width = 165;
        // 
        // repositoryItemDateEdit
        // 
        repositoryItemDateEdit.AllowNullInput = DefaultBoolean.True;
        repositoryItemDateEdit.AutoHeight = false;
        repositoryItemDateEdit.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Delete, "", -1, true, true, false, ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "Clear Date", null, null, true) });
        repositoryItemDateEdit.Mask.EditMask = "G";
        repositoryItemDateEdit.Name = "repositoryItemDateEdit";
        repositoryItemDateEdit.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        repositoryItemDateEdit.ButtonClick += repositoryItemDateEdit_ButtonClick;
        // 
        // coltimesheet_status
        // 
        coltimesheet_status.Caption = "Status";
        coltimesheet_status.ColumnEdit = repositoryItemComboBoxStatus;
        coltimesheet_status.FieldName = "timesheet_status";
        coltimesheet_status.Name = "coltimesheet_status";
        coltimesheet_status.Visible = true;
        coltimesheet_status.VisibleIndex = 3;
        coltimesheet_status.Width = 119;
        // 
        // repositoryItemComboBoxStatus
        // 
        repositoryItemComboBoxStatus.AutoHeight = false;
        repositoryItemComboBoxStatus.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemComboBoxStatus.Items.AddRange(new object[] { "Pending", "Rejected", "Approved" });
        repositoryItemComboBoxStatus.Name = "repositoryItemComboBoxStatus";
        repositoryItemComboBoxStatus.TextEditStyle = TextEditStyles.HideTextEditor;
        repositoryItemComboBoxStatus.EditValueChanged += repositoryItemComboBoxStatus_EditValueChanged;
        // 
        // coltimesheet_paid
        // 
        coltimesheet_paid.Caption = "Paid";
        coltimesheet_paid.FieldName = "timesheet_paid";
        coltimesheet_paid.Name = "coltimesheet_paid";
        coltimesheet_paid.Visible = true;
        coltimesheet_paid.VisibleIndex = 4;
        coltimesheet_paid.Width = 46;
        // 
        // coltimesheet_ipaddressin
        // 
        coltimesheet_ipaddressin.Caption = "IP Address In";
        coltimesheet_ipaddressin.FieldName = "timesheet_ipaddressin";
        coltimesheet_ipaddressin.Name = "coltimesheet_ipaddressin";
        coltimesheet_ipaddressin.Visible = true;
        coltimesheet_ipaddressin.VisibleIndex = 5;
        coltimesheet_ipaddressin.Width = 93;
        // 
        // coltimesheet_ipaddressout
        // 
        coltimesheet_ipaddressout.Caption = "IP Address Out";
        coltimesheet_ipaddressout.FieldName = "timesheet_ipaddressout";
        coltimesheet_ipaddressout.Name = "coltimesheet_ipaddressout";
        coltimesheet_ipaddressout.Visible = true;
        coltimesheet_ipaddressout.VisibleIndex = 6;
        coltimesheet_ipaddressout.Width = 101;
        // 
        // coltimesheet_utcoffset
        // 
        coltimesheet_utcoffset.Caption = "UTC Offset In";
        coltimesheet_utcoffset.FieldName = "timesheet_utcoffset";
        coltimesheet_utcoffset.Name = "coltimesheet_utcoffset";
        coltimesheet_utcoffset.Visible = true;
        coltimesheet_utcoffset.VisibleIndex = 7;
        coltimesheet_utcoffset.Width = 66;
        // 
        // coltimesheet_utcoffsetout
        // 
        coltimesheet_utcoffsetout.Caption = "UTC Offset Out";
        coltimesheet_utcoffsetout.FieldName = "timesheet_utcoffsetout";
        coltimesheet_utcoffsetout.Name = "coltimesheet_utcoffsetout";
        coltimesheet_utcoffsetout.Visible = true;
        coltimesheet_utcoffsetout.VisibleIndex = 8;
        // 
        // coltimesheet_timesheet_id
        // 
        coltimesheet_timesheet_id.Caption = "ID";
        coltimesheet_timesheet_id.FieldName = "timesheet_timesheet_id";
        coltimesheet_timesheet_id.Name = "coltimesheet_timesheet_id";
        // 
        // employeeGridControl
        // 
        employeeGridControl.DataSource = employeeBindingSource;
        employeeGridControl.Dock = DockStyle.Fill;
        employeeGridControl.EmbeddedNavigator.ButtonClick += employeeGridControl_EmbeddedNavigator_ButtonClick;
        gridLevelNode1.LevelTemplate = gridView2;
        gridLevelNode1.RelationName = "timesheet_employee";
        employeeGridControl.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
        employeeGridControl.Location = new Point(0, 0);
        employeeGridControl.MainView = gridView1;
        employeeGridControl.Name = "employeeGridControl";
        employeeGridControl.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemDateEdit, repositoryItemComboBoxTimeSheetType, repositoryItemComboBoxStatus, repositoryItemLookUpEditDepartment, repositoryItemLookUpEditEmployeeType, repositoryItemDateEditIn });
        employeeGridControl.Size = new Size(982, 427);
        employeeGridControl.TabIndex = 0;
        employeeGridControl.UseEmbeddedNavigator = true;
        employeeGridControl.ViewCollection.AddRange(new BaseView[] { gridView1, gridView2 });
        employeeGridControl.KeyDown += employeeGridControl_KeyDown;
        // 
        // employeeBindingSource
        // 
        employeeBindingSource.DataMember = "employee";
        employeeBindingSource.DataSource = punchClockDataSet;
        // 
        // punchClockDataSet
        // 
        punchClockDataSet.DataSetName = "PunchClockDataSet";
        punchClockDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
        // 
        // gridView1
        // 
        gridView1.Appearance.TopNewRow.Font = new Font("Tahoma", 8.25f, FontStyle.Bold);
        gridView1.Appearance.TopNewRow.Options.UseFont = true;
        gridView1.Columns.AddRange(new GridColumn[] { colemployee_employee_id, colemployee_employeefirstname, colemployee_employeelastname, colemployee_employeeusername, colemployee_employeestatus, colemployee_employeestatusdate, colemployee_vacationdays, colemployee_sickdays, colemployee_workdayhrs, colemployee_employeetype_id, colemployee_department_id, colemployee_holidays });
        gridView1.FocusRectStyle = DrawFocusRectStyle.RowFocus;
        gridView1.GridControl = employeeGridControl;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.Editable = false;
        gridView1.OptionsDetail.AllowExpandEmptyDetails = true;
        gridView1.OptionsDetail.EnableDetailToolTip = true;
        gridView1.OptionsDetail.ShowDetailTabs = false;
        gridView1.OptionsDetail.SmartDetailExpand = false;
        gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
        gridView1.OptionsSelection.EnableAppearanceFocusedRow = false;
        gridView1.OptionsSelection.UseIndicatorForSelection = false;
        gridView1.OptionsView.ShowAutoFilterRow = true;
        gridView1.OptionsView.ShowGroupPanel = false;
        gridView1.OptionsView.ShowIndicator = false;
        gridView1.ScrollStyle = ScrollStyleFlags.None;
        gridView1.ShowButtonMode = ShowButtonModeEnum.Default;
        gridView1.FocusedRowChanged += gridView1_FocusedRowChanged;
        gridView1.LostFocus += gridView1_LostFocus;
        gridView1.GotFocus += gridView1_GotFocus;
        // 
        // colemployee_employee_id
        // 
        colemployee_employee_id.Caption = "ID";
        colemployee_employee_id.FieldName = "employee_employee_id";
        colemployee_employee_id.Name = "colemployee_employee_id";
        colemployee_employee_id.OptionsColumn.ReadOnly = true;
        colemployee_employee_id.Visible = true;
        colemployee_employee_id.VisibleIndex = 0;
        colemployee_employee_id.Width = 50;
        // 
        // colemployee_employeefirstname
        // 
        colemployee_employeefirstname.Caption = "First Name";
        colemployee_employeefirstname.FieldName = "employee_employeefirstname";
        colemployee_employeefirstname.Name = "colemployee_employeefirstname";
        colemployee_employeefirstname.Visible = true;
        colemployee_employeefirstname.VisibleIndex = 1;
        // 
        // colemployee_employeelastname
        // 
        colemployee_employeelastname.Caption = "Last Name";
        colemployee_employeelastname.FieldName = "employee_employeelastname";
        colemployee_employeelastname.Name = "colemployee_employeelastname";
        colemployee_employeelastname.Visible = true;
        colemployee_employeelastname.VisibleIndex = 2;
        colemployee_employeelastname.Width = 73;
        // 
        // colemployee_employeeusername
        // 
        colemployee_employeeusername.Caption = "Username";
        colemployee_employeeusername.FieldName = "employee_employeeusername";
        colemployee_employeeusername.Name = "colemployee_employeeusername";
        colemployee_employeeusername.Visible = true;
        colemployee_employeeusername.VisibleIndex = 3;
        // 
        // colemployee_employeestatus
        // 
        colemployee_employeestatus.Caption = "Status";
        colemployee_employeestatus.FieldName = "employee_employeestatus";
        colemployee_employeestatus.Name = "colemployee_employeestatus";
        colemployee_employeestatus.Visible = true;
        colemployee_employeestatus.VisibleIndex = 4;
        colemployee_employeestatus.Width = 56;
        // 
        // colemployee_employeestatusdate
        // 
        colemployee_employeestatusdate.Caption = "Status Date";
        colemployee_employeestatusdate.FieldName = "employee_employeestatusdate";
        colemployee_employeestatusdate.Name = "colemployee_employeestatusdate";
        colemployee_employeestatusdate.Visible = true;
        colemployee_employeestatusdate.VisibleIndex = 5;
        colemployee_employeestatusdate.Width = 80;
        // 
        // colemployee_vacationdays
        // 
        colemployee_vacationdays.Caption = "Vacation Days";
        colemployee_vacationdays.FieldName = "employee_vacationdays";
        colemployee_vacationdays.Name = "colemployee_vacationdays";
        colemployee_vacationdays.Visible = true;
        colemployee_vacationdays.VisibleIndex = 6;
        colemployee_vacationdays.Width = 91;
        // 
        // colemployee_sickdays
        // 
        colemployee_sickdays.Caption = "Sick Days";
        colemployee_sickdays.FieldName = "employee_sickdays";
        colemployee_sickdays.Name = "colemployee_sickdays";
        colemployee_sickdays.Visible = true;
        colemployee_sickdays.VisibleIndex = 7;
        colemployee_sickdays.Width = 66;
        // 
        // colemployee_workdayhrs
        // 
        colemployee_workdayhrs.Caption = "Hours in Workday";
        colemployee_workdayhrs.FieldName = "employee_workdayhrs";
        colemployee_workdayhrs.Name = "colemployee_workdayhrs";
        colemployee_workdayhrs.ToolTip = "Hours in WorkDay";
        colemployee_workdayhrs.Visible = true;
        colemployee_workdayhrs.VisibleIndex = 9;
        colemployee_workdayhrs.Width = 105;
        // 
        // colemployee_employeetype_id
        // 
        colemployee_employeetype_id.Caption = "Employee Type";
        colemployee_employeetype_id.ColumnEdit = repositoryItemLookUpEditEmployeeType;
        colemployee_employeetype_id.FieldName = "employee_employeetype_id";
        colemployee_employeetype_id.Name = "colemployee_employeetype_id";
        colemployee_employeetype_id.ToolTip = "Employee Type";
        colemployee_employeetype_id.Visible = true;
        colemployee_employeetype_id.VisibleIndex = 10;
        colemployee_employeetype_id.Width = 109;
        // 
        // repositoryItemLookUpEditEmployeeType
        // 
        repositoryItemLookUpEditEmployeeType.AutoHeight = false;
        repositoryItemLookUpEditEmployeeType.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEditEmployeeType.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("employeetype_id", "employeetype_id", 101, FormatType.Numeric, "", false, HorzAlignment.Far, ColumnSortOrder.Ascending), new LookUpColumnInfo("employeetype_name", "employeetype_name", 106, FormatType.None, "", true, HorzAlignment.Near) });
        repositoryItemLookUpEditEmployeeType.DataSource = employeetypeBindingSource;
        repositoryItemLookUpEditEmployeeType.DisplayMember = "employeetype_name";
        repositoryItemLookUpEditEmployeeType.Name = "repositoryItemLookUpEditEmployeeType";
        repositoryItemLookUpEditEmployeeType.ValueMember = "employeetype_id";
        // 
        // employeetypeBindingSource
        // 
        employeetypeBindingSource.DataMember = "employeetype";
        employeetypeBindingSource.DataSource = punchClockDataSet;
        // 
        // colemployee_department_id
        // 
        colemployee_department_id.Caption = "Department";
        colemployee_department_id.ColumnEdit = repositoryItemLookUpEditDepartment;
        colemployee_department_id.FieldName = "employee_department_id";
        colemployee_department_id.Name = "colemployee_department_id";
        colemployee_department_id.Visible = true;
        colemployee_department_id.VisibleIndex = 11;
        colemployee_department_id.Width = 185;
        // 
        // repositoryItemLookUpEditDepartment
        // 
        repositoryItemLookUpEditDepartment.AutoHeight = false;
        repositoryItemLookUpEditDepartment.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemLookUpEditDepartment.Columns.AddRange(new LookUpColumnInfo[] { new LookUpColumnInfo("department_id", "department_id", 89, FormatType.Numeric, "", false, HorzAlignment.Far), new LookUpColumnInfo("department_name", "department_name", 94, FormatType.None, "", true, HorzAlignment.Near, ColumnSortOrder.Ascending) });
        repositoryItemLookUpEditDepartment.DataSource = departmentBindingSource;
        repositoryItemLookUpEditDepartment.DisplayMember = "department_name";
        repositoryItemLookUpEditDepartment.Name = "repositoryItemLookUpEditDepartment";
        repositoryItemLookUpEditDepartment.ValueMember = "department_id";
        // 
        // departmentBindingSource
        // 
        departmentBindingSource.DataMember = "department";
        departmentBindingSource.DataSource = punchClockDataSet;
        // 
        // colemployee_holidays
        // 
        colemployee_holidays.Caption = "Holidays";
        colemployee_holidays.FieldName = "employee_holidays";
        colemployee_holidays.Name = "colemployee_holidays";
        colemployee_holidays.Visible = true;
        colemployee_holidays.VisibleIndex = 8;
        colemployee_holidays.Width = 60;
        // 
        // ribbon
        // 
        ribbon.ApplicationCaption = "TimeFlow";
        ribbon.ApplicationDocumentCaption = "Manage Employee Timesheets";
        ribbon.ApplicationIcon = PunchClock.PunchClock24;
        ribbon.Items.AddRange(new BarItem[] { barSave, barStartDate, barEndDate, barGetTimesheets, barDeleteTimesheet, barAddTimesheet, barHelp, barExit, barShowAllApproved, barShowAllPending, barShowAllRejected, barGroupByNone, barGroupByDept, barGroupByEmployeeType, barStatus, barButtonItem1, barShowAll, barCancelTimesheet });
        ribbon.Location = new Point(0, 0);
        ribbon.MaxItemId = 33;
        ribbon.Name = "ribbon";
        ribbon.Pages.AddRange(new RibbonPage[] { ribbonPage1 });
        ribbon.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemDateEdit1, repositoryItemDateEdit2 });
        ribbon.SelectedPage = ribbonPage1;
        ribbon.Size = new Size(982, 148);
        ribbon.StatusBar = ribbonStatusBar;
        ribbon.Toolbar.ItemLinks.Add(barSave);
        // 
        // barSave
        // 
        barSave.Caption = "Apply Entry";
        barSave.Glyph = PunchClock.disk_blue;
        barSave.Id = 0;
        barSave.LargeGlyph = PunchClock.check2;
        barSave.Name = "barSave";
        barSave.RibbonStyle = RibbonItemStyles.Large;
        toolTipTitleItem1.Text = "Saves and validates the current timesheet entry to the database. Moving off any timesheet entry will also save and validate time sheet entries.";
        toolTipItem1.LeftIndent = 6;
        toolTipItem1.Text = resources.GetString("toolTipItem1.Text");
        toolTipTitleItem2.LeftIndent = 6;
        toolTipTitleItem2.Text = resources.GetString("toolTipTitleItem2.Text");
        superToolTip1.Items.Add(toolTipTitleItem1);
        superToolTip1.Items.Add(toolTipItem1);
        superToolTip1.Items.Add(toolTipSeparatorItem1);
        superToolTip1.Items.Add(toolTipTitleItem2);
        barSave.SuperTip = superToolTip1;
        barSave.ItemClick += barSave_ItemClick;
        // 
        // barStartDate
        // 
        barStartDate.Caption = "Timesheet Start";
        barStartDate.Edit = repositoryItemDateEdit1;
        barStartDate.Glyph = PunchClock.flag_green;
        barStartDate.Id = 8;
        barStartDate.Name = "barStartDate";
        toolTipTitleItem3.Text = "Start Date";
        toolTipItem2.LeftIndent = 6;
        toolTipItem2.Text = "Includes timesheet entries on this date starting at 12:00 AM.";
        superToolTip2.Items.Add(toolTipTitleItem3);
        superToolTip2.Items.Add(toolTipItem2);
        barStartDate.SuperTip = superToolTip2;
        barStartDate.Width = 100;
        // 
        // repositoryItemDateEdit1
        // 
        repositoryItemDateEdit1.AutoHeight = false;
        repositoryItemDateEdit1.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemDateEdit1.Name = "repositoryItemDateEdit1";
        repositoryItemDateEdit1.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        // 
        // barEndDate
        // 
        barEndDate.Caption = "Timesheet End  ";
        barEndDate.Edit = repositoryItemDateEdit2;
        barEndDate.Glyph = PunchClock.flag_red;
        barEndDate.Id = 9;
        barEndDate.Name = "barEndDate";
        toolTipTitleItem4.Text = "End Date";
        toolTipItem3.LeftIndent = 6;
        toolTipItem3.Text = "Includes timesheet entries on this date.  Timesheet entries will be displayed up to 11:59:59 PM on this date.";
        superToolTip3.Items.Add(toolTipTitleItem4);
        superToolTip3.Items.Add(toolTipItem3);
        barEndDate.SuperTip = superToolTip3;
        barEndDate.Width = 100;
        // 
        // repositoryItemDateEdit2
        // 
        repositoryItemDateEdit2.AutoHeight = false;
        repositoryItemDateEdit2.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
        repositoryItemDateEdit2.Name = "repositoryItemDateEdit2";
        repositoryItemDateEdit2.VistaTimeProperties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
        // 
        // barGetTimesheets
        // 
        barGetTimesheets.Caption = "Apply Filters";
        barGetTimesheets.Glyph = PunchClock.funnel;
        barGetTimesheets.Hint = "Updates timesheet entries based on the selected date range.";
        barGetTimesheets.Id = 10;
        barGetTimesheets.Name = "barGetTimesheets";
        barGetTimesheets.RibbonStyle = RibbonItemStyles.Large;
        barGetTimesheets.ItemClick += barGetTimesheets_ItemClick;
        // 
        // barDeleteTimesheet
        // 
        barDeleteTimesheet.Caption = "Delete Entry(s)";
        barDeleteTimesheet.Glyph = PunchClock.row_delete;
        barDeleteTimesheet.Id = 14;
        barDeleteTimesheet.Name = "barDeleteTimesheet";
        barDeleteTimesheet.ItemClick += barDeleteTimesheet_ItemClick;
        // 
        // barAddTimesheet
        // 
        barAddTimesheet.Caption = "Add Entry";
        barAddTimesheet.Glyph = PunchClock.row_add;
        barAddTimesheet.Id = 15;
        barAddTimesheet.Name = "barAddTimesheet";
        barAddTimesheet.ItemClick += barAddTimesheet_ItemClick;
        // 
        // barHelp
        // 
        barHelp.Caption = "Help";
        barHelp.Glyph = PunchClock.help2;
        barHelp.Id = 16;
        barHelp.Name = "barHelp";
        barHelp.ItemClick += barHelp_ItemClick;
        // 
        // barExit
        // 
        barExit.Caption = "Exit";
        barExit.Glyph = PunchClock.door1;
        barExit.Id = 17;
        barExit.Name = "barExit";
        barExit.ItemClick += barExit_ItemClick;
        // 
        // barShowAllApproved
        // 
        barShowAllApproved.Caption = "Show All Approved";
        barShowAllApproved.Id = 21;
        barShowAllApproved.Name = "barShowAllApproved";
        // 
        // barShowAllPending
        // 
        barShowAllPending.Caption = "Show All Pending";
        barShowAllPending.Id = 22;
        barShowAllPending.Name = "barShowAllPending";
        // 
        // barShowAllRejected
        // 
        barShowAllRejected.Caption = "Show All Rejected";
        barShowAllRejected.Id = 23;
        barShowAllRejected.Name = "barShowAllRejected";
        // 
        // barGroupByNone
        // 
        barGroupByNone.Caption = "Group By None";
        barGroupByNone.Id = 24;
        barGroupByNone.Name = "barGroupByNone";
        barGroupByNone.CheckedChanged += barGroupByNone_CheckedChanged;
        // 
        // barGroupByDept
        // 
        barGroupByDept.Caption = "Group by Department";
        barGroupByDept.Id = 25;
        barGroupByDept.Name = "barGroupByDept";
        barGroupByDept.CheckedChanged += barGroupByDept_CheckedChanged;
        // 
        // barGroupByEmployeeType
        // 
        barGroupByEmployeeType.Caption = "Group by Employee Type";
        barGroupByEmployeeType.Id = 26;
        barGroupByEmployeeType.Name = "barGroupByEmployeeType";
        barGroupByEmployeeType.CheckedChanged += barGroupByEmployeeType_CheckedChanged;
        // 
        // barStatus
        // 
        barStatus.Caption = "Ready";
        barStatus.Id = 28;
        barStatus.Name = "barStatus";
        barStatus.TextAlignment = StringAlignment.Near;
        // 
        // barButtonItem1
        // 
        barButtonItem1.Caption = "barButtonItem1";
        barButtonItem1.Id = 30;
        barButtonItem1.Name = "barButtonItem1";
        // 
        // barShowAll
        // 
        barShowAll.Caption = "Show All Timesheet Columns";
        barShowAll.Glyph = PunchClock.table_sql_check;
        barShowAll.Id = 31;
        barShowAll.LargeGlyph = PunchClock.table_sql_check;
        barShowAll.Name = "barShowAll";
        barShowAll.CheckedChanged += barShowAll_CheckedChanged;
        // 
        // barCancelTimesheet
        // 
        barCancelTimesheet.Caption = "Cancel Entry Edit";
        barCancelTimesheet.Glyph = PunchClock.navigate_cross;
        barCancelTimesheet.Id = 32;
        barCancelTimesheet.Name = "barCancelTimesheet";
        barCancelTimesheet.ItemClick += barCancelTimesheet_ItemClick;
        // 
        // ribbonPage1
        // 
        ribbonPage1.Groups.AddRange(new RibbonPageGroup[] { ribbonPageGroup1, ribbonPageGroup2, ribbonPageGroup3, ribbonPageGroup4, ribbonPageGroup5 });
        ribbonPage1.Name = "ribbonPage1";
        ribbonPage1.Text = "TimeSheet";
        // 
        // ribbonPageGroup1
        // 
        ribbonPageGroup1.ItemLinks.Add(barSave);
        ribbonPageGroup1.ItemLinks.Add(barAddTimesheet, true);
        ribbonPageGroup1.ItemLinks.Add(barDeleteTimesheet);
        ribbonPageGroup1.ItemLinks.Add(barCancelTimesheet);
        ribbonPageGroup1.Name = "ribbonPageGroup1";
        ribbonPageGroup1.ShowCaptionButton = false;
        ribbonPageGroup1.Text = "Timesheet";
        // 
        // ribbonPageGroup2
        // 
        ribbonPageGroup2.ItemLinks.Add(barShowAll);
        ribbonPageGroup2.Name = "ribbonPageGroup2";
        ribbonPageGroup2.ShowCaptionButton = false;
        ribbonPageGroup2.Text = "View";
        // 
        // ribbonPageGroup3
        // 
        ribbonPageGroup3.ItemLinks.Add(barStartDate);
        ribbonPageGroup3.ItemLinks.Add(barEndDate);
        ribbonPageGroup3.ItemLinks.Add(barShowAllApproved, true);
        ribbonPageGroup3.ItemLinks.Add(barShowAllPending);
        ribbonPageGroup3.ItemLinks.Add(barShowAllRejected);
        ribbonPageGroup3.ItemLinks.Add(barGroupByNone, true);
        ribbonPageGroup3.ItemLinks.Add(barGroupByDept);
        ribbonPageGroup3.ItemLinks.Add(barGroupByEmployeeType);
        ribbonPageGroup3.ItemLinks.Add(barGetTimesheets, true);
        ribbonPageGroup3.Name = "ribbonPageGroup3";
        ribbonPageGroup3.ShowCaptionButton = false;
        ribbonPageGroup3.Text = "Filters";
        // 
        // ribbonPageGroup4
        // 
        ribbonPageGroup4.ItemLinks.Add(barHelp);
        ribbonPageGroup4.Name = "ribbonPageGroup4";
        ribbonPageGroup4.ShowCaptionButton = false;
        ribbonPageGroup4.Text = "Help";
        // 
        // ribbonPageGroup5
        // 
        ribbonPageGroup5.ItemLinks.Add(barExit);
        ribbonPageGroup5.Name = "ribbonPageGroup5";
        ribbonPageGroup5.ShowCaptionButton = false;
        ribbonPageGroup5.Text = "Exit";
        // 
        // ribbonStatusBar
        // 
        ribbonStatusBar.ItemLinks.Add(barStatus);
        ribbonStatusBar.Location = new Point(0, 575);
        ribbonStatusBar.Name = "ribbonStatusBar";
        ribbonStatusBar.Ribbon = ribbon;
        ribbonStatusBar.Size = new Size(982, 23);
        // 
        // clientPanel
        // 
        clientPanel.BorderStyle = BorderStyles.NoBorder;
        clientPanel.Controls.Add(employeeGridControl);
        clientPanel.Dock = DockStyle.Fill;
        clientPanel.Location = new Point(0, 148);
        clientPanel.Name = "clientPanel";
        clientPanel.Size = new Size(982, 427);
        clientPanel.TabIndex = 2;
        // 
        // employeeTableAdapter
        // 
        employeeTableAdapter.ClearBeforeFill = true;
        // 
        // timesheetBindingSource
        // 
        timesheetBindingSource.DataMember = "timesheet_employee";
        timesheetBindingSource.DataSource = employeeBindingSource;
        // 
        // timesheetTableAdapter
        // 
        timesheetTableAdapter.ClearBeforeFill = true;
        // 
        // departmentTableAdapter
        // 
        departmentTableAdapter.ClearBeforeFill = true;
        // 
        // employeetypeTableAdapter
        // 
        employeetypeTableAdapter.ClearBeforeFill = true;
        // 
        // helpProvider1
        // 
        helpProvider1.HelpNamespace = "PunchClock.chm";
        // 
        // alertControl1
        // 
        alertControl1.AutoFormDelay = 15000;
        // 
        // frmManageTimesheets
        // 
        ClientSize = new Size(982, 598);
        Controls.Add(clientPanel);
        Controls.Add(ribbonStatusBar);
        Controls.Add(ribbon);
        Icon = (Icon)resources.GetObject("$this.Icon");
        Name = "frmManageTimesheets";
        Ribbon = ribbon;
        StatusBar = ribbonStatusBar;
        Text = "Manage Employee Timesheets - TimeFlow";
        Load += frmManageTimesheets_Load;
        FormClosing += frmManageTimesheets_FormClosing;
        ((ISupportInitialize)gridView2).EndInit();
        ((ISupportInitialize)repositoryItemComboBoxTimeSheetType).EndInit();
        ((ISupportInitialize)repositoryItemDateEditIn.VistaTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEditIn).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit.VistaTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit).EndInit();
        ((ISupportInitialize)repositoryItemComboBoxStatus).EndInit();
        ((ISupportInitialize)employeeGridControl).EndInit();
        ((ISupportInitialize)employeeBindingSource).EndInit();
        ((ISupportInitialize)punchClockDataSet).EndInit();
        ((ISupportInitialize)gridView1).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEditEmployeeType).EndInit();
        ((ISupportInitialize)employeetypeBindingSource).EndInit();
        ((ISupportInitialize)repositoryItemLookUpEditDepartment).EndInit();
        ((ISupportInitialize)departmentBindingSource).EndInit();
        ((ISupportInitialize)ribbon).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit1.VistaTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit1).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit2.VistaTimeProperties).EndInit();
        ((ISupportInitialize)repositoryItemDateEdit2).EndInit();
        ((ISupportInitialize)clientPanel).EndInit();
        clientPanel.ResumeLayout(false);
        ((ISupportInitialize)timesheetBindingSource).EndInit();
        ResumeLayout(false);
    }
}
