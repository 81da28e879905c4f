/*
 * Drives the department and employee-type editor forms through their private controls, reached by
 * reflection, against a test database that is cleared before each test. Each test seeds rows with
 * SQL and shows a form. It then clicks bar items, sets editor values or sends key presses, and
 * checks the message-box texts the form raised and the row counts left in the tables. Any action
 * that may show a message box must run inside Answering, or the test blocks on the modal box. The
 * shared connection setting is pointed at the test database before a form is created.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// frmEmployeeType and frmDepartment as frmMain opens them: a record editor over one table whose
    /// records are added, named, searched, saved and deleted unless an employee uses them.
    /// </summary>
    public class TypeAndDepartmentFormTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each one and every test
        /// starts from cleared tables.
        /// </summary>
        public TypeAndDepartmentFormTests()
        {
            TestEnv.ClearData();
            PunchIn.Globals.Gl.ConnectionString = TestEnv.ConnectionString;
        }

        static T Field<T>(Form form, string name)
        {
            // Reads a non-public instance field by name. A misspelt name makes GetField return
            // null, so GetValue throws NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static void Click(Form form, string item)
        {
            // Raises the item's click the same way a user's click would, so the form's own handler
            // runs.
            Field<BarItem>(form, item).PerformClick();
        }

        /// <summary>Runs action, giving the message boxes it shows the answers in turn (then OK); their texts.</summary>
        static List<string> Answering(Action action, params DialogResult[] answers)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on the UI thread, and a modal message box keeps pumping
            // messages, so ticks still arrive while the action is blocked inside the box.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Picks the first visible message box that has no result yet; the DialogResult
                // check keeps a box that is already closing from being answered and recorded
                // twice.
                foreach (Form f in Application.OpenForms)
                    if (f is XtraMessageBoxForm && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        texts.Add(((XtraMessageBoxForm)f).Message);
                        // Setting DialogResult closes the modal box. With answers {Yes, Yes}, the
                        // first box gets answers[0], the second gets answers[1], and a third gets
                        // OK because 3 > 2.
                        f.DialogResult = texts.Count <= answers.Length ? answers[texts.Count - 1] : DialogResult.OK;
                        // Only one box is answered per tick, so boxes that open one after another
                        // are recorded in the order they appear.
                        break;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            // An empty list means the action showed no message box.
            return texts;
        }

        static int Insert(string sql)
        {
            // Serves both INSERT … RETURNING and plain SELECT queries for an id. If the query
            // finds no row, unboxing the null result to int throws.
            return (int)TestEnv.Scalar(sql);
        }

        static long Count(string sql)
        {
            // The argument is a table name, optionally followed by a WHERE clause. Convert accepts
            // whatever integer type the server returns for COUNT.
            return Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM " + sql));
        }

        /// <summary>Adds a record through the form: an empty name is refused, then the name is typed and saved.</summary>
        static void AddNamed(Form form, string add, string nameRow, string name, string emptyMessage)
        {
            VGridControl grid = Field<VGridControl>(form, "vGridControl1");
            // The first click adds a blank record.
            Click(form, add);
            // A second add while the blank record is still unfinished must raise only the
            // validation box.
            Assert.Equal(new[] { "Some fields are either missing or invalid." }, Answering(() => Click(form, add)));
            grid.FocusedRow = Field<BaseRow>(form, nameRow);
            // An empty name typed into the name row's editor.
            grid.EditingValue = "";
            // Clicking add again validates the row. This time the refusal shows as the editor's
            // ErrorText, not as a message box.
            Click(form, add);
            Assert.Equal(emptyMessage, grid.ActiveEditor.ErrorText);
            grid.EditingValue = name;
            // Save writes the record, with the name still held in the open editor.
            Click(form, "barButtonSave");
        }

        /// <summary>Searches for id, then deletes the record found, answering Yes to every question.</summary>
        static List<string> SearchAndDelete(Form form, string search, string delete, int id)
        {
            // Setting the search editor's value to an id makes that record the current one, so the
            // delete click acts on it.
            Field<BarEditItem>(form, search).EditValue = id;
            return Answering(() => Click(form, delete), DialogResult.Yes, DialogResult.Yes);
        }

        [Fact]
        public void DepartmentsAreAddedSearchedAndDeletedWhenNoEmployeeUsesThem()
        {
            // Sales is given an employee so that deleting it must be refused.
            int sales = Insert("INSERT INTO department (department_name) VALUES ('Sales') RETURNING department_id");
            TestEnv.Execute("INSERT INTO employee (employee_employeeusername, employee_department_id) VALUES ('pat', " + sales + ")");
            frmDepartment form = new frmDepartment();
            form.Show();
            try
            {
                AddNamed(form, "barAddDepartment", "rowdepartment_name", "Admin", "Department Name can not be empty");
                Assert.Equal(1, Count("department WHERE department_name = 'Admin'"));
                // Insert is reused here to fetch the id that the form gave Admin.
                int admin = Insert("SELECT department_id FROM department WHERE department_name = 'Admin'");

                List<string> texts = SearchAndDelete(form, "barSearchDepartments", "barDeleteDepartment", sales);
                Assert.Equal("You can not delete the 'Sales' Department because there are employees that are assigned to this 'Department'", texts[1]);
                // Two rows remain, Sales and Admin, so the refusal deleted nothing.
                Assert.Equal(2, Count("department"));
                // OnKeyDown is protected, so it is invoked by reflection. This sends Delete to the
                // grid the way a key press would, and it takes the same refusal path as the delete
                // button.
                texts = Answering(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(Field<VGridControl>(form, "vGridControl1"), new object[] { new KeyEventArgs(Keys.Delete) }), DialogResult.Yes, DialogResult.Yes);
                Assert.Equal("You can not delete the 'Sales' Department because there are employees that are assigned to this 'Department'", texts[1]);
                // The binding source still holds both records, so the refusal also left the form's
                // list unchanged.
                Assert.Equal(2, Field<BindingSource>(form, "departmentBindingSource1").Count);

                texts = SearchAndDelete(form, "barSearchDepartments", "barDeleteDepartment", admin);
                // A deletion that is allowed shows two boxes, and neither of them is the refusal.
                Assert.Equal(2, texts.Count);
                Assert.Equal(0, Count("department WHERE department_name = 'Admin'"));

                Click(form, "barHelp");
                Assert.Equal("PunchClock.chm", Field<HelpProvider>(form, "helpProvider1").HelpNamespace);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void DepartmentThatCannotBeSavedIsReportedAndTheFormStaysOpen()
        {
            // One saved row, so the count at the end shows that nothing new was written.
            Insert("INSERT INTO department (department_name) VALUES ('Sales') RETURNING department_id");
            frmDepartment form = new frmDepartment();
            form.Show();
            try
            {
                VGridControl grid = Field<VGridControl>(form, "vGridControl1");
                Click(form, "barAddDepartment");
                // Closing with a blank added record shows the validation box and cancels the
                // close.
                Assert.Equal(new[] { "Some fields are either missing or invalid." }, Answering(form.Close));
                Assert.False(form.IsDisposed);

                // a name longer than the column holds: the server refuses it
                grid.FocusedRow = Field<BaseRow>(form, "rowdepartment_name");
                // 101 characters is more than the name column holds, so the server refuses the
                // write.
                grid.EditingValue = new string('x', 101);
                Assert.StartsWith("Could not save the departments.", Assert.Single(Answering(() => Click(form, "barButtonSave"))));
                // Closing first asks a question, answered Yes. Saving then fails again and shows
                // the error as the second box.
                List<string> texts = Answering(form.Close, DialogResult.Yes);
                Assert.StartsWith("Could not save the departments.", texts[1]);
                Assert.False(form.IsDisposed);
                // The rejected value stays in the grid, so the user's typing is not lost.
                Assert.Equal(new string('x', 101), grid.GetCellValue(Field<BaseRow>(form, "rowdepartment_name"), grid.FocusedRecord));
                Assert.Equal(1, Count("department"));
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void EmployeeTypesAreAddedSearchedAndDeletedWhenNoEmployeeUsesThem()
        {
            // Hourly is given an employee so that deleting it must be refused.
            int hourly = Insert("INSERT INTO employeetype (employeetype_name) VALUES ('Hourly') RETURNING employeetype_id");
            TestEnv.Execute("INSERT INTO employee (employee_employeeusername, employee_employeetype_id) VALUES ('pat', " + hourly + ")");
            frmEmployeeType form = new frmEmployeeType();
            form.Show();
            try
            {
                AddNamed(form, "barAddEmployeeType", "rowemployeetype_name", "Salaried", "Employee Type can not be empty");
                Assert.Equal(1, Count("employeetype WHERE employeetype_name = 'Salaried'"));
                int salaried = Insert("SELECT employeetype_id FROM employeetype WHERE employeetype_name = 'Salaried'");

                List<string> texts = SearchAndDelete(form, "barSearchEmployeeTypes", "barDeleteEmployeeType", hourly);
                Assert.Equal("You can not delete the 'Hourly' Employee Type because there are employees that are assigned to this 'Employee Type'", texts[1]);
                // Hourly and Salaried both remain.
                Assert.Equal(2, Count("employeetype"));

                texts = SearchAndDelete(form, "barSearchEmployeeTypes", "barDeleteEmployeeType", salaried);
                Assert.Equal(2, texts.Count);
                Assert.Equal(0, Count("employeetype WHERE employeetype_name = 'Salaried'"));

                Click(form, "barHelp");
                Assert.Equal("PunchClock.chm", Field<HelpProvider>(form, "helpProvider1").HelpNamespace);
            }
            finally { form.Dispose(); }
        }

        [Fact]
        public void TheDeleteKeyKeepsAnEmployeeTypeThatEmployeesUse()
        {
            // The employee type's id comes from the inner Insert and is written into the employee
            // row, so the only record is in use.
            TestEnv.Execute("INSERT INTO employee (employee_employeeusername, employee_employeetype_id) VALUES ('pat', " +
                Insert("INSERT INTO employeetype (employeetype_name) VALUES ('Hourly') RETURNING employeetype_id") + ")");
            using (frmEmployeeType form = new frmEmployeeType())
            {
                form.Show();
                VGridControl grid = Field<VGridControl>(form, "vGridControl1");
                MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
                // The only record has focus, so the Delete key aims at Hourly and is refused.
                List<string> texts = Answering(() => keyDown.Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) }), DialogResult.Yes, DialogResult.Yes);
                Assert.Equal("You can not delete the 'Hourly' Employee Type because there are employees that are assigned to this 'Employee Type'", texts[1]);
                // Nothing was changed, so closing shows no message box.
                Assert.Empty(Answering(() => form.Close()));
                Assert.Equal(1, Count("employeetype"));
            }
        }

        [Fact]
        public void EmployeeTypeFormStaysOpenWhileItsChangesCanNeitherBeCheckedNorWritten()
        {
            Insert("INSERT INTO employeetype (employeetype_name) VALUES ('Hourly') RETURNING employeetype_id");
            using (frmEmployeeType form = new frmEmployeeType())
            {
                form.Show();
                VGridControl grid = Field<VGridControl>(form, "vGridControl1");
                // Focuses the name row and writes into its editor; each call edits whichever
                // record is current.
                Action<string> name = value => { grid.FocusedRow = Field<BaseRow>(form, "rowemployeetype_name"); grid.EditingValue = value; };
                // Renames the existing Hourly record before a new one is added.
                name("Hourly paid");
                Click(form, "barAddEmployeeType");

                // the added record has no name yet
                Assert.Equal(new[] { "Some fields are either missing or invalid." }, Answering(() => form.Close()));
                // The form stays open after the failed check.
                Assert.True(form.Visible);

                // a name longer than the database holds
                name(new string('x', 101));
                // The Yes answer lets the save go ahead, and the database error comes back as the
                // second box.
                List<string> texts = Answering(() => form.Close(), DialogResult.Yes);
                Assert.StartsWith("Could not save the changes. Database error:", texts[1]);
                Assert.True(form.Visible);

                name("Salaried");
                // Exactly one box is shown, the save question, and the close then goes through.
                Assert.Single(Answering(() => form.Close(), DialogResult.Yes));
                Assert.False(form.Visible);
                // Two rows are counted: the renamed record and the new one.
                Assert.Equal(2, Count("employeetype WHERE employeetype_name IN ('Hourly paid', 'Salaried')"));
            }
        }
    }
}
