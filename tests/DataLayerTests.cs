using System;
using System.Data;
using PunchIn.Globals;
using PunchIn.PunchClockDataSetTableAdapters;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// The typed datasets and their table adapters against the database, as the forms use them.
    /// </summary>
    public class DataLayerTests
    {
        public DataLayerTests()
        {
            TestEnv.ClearData();
            Gl.ConnectionString = TestEnv.ConnectionString;
        }

        [Fact]
        public void EmployeeAddedInTheEmployeeFormIsInsertedAndGetsItsId()
        {
            dsEmployee ds = new dsEmployee();
            PunchIn.dsEmployeeTableAdapters.employeeTableAdapter adapter = new PunchIn.dsEmployeeTableAdapters.employeeTableAdapter();
            adapter.InitializeGlobals();
            adapter.Fill(ds.employee);

            DataRow row = ds.employee.NewRow();
            row["employee_employeefirstname"] = "Ada";
            row["employee_employeelastname"] = "Byron";
            row["employee_employeeusername"] = "ada";
            row["employee_timezone"] = "UTC";
            ds.employee.Rows.Add(row);
            adapter.Update(ds.employee);

            int id = (int)row["employee_employee_id"];
            Assert.True(id > 0);
            Assert.Equal("ada", TestEnv.Scalar("SELECT employee_employeeusername FROM employee WHERE employee_employee_id = " + id));
            Assert.Equal(8.0, Convert.ToDouble(TestEnv.Scalar("SELECT employee_workdayhrs FROM employee WHERE employee_employee_id = " + id)));
        }

        [Fact]
        public void TimesheetEntryPunchedOutInManageTimesheetsIsUpdated()
        {
            TestEnv.Execute("INSERT INTO employee (employee_employeeusername) VALUES ('bo')");
            int employeeId = Convert.ToInt32(TestEnv.Scalar("SELECT employee_employee_id FROM employee"));
            TestEnv.Execute("INSERT INTO timesheet (timesheet_employee_id, timesheet_timesheetin, timesheet_status) VALUES (" + employeeId + ", '2024-03-04 08:00:00', 'Approved')");

            PunchClockDataSet ds = new PunchClockDataSet();
            employeeTableAdapter employees = new employeeTableAdapter();
            timesheetTableAdapter timesheets = new timesheetTableAdapter();
            employees.InitializeGlobals();
            timesheets.InitializeGlobals();
            employees.Fill(ds.employee);
            timesheets.Fill(ds.timesheet);

            PunchClockDataSet.timesheetRow entry = (PunchClockDataSet.timesheetRow)ds.employee.Rows[0].GetChildRows("timesheet_employee")[0];
            entry.timesheet_timesheetout = new DateTime(2024, 3, 4, 16, 30, 0);
            timesheets.Update(ds.timesheet);

            Assert.Equal(new DateTime(2024, 3, 4, 16, 30, 0), (DateTime)TestEnv.Scalar("SELECT timesheet_timesheetout FROM timesheet"));
            Assert.Equal("Out", TestEnv.Scalar("SELECT employee_employeestatus FROM employee"));
        }

        [Fact]
        public void DepartmentDeletedInTheDepartmentFormIsDeleted()
        {
            TestEnv.Execute("INSERT INTO department (department_name) VALUES ('Sales')");
            TestEnv.Execute("INSERT INTO department (department_name) VALUES ('Shipping')");
            PunchClockDataSet ds = new PunchClockDataSet();
            departmentTableAdapter adapter = new departmentTableAdapter();
            adapter.InitializeGlobals();
            adapter.Fill(ds.department);
            Assert.Equal(2, ds.department.Rows.Count);

            ds.department.Select("department_name = 'Sales'")[0].Delete();
            adapter.Update(ds.department);

            Assert.Equal(1, Convert.ToInt32(TestEnv.Scalar("SELECT COUNT(*) FROM department")));
            Assert.Equal("Shipping", TestEnv.Scalar("SELECT department_name FROM department"));
        }

        [Fact]
        public void StatusFilterSetOnTheDataAdapterAppliesToTheNextFill()
        {
            TestEnv.Execute("INSERT INTO employee (employee_employeeusername) VALUES ('cy')");
            int employeeId = Convert.ToInt32(TestEnv.Scalar("SELECT employee_employee_id FROM employee"));
            TestEnv.Execute("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_timesheetout) VALUES (" +
                employeeId + ", 'Vacation', 'Pending', '2024-05-06 00:00:00', '2024-05-06 08:00:00')");
            TestEnv.Execute("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_timesheetout) VALUES (" +
                employeeId + ", 'Work', 'Approved', '2024-05-07 08:00:00', '2024-05-07 16:00:00')");

            PunchClockDataSet ds = new PunchClockDataSet();
            timesheetTableAdapter timesheets = new timesheetTableAdapter();
            timesheets.InitializeGlobals();
            timesheets.DataAdapter.SelectCommand.CommandText = "SELECT timesheet_timesheet_id, timesheet_utcoffset, timesheet_utcoffsetout, timesheet_employee_id, timesheet_timesheetin, timesheet_timesheetout, timesheet_computerin, timesheet_ipaddressin, timesheet_computerout, timesheet_ipaddressout, timesheet_status, timesheet_paid, timesheet_type FROM timesheet where timesheet_status = 'Pending'";
            timesheets.Fill(ds.timesheet);

            Assert.Single(ds.timesheet.Rows);
            Assert.Equal("Vacation", ds.timesheet.Rows[0]["timesheet_type"]);
        }
    }
}
