/*
 * These tests drive frmEmployee against the test database. Each test gets a new instance that
 * clears the data, points the program at TestEnv's connection string and starts a 50 ms forms
 * timer. The timer answers modal message boxes from a queue that Answering fills before it runs an
 * action. Rows are put in through SQL by AddType and AddEmployee. Edit, Close and Value then work
 * on the vertical grid's focused record as a user would, and Click presses ribbon items. Results
 * are checked both in the grid and in the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraVerticalGrid;
using Microsoft.Win32;
using Valrovio.Biometric;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// frmEmployee as frmMain's Employees button opens it: the employee records in its vertical view
    /// and its grid view, against the program's database.
    /// </summary>
    public class EmployeeFormTests : IDisposable
    {
        /// <summary>
        /// The first standard time-zone name, stored as the time zone of every employee that
        /// AddEmployee inserts.
        /// </summary>
        static readonly string Zone = WindowsTimeZones.TimeZones[0].StandardName;
        frmEmployee m_Form;
        VGridControl m_Grid;
        /// <summary>
        /// The timer's Tick runs on the form thread while a modal box runs its own message loop,
        /// which is how a box shown inside a test action gets answered instead of blocking the
        /// test.
        /// </summary>
        readonly System.Windows.Forms.Timer m_Timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Answers are used in the order given; once they run out, each further box gets OK.
        /// </summary>
        readonly Queue<DialogResult> m_Answers = new Queue<DialogResult>();
        /// <summary>
        /// Each answered box is recorded as "caption: text", in the order the boxes were shown.
        /// </summary>
        readonly List<string> m_Boxes = new List<string>();

        public EmployeeFormTests()
        {
            // xUnit builds a new instance for each test, so ClearData and the connection string
            // are set up before every test.
            TestEnv.ClearData();
            PunchIn.Globals.Gl.ConnectionString = TestEnv.ConnectionString;
            m_Timer.Tick += Answer;
            m_Timer.Start();
        }

        public void Dispose()
        {
            if (m_Form != null)
                m_Form.Dispose();
            m_Timer.Dispose();
        }

        #region Helpers

        /// <summary>Opens the form as frmMain does (there with ShowDialog).</summary>
        void Open(bool biometric = false)
        {
            // EnableBiometricFields is set before Show so the form opens with it already in
            // effect. DoEvents then pumps pending messages once before the grid is read.
            m_Form = new frmEmployee();
            m_Form.EnableBiometricFields = biometric;
            m_Form.Show();
            Application.DoEvents();
            m_Grid = Field<VGridControl>("vGridControl1");
        }

        T Field<T>(string name)
        {
            // The field is looked up on frmEmployee itself, so only fields declared there can be
            // found.
            return (T)typeof(frmEmployee).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_Form);
        }

        void Click(string barItem)
        {
            Field<BarItem>(barItem).PerformClick();
        }

        /// <summary>Edits a field of the shown record as the user would: focus its row, type, leave the editor.</summary>
        bool Edit(string field, object value)
        {
            // Returns false when PostEditor fails or the editor stays open. The tests use false to
            // tell that validation refused the value and then read ActiveEditor.ErrorText from the
            // editor that is still open.
            m_Grid.FocusedRow = m_Grid.GetRowByFieldName(field);
            m_Grid.EditingValue = value;
            return m_Grid.PostEditor() && Close();
        }

        bool Close()
        {
            m_Grid.CloseEditor();
            return m_Grid.ActiveEditor == null;
        }

        object Value(string field)
        {
            // Reads from FocusedRecord, so the result follows whichever employee the grid shows.
            return m_Grid.GetCellValue(m_Grid.GetRowByFieldName(field), m_Grid.FocusedRecord);
        }

        void NewEmployee(string first, string last, object type)
        {
            // Within the licence, adding an employee shows no box. A new record must start with
            // the computer's standard time-zone name.
            Assert.Empty(Answering(() => Click("barAddEmployee")));
            Assert.True(Edit("employee_employeefirstname", first));
            Assert.True(Edit("employee_employeelastname", last));
            Assert.True(Edit("employee_employeeusername", first.ToLower()));
            Assert.True(Edit("employee_employeeregularwage", 12.5m));
            Assert.Equal(TimeZone.CurrentTimeZone.StandardName, Value("employee_timezone"));
            if (type != null)
                Assert.True(Edit("employee_employeetype_id", type));
        }

        /// <summary>
        /// Runs action, answering the message boxes it shows (XtraMessageBox and MessageBox) in turn
        /// with answers (OK when they run out); returns "caption: text" of each.
        /// </summary>
        List<string> Answering(Action action, params DialogResult[] answers)
        {
            // Both lists are emptied first, so answers or boxes left from an earlier call cannot
            // carry over.
            m_Boxes.Clear();
            m_Answers.Clear();
            foreach (DialogResult answer in answers)
                m_Answers.Enqueue(answer);
            // The action runs on this thread; any modal box it shows is answered by the timer
            // before the action returns.
            action();
            return m_Boxes.ToList();
        }

        void Answer(object sender, EventArgs e)
        {
            // Picks the visible modal form whose type name contains MessageBox, which covers both
            // XtraMessageBoxForm and the other message box.
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f.GetType().Name.Contains("MessageBox"));
            // A box whose DialogResult is already set was answered on an earlier tick but has not
            // closed yet; skipping it keeps the box from being recorded twice and from using up
            // two answers.
            if (box == null || box.DialogResult != DialogResult.None)
                return;
            XtraMessageBoxForm xbox = box as XtraMessageBoxForm;
            // An XtraMessageBoxForm gives its text through Message; any other box is read from its
            // private msgbox_text field.
            string text = xbox != null ? xbox.Message : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            m_Boxes.Add(box.Text + ": " + text);
            // Setting DialogResult on a modal form closes it with that result.
            box.DialogResult = m_Answers.Count > 0 ? m_Answers.Dequeue() : DialogResult.OK;
        }

        /// <summary>
        /// The invariant culture keeps the start values in SQL form: 2.5 is written as 2.5, never
        /// as 2,5. RETURNING gives the new id.
        /// </summary>
        static int AddType(string name, double vacation, double sick, double holidays)
        {
            return (int)TestEnv.Scalar(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO employeetype (employeetype_name, employeetype_vacationstartat, employeetype_sickleavestartat, employeetype_holidaysstartat) " +
                "VALUES ('{0}', {1}, {2}, {3}) RETURNING employeetype_id", name, vacation, sick, holidays));
        }

        /// <summary>
        /// The username is the lowercase last name and the first name is always Pat, so Archer
        /// becomes user archer.
        /// </summary>
        static int AddEmployee(string last)
        {
            return (int)TestEnv.Scalar("INSERT INTO employee (employee_employeeusername, employee_employeefirstname, employee_employeelastname, employee_timezone) " +
                "VALUES ('" + last.ToLower() + "', 'Pat', '" + last + "', '" + Zone + "') RETURNING employee_employee_id");
        }

        #endregion

        [Fact]
        public void TwoEmployeesAreAddedWithTheStartValuesOfTheirTypes()
        {
            int full = AddType("Full time", 10, 5, 3), part = AddType("Part time", 4, 2, 1);
            Open();

            // Ann gets full time's 10/5/3, and Bob then gets part time's 4/2/1.
            NewEmployee("Ann", "Archer", full);
            Assert.Equal(new object[] { 10d, 5d, 3d }, new[] { Value("employee_vacationdays"), Value("employee_sickdays"), Value("employee_holidays") });
            NewEmployee("Bob", "Baker", part);
            Assert.Equal(new object[] { 4d, 2d, 1d }, new[] { Value("employee_vacationdays"), Value("employee_sickdays"), Value("employee_holidays") });

            // changing the type asks whether its start values replace the accrued ones
            List<string> asked = Answering(() => Assert.True(Edit("employee_employeetype_id", full)), DialogResult.Yes);
            Assert.Contains("overwrite the current employee's time off/leave accruals", Assert.Single(asked));
            Assert.Equal(10d, Value("employee_vacationdays"));
            // Answering No changes Bob's type to part time but keeps 10/5/3.
            Assert.Single(Answering(() => Assert.True(Edit("employee_employeetype_id", part)), DialogResult.No));
            Assert.Equal(new object[] { 10d, 5d, 3d }, new[] { Value("employee_vacationdays"), Value("employee_sickdays"), Value("employee_holidays") });

            // Saving shows two boxes: the count of changed records and a second one, and both are
            // answered Yes.
            asked = Answering(() => Click("barButtonSave"), DialogResult.Yes, DialogResult.Yes);
            Assert.Equal("Save Changes: You have made 2 record change(s).  Would you like to save the changes?", asked[0]);
            Assert.Equal(2, asked.Count);
            // Ann (full time) and Bob (Yes, then No) both end with 10/5/3, so the count is 2,
            // while Bob's saved type is part time.
            Assert.Equal(2L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM employee WHERE employee_vacationdays = 10 AND employee_sickdays = 5 AND employee_holidays = 3")));
            Assert.Equal(part, TestEnv.Scalar("SELECT employee_employeetype_id FROM employee WHERE employee_employeelastname = 'Baker'"));
        }

        [Fact]
        public void AnEmptyFirstNameAndAWageOfAbcAreRefused()
        {
            Open();
            Assert.Empty(Answering(() => Click("barAddEmployee")));
            Assert.True(Edit("employee_employeelastname", "Archer"));
            Assert.True(Edit("employee_employeeusername", "ann"));

            // a record without a first name is refused as it is saved
            Assert.Equal(new[] { "Error: Some fields are either missing or invalid." }, Answering(() => Click("barButtonSave")));
            // A refused save moves focus to the missing first-name row.
            Assert.Same(m_Grid.GetRowByFieldName("employee_employeefirstname"), m_Grid.FocusedRow);

            // and so are an emptied first name and a wage of "abc" as they are typed
            Assert.False(Edit("employee_employeefirstname", ""));
            Assert.Equal("First Name can not be empty", m_Grid.ActiveEditor.ErrorText);
            // The valid name is put into the editor that is still open, and now it closes.
            m_Grid.EditingValue = "Ann";
            Assert.True(Close());
            Assert.False(Edit("employee_employeeregularwage", "abc"));
            Assert.Equal("Regular Wage must be a proper value.", m_Grid.ActiveEditor.ErrorText);
            // a wage typed in its place is saved without leaving the cell
            m_Grid.ActiveEditor.Controls[0].Controls.OfType<TextBox>().Single().Text = "9.25";

            // The 9.25 typed in the wage editor's text box reaches the database as a decimal.
            Assert.Equal(2, Answering(() => Click("barButtonSave"), DialogResult.Yes, DialogResult.Yes).Count);
            Assert.Equal(9.25m, TestEnv.Scalar("SELECT employee_employeeregularwage FROM employee WHERE employee_employeefirstname = 'Ann'"));
        }

        [Fact]
        public void DeletedEmployeeIsRemovedFromTheDatabase()
        {
            int archer = AddEmployee("Archer"), baker = AddEmployee("Baker");
            Open();
            // Find gives Baker's position in the binding source, and that position becomes the
            // focused record.
            m_Grid.FocusedRecord = Field<BindingSource>("employeeBindingSource").Find("employee_employee_id", baker);
            // All three boxes are answered Yes; the first one asks for confirmation, and
            // afterwards only Archer's id is left.
            List<string> asked = Answering(() => Click("barDeleteRecord"), DialogResult.Yes, DialogResult.Yes, DialogResult.Yes);
            Assert.StartsWith("TimeFlow PunchIn: Are you sure you want to delete the selected record?", asked[0]);
            Assert.Equal(3, asked.Count);
            Assert.Equal(archer.ToString(), TestEnv.Scalar("SELECT string_agg(employee_employee_id::text, ',') FROM employee"));
        }

        [Fact]
        public void ChangesAreSavedAsTheFormCloses()
        {
            AddEmployee("Archer");
            Open();
            Assert.True(Edit("employee_employeelastname", "Armstrong"));
            // Closing with an unsaved edit asks to save; two Yes answers write the new last name.
            Assert.Equal(2, Answering(() => m_Form.Close(), DialogResult.Yes, DialogResult.Yes).Count);
            Assert.Equal("Armstrong", TestEnv.Scalar("SELECT employee_employeelastname FROM employee"));
        }

        [Fact]
        public void CancelAtTheSavePromptKeepsTheFormOpenWithItsEdits()
        {
            AddEmployee("Archer");
            Open();
            Assert.True(Edit("employee_employeelastname", "Armstrong"));
            // Cancel keeps the form open with the edit still in the grid. No then closes the form
            // without saving, so the database still holds Archer.
            Assert.Single(Answering(() => m_Form.Close(), DialogResult.Cancel));
            Assert.True(m_Form.Visible);
            Assert.Equal("Armstrong", Value("employee_employeelastname"));

            Assert.Single(Answering(() => m_Form.Close(), DialogResult.No));
            Assert.False(m_Form.Visible);
            Assert.Equal("Archer", TestEnv.Scalar("SELECT employee_employeelastname FROM employee"));
        }

        [Fact]
        public void LicenceForOneEmployeeLeadsASecondToThePricingPromptAndSavesNothing()
        {
            // The licence is a configuration row holding JSON. With one employee allowed and
            // Archer already present, Add shows Limit Exceeded, and answering No adds no record.
            TestEnv.Execute("INSERT INTO configuration VALUES ('datalicenses', '{\"Employees\":1}')");
            AddEmployee("Archer");
            Open();
            List<string> asked = Answering(() => Click("barAddEmployee"), DialogResult.No);
            Assert.StartsWith("Limit Exceeded: You have reached the number of employees your licence allows.", Assert.Single(asked));
            Assert.Equal(1, Field<BindingSource>("employeeBindingSource").Count);
            // No record was added, so closing asks nothing and the table keeps one row.
            Assert.Empty(Answering(() => m_Form.Close()));
            Assert.Equal(1L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM employee")));
        }

        [Fact]
        public void NavigatorAppendAddsOneRecordWithinTheLicence()
        {
            // With two employees allowed, the first append brings the count to 2 with no box. The
            // second append hits the limit, and the count stays at 2.
            TestEnv.Execute("INSERT INTO configuration VALUES ('datalicenses', '{\"Employees\":2}')");
            AddEmployee("Archer");
            Open();
            ControlNavigator navigator = Field<ControlNavigator>("controlNavigator1");
            BindingSource employees = Field<BindingSource>("employeeBindingSource");
            Assert.Empty(Answering(() => navigator.PerformClick(navigator.Buttons.Append)));
            Assert.Equal(2, employees.Count);

            Assert.True(Edit("employee_employeefirstname", "Bob"));
            Assert.True(Edit("employee_employeelastname", "Baker"));
            Assert.True(Edit("employee_employeeusername", "bob"));
            List<string> asked = Answering(() => navigator.PerformClick(navigator.Buttons.Append), DialogResult.No);
            Assert.StartsWith("Limit Exceeded:", Assert.Single(asked));
            Assert.Equal(2, employees.Count);
        }

        /// <summary>A finger on the stand-in reader: its image appears in the reader's sample folder.</summary>
        static void Touch(int finger)
        {
            // Uses the same sample folder and the same ridge drawing as BiometricTests, but with
            // no noise, so every touch of one finger gives an identical image.
            string folder = Environment.GetEnvironmentVariable("PUNCHIN_SAMPLES") ?? Path.Combine(Path.GetTempPath(), "dpfp-samples");
            Directory.CreateDirectory(folder);
            Random ridges = new Random(finger);
            using (Bitmap bmp = new Bitmap(96, 96))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    for (int i = 0; i < 14; i++)
                        g.FillEllipse(Brushes.Black, ridges.Next(-20, 90), ridges.Next(-20, 90), ridges.Next(8, 40), ridges.Next(8, 40));
                }
                string tmp = Path.GetTempFileName();
                // The image is saved as PNG into the temp file and then moved into the folder.
                bmp.Save(tmp, ImageFormat.Png);
                File.Move(tmp, Path.Combine(folder, Guid.NewGuid().ToString("N") + ".png"));
            }
        }

        [Fact]
        public void FingerprintEnrolledThroughTheButtonAllowsBiometricWhichIsRefusedWithoutIt()
        {
            // Writes a DigitalPersona One Touch RTE Version under HKLM before the form opens.
            // BiometricTests.Uninstall deletes the tree that holds it.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DigitalPersona\Products\One Touch RTE"))
                key.SetValue("Version", "1.6.1.1");
            AddEmployee("Archer");
            Open(true);

            // Enabling biometric without a template shows one box, and the value stays false.
            List<string> asked = Answering(() => Assert.True(Edit("employee_biometricenabled", true)));
            Assert.Equal(new[] { "Enable Biometric: Register a fingerprint for this employee before enabling biometric." }, asked);
            Assert.Equal(false, Value("employee_biometricenabled"));

            // the '...' button opens the enrollment dialog; four touches of one finger make the template
            System.Windows.Forms.Timer reader = new System.Windows.Forms.Timer { Interval = 100 };
            // The test reads the template right after PerformClick, so the four touches come from
            // this tick, every 100 ms, once a visible enrollment dialog is found. The timer stops
            // itself first so that it touches only once.
            reader.Tick += delegate
            {
                if (Application.OpenForms.OfType<frmBiometricEnrollment>().Any(f => f.Visible))
                {
                    reader.Stop();
                    for (int i = 0; i < 4; i++)
                        Touch(7);
                }
            };
            reader.Start();
            m_Grid.FocusedRow = m_Grid.GetRowByFieldName("employee_biometrictemplate");
            // ShowEditor is not public on VGridControl, so it is called by reflection to open the
            // template row's button editor.
            typeof(VGridControl).GetMethod("ShowEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Grid, null);
            // Finds a button in the open editor by its text; Single throws if none or more than
            // one has that text.
            Func<string, Button> button = text => m_Grid.ActiveEditor.Controls.OfType<Button>().Single(b => b.Text == text);
            button("Biometric").PerformClick();
            reader.Dispose();
            string template = (string)Value("employee_biometrictemplate");
            Assert.NotEmpty(Convert.FromBase64String(template));

            // With a template in place, enabling raises no box, and saving stores the template on
            // the enabled row.
            Assert.Empty(Answering(() => Assert.True(Edit("employee_biometricenabled", true))));
            Answering(() => Click("barButtonSave"), DialogResult.Yes, DialogResult.Yes);
            Assert.Equal(template, TestEnv.Scalar("SELECT employee_biometrictemplate FROM employee WHERE employee_biometricenabled"));

            // its Delete button clears the registration
            m_Grid.FocusedRow = m_Grid.GetRowByFieldName("employee_biometrictemplate");
            typeof(VGridControl).GetMethod("ShowEditor", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Grid, null);
            // The X button clears the template to DBNull.
            button("X").PerformClick();
            Assert.Equal(DBNull.Value, Value("employee_biometrictemplate"));
        }

        [Fact]
        public void BiometricIsDisabledForEmployeesWithoutAFingerprintInBothViews()
        {
            AddEmployee("Archer");
            int baker = AddEmployee("Baker");
            // Both rows are marked enabled in the database while neither has a template.
            TestEnv.Execute("UPDATE employee SET employee_biometricenabled = true");
            Open(true);
            // Turning biometric off raises no box in the vertical view.
            Assert.Empty(Answering(() => Assert.True(Edit("employee_biometricenabled", false))));
            Assert.Equal(false, Value("employee_biometricenabled"));

            // In table view, searching for Baker focuses his row. Setting false and closing the
            // editor there also raises no box.
            Field<BarEditItem>("barEditView").EditValue = "Table View";
            Field<BarEditItem>("barEditSearchEmployee").EditValue = baker;
            GridView grid = Field<GridView>("gridView1");
            grid.FocusedColumn = grid.Columns.ColumnByFieldName("employee_biometricenabled");
            Assert.Empty(Answering(() => { grid.EditingValue = false; grid.CloseEditor(); }));
            Assert.Equal(false, grid.GetRowCellValue(grid.FocusedRowHandle, "employee_biometricenabled"));

            Answering(() => Click("barButtonSave"), DialogResult.Yes, DialogResult.Yes);
            // After saving, no employee is left with biometric enabled.
            Assert.Equal(0L, Convert.ToInt64(TestEnv.Scalar("SELECT COUNT(*) FROM employee WHERE employee_biometricenabled")));
        }

        [Fact]
        public void GridViewAndVerticalViewShowTheEmployeeTheSearchFinds()
        {
            AddEmployee("Archer");
            int baker = AddEmployee("Baker"), clark = AddEmployee("Clark");
            Open();
            BarEditItem search = Field<BarEditItem>("barEditSearchEmployee"), view = Field<BarEditItem>("barEditView");
            // Setting the search item to an employee id moves the vertical grid to that employee.
            search.EditValue = baker;
            Assert.Equal("Baker", Value("employee_employeelastname"));

            // Table view shows the grid control with all three employees and hides the vertical
            // grid. The search keeps working there and focuses Clark's row.
            view.EditValue = "Table View";
            GridView grid = Field<GridView>("gridView1");
            Assert.True(Field<GridControl>("employeeGridControl").Visible);
            Assert.False(m_Grid.Visible);
            Assert.Equal(3, grid.DataRowCount);
            search.EditValue = clark;
            Assert.Equal("Clark", grid.GetRowCellValue(grid.FocusedRowHandle, "employee_employeelastname"));

            grid.FocusedColumn = grid.Columns.ColumnByFieldName("employee_employeefirstname");
            grid.EditingValue = "Cleo";
            grid.CloseEditor();
            // The first name edited in the grid is saved through the same two-box prompt.
            Assert.Equal(2, Answering(() => Click("barButtonSave"), DialogResult.Yes, DialogResult.Yes).Count);
            Assert.Equal("Cleo", TestEnv.Scalar("SELECT employee_employeefirstname FROM employee WHERE employee_employee_id = " + clark));

            // Going back to the vertical view shows the vertical grid again and clears the search.
            view.EditValue = "Vertical Grid View";
            Assert.True(m_Grid.Visible);
            Assert.Null(search.EditValue);

            // help: PunchClock.chm (Mono's Help shows nothing)
            Click("barHelp");
            Assert.Equal("PunchClock.chm", Field<HelpProvider>("helpProvider1").HelpNamespace);
        }
    }
}
