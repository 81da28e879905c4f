/*
 * Exercises the library's database helpers against the test SQL Server: the settings table,
 * lookups, connection strings, server maintenance, CSV export, asynchronous connections and
 * control persistence. The constructor clears the data and seeds three employees. Two are visible,
 * one of which has no first name, and one is hidden. The count, lookup and export assertions
 * depend on exactly these rows. Maintenance connects to master because it works on the punchin
 * database from outside it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Configuration;
using Valrovio.Database;
using Valrovio.Database.AsyncDB;
using Valrovio.Database.Utilities;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// The Valrovio library's database jobs against the program's database.
    /// </summary>
    public class ValrovioDatabaseTests
    {
        /// <summary>
        /// Host and port are joined by a comma, the form SqlClient takes for a port.
        /// </summary>
        static readonly string Server = "127.0.0.1," + TestEnv.Port("PUNCHIN_SQL_PORT", "51433");
        static readonly string Master = Helper.ConnectionString(Server, "", "master", "sa", "punchin");

        public ValrovioDatabaseTests()
        {
            TestEnv.ClearData();
            // Seeds two visible employees, one with a null first name, and one hidden employee.
            TestEnv.Execute("INSERT INTO employee (employee_employeeusername, employee_employeefirstname, employee_hidden) VALUES ('ann', 'Ann', false), ('bob', null, false), ('cy', 'Cy', true)");
        }

        static int Id(string username)
        {
            return (int)TestEnv.Scalar("SELECT employee_employee_id FROM employee WHERE employee_employeeusername = '" + username + "'");
        }

        [Fact]
        public void DBAppSettingsSaveGetAndDelete()
        {
            DBAppSettings settings = new DBAppSettings(TestEnv.ConnectionString);

            // A key that has never been saved returns the given default.
            Assert.Equal("7", settings.GetSetting("fiscalmonth", "7"));
            Assert.True(settings.SaveSetting("fiscalmonth", "4"));
            Assert.True(settings.SaveSetting("fiscalmonth", "5"));
            Assert.Equal("5", settings.GetSetting("fiscalmonth", "7"));
            // The second save overwrote the first, so the table holds one row, not two.
            Assert.Equal(1L, Convert.ToInt64(TestEnv.Scalar("SELECT count(*) FROM configuration")));

            Assert.True(settings.DeleteSetting("fiscalmonth"));
            // Deleting a key that no longer exists returns false.
            Assert.False(settings.DeleteSetting("fiscalmonth"));
            Assert.Equal("7", settings.GetSetting("fiscalmonth", "7"));
        }

        [Fact]
        public void LookupCountsFindsAndTabulates()
        {
            // The condition employee_hidden = 0 matches the two visible seeded employees.
            Assert.Equal(2, Lookup.DCount("employee", "employee_hidden = 0", TestEnv.ConnectionString));
            Assert.Equal(0, new Lookup(TestEnv.ConnectionString).DCount("employee", "employee_employeeusername = 'none'"));

            Assert.Equal("Ann", Lookup.DLookup("employee_employeefirstname", "employee", "employee_employeeusername = 'ann'", TestEnv.ConnectionString, "?"));
            // A null column value gives the default, just as a missing row does in the next line.
            Assert.Equal("?", Lookup.DLookup("employee_employeefirstname", "employee", "employee_employeeusername = 'bob'", TestEnv.ConnectionString, "?"));
            Assert.Equal("?", Lookup.DLookup("employee_employeefirstname", "employee", "employee_employeeusername = 'none'", TestEnv.ConnectionString, "?"));
            Assert.Equal("Cy", new Lookup(TestEnv.ConnectionString).DLookup("employee_employeefirstname", "employee", "employee_employeeusername = 'cy'", "?"));

            // Only the hidden employee matches. The table takes the source table's name, and the
            // bit column comes back as bool.
            DataTable dt = Lookup.DLookupDataTable("employee_employeeusername, employee_hidden", "employee", "employee_hidden = 1", TestEnv.ConnectionString);
            Assert.Equal("employee", dt.TableName);
            Assert.Single(dt.Rows);
            Assert.Equal("cy", dt.Rows[0]["employee_employeeusername"]);
            Assert.Equal(true, dt.Rows[0]["employee_hidden"]);
        }

        [Fact]
        public void HelperConnectionStringReachesTheServerOrNot()
        {
            Assert.Equal(@"SERVER=tcp:host\inst;DATABASE=db;User ID=u;Pwd=p", Helper.ConnectionString("host", "inst", "db", "u", "p"));

            Assert.True(Helper.VerifyDBConnection(Helper.ConnectionString(Server, null, "punchin", "sa", "punchin")));
            // Nothing listens on port 1, and Connect Timeout=3 keeps the failure short.
            Assert.False(Helper.VerifyDBConnection(Helper.ConnectionString("127.0.0.1,1", null, "punchin", "sa", "punchin") + ";Connect Timeout=3"));
        }

        [Fact]
        public void DBMaintenanceCountsAndKillsProcessesAndTakesTheDatabaseOffline()
        {
            DBMaintenance maintenance = new DBMaintenance(Master);
            Assert.True(maintenance.DatabaseExists("punchin"));
            Assert.True(maintenance.DatabaseExists("master"));
            Assert.False(maintenance.DatabaseExists("nosuchdb"));

            using (SqlConnection held = new SqlConnection(TestEnv.ConnectionString))
            {
                held.Open();
                // The open held connection counts as at least one process.
                Assert.True(maintenance.GetConnectedProcessCount("punchin") >= 1);
                maintenance.KillProcesses("punchin");
                Assert.Equal(0, maintenance.GetConnectedProcessCount("punchin"));
                // Killing the processes broke the held connection, so its next command throws.
                Assert.Throws<SqlException>(() => new SqlCommand("SELECT 1", held).ExecuteScalar());
            }

            try
            {
                maintenance.TakeOffline("punchin");
                Assert.False(Helper.VerifyDBConnection(TestEnv.ConnectionString));
            }
            finally
            {
                // Putting the database back online in finally keeps a failed assertion from
                // leaving it offline for later tests.
                maintenance.PutOnline("punchin");
            }
            Assert.True(Helper.VerifyDBConnection(TestEnv.ConnectionString));
        }

        [Fact]
        public void DBExportWritesTheTable()
        {
            // The ORDER BY is appended to the condition argument, so the rows come back in
            // username order.
            DataTable dt = Lookup.DLookupDataTable("employee_employeeusername, employee_employeefirstname", "employee", "employee_hidden = 0 ORDER BY employee_employeeusername", TestEnv.ConnectionString);
            string file = Path.Combine(Path.GetTempPath(), "punchin-export.csv");

            DBExport.ExportDataTableToFile(dt, file, ",", "\"");
            // The quoted overload leaves the header unquoted, quotes every value, writes a null as
            // "" and ends each line with CRLF.
            Assert.Equal("employee_employeeusername,employee_employeefirstname\r\n\"ann\",\"Ann\"\r\n\"bob\",\"\"\r\n", File.ReadAllText(file));

            // This overload writes columns in the given order and quotes nothing; a null becomes
            // an empty field.
            DBExport.ExportDataTableToFile(dt, file, ";", new[] { "employee_employeefirstname", "employee_employeeusername" });
            Assert.Equal("employee_employeefirstname;employee_employeeusername\r\nAnn;ann\r\n;bob\r\n", File.ReadAllText(file));

            dt.Rows[1]["employee_employeefirstname"] = "Bo \"B\", Jr";
            DBExport.ExportDataTableToFile(dt, file, ",", "\"");
            // An embedded quote is doubled, and the comma stays inside the quoted field.
            Assert.Equal("employee_employeeusername,employee_employeefirstname\r\n\"ann\",\"Ann\"\r\n\"bob\",\"Bo \"\"B\"\", Jr\"\r\n", File.ReadAllText(file));
        }

        static bool OpenAsync(AsyncConnection connection)
        {
            bool? succeeded = null;
            ManualResetEvent done = new ManualResetEvent(false);
            connection.connectcompletehandler += (sender, e) => { succeeded = e.ConnectSucceeded; done.Set(); };
            connection.AsyncOpen();
            // Waits up to 60 s for the completion handler and fails the test on a timeout.
            Assert.True(done.WaitOne(60000));
            return succeeded.Value;
        }

        [Fact]
        public void AsyncConnectionOpensFailsAndRetriesWithoutPooling()
        {
            AsyncConnection good = new AsyncConnection();
            good.ConnectionString = TestEnv.ConnectionString;
            Assert.True(OpenAsync(good));
            Assert.Equal(ConnectionState.Open, good.SqlConnection.State);
            good.SqlConnection.Close();

            AsyncConnection bad = new AsyncConnection();
            bad.ConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=punchin;User ID=sa;Password=punchin;Connect Timeout=2";
            Assert.False(OpenAsync(bad));
            // After a failed open, the connection string ends with Pooling=false, which shows the
            // attempt was retried without pooling.
            Assert.EndsWith("Pooling=false", bad.SqlConnection.ConnectionString);

            // The one pooled connection is in use, so only the retry without pooling gets through.
            string pooled = TestEnv.ConnectionString.Replace("Pooling=false", "Max Pool Size=1;Connect Timeout=2");
            using (SqlConnection held = new SqlConnection(pooled))
            {
                held.Open();
                AsyncConnection retry = new AsyncConnection();
                retry.ConnectionString = pooled;
                Assert.True(OpenAsync(retry));
                Assert.EndsWith("Pooling=false", retry.SqlConnection.ConnectionString);
                retry.SqlConnection.Close();
            }
            // Clears the pool created for the pooled string, so no pooled connection carries over
            // into later tests.
            SqlConnection.ClearAllPools();
        }

        [Fact]
        public void AsyncConnectionOpensWithoutAHandler()
        {
            AsyncConnection connection = new AsyncConnection();
            connection.ConnectionString = "Data Source=127.0.0.1,1;Initial Catalog=punchin;User ID=sa;Password=punchin;Connect Timeout=2";
            // No handler is subscribed, so this checks that a failed attempt still finishes.
            connection.AsyncOpen();
            // Polls every 100 ms, up to 300 times (about 30 s), until the attempt stops.
            for (int i = 0; i < 300 && connection.IsConnecting; i++)
                Thread.Sleep(100);
            Assert.False(connection.IsConnecting);
        }

        [Fact]
        public void DBControlPersistenceSavesAndRestoresTheFormsControls()
        {
            using (Form form = new Form())
            {
                Panel panel = new Panel { Name = "panel" };
                TextBox text = new TextBox { Name = "txtServer", Text = "server1" };
                TextBox other = new TextBox { Name = "txtOther", Text = "kept" };
                ComboBox combo = new ComboBox { Name = "cboSkin", Text = "Blue" };
                NumericUpDown number = new NumericUpDown { Name = "numPort", Maximum = 65535, Value = 1433 };
                RadioButton radio = new RadioButton { Name = "optSql", Checked = true };
                // The controls sit inside a panel, so persistence has to find them below the
                // form's top level.
                panel.Controls.AddRange(new Control[] { text, combo, number, radio });
                form.Controls.AddRange(new Control[] { panel, other });

                DBControlPersistence persistence = new DBControlPersistence(form, TestEnv.ConnectionString);
                // txtServer is stored under the key "server"; the others below are stored under
                // their own names.
                persistence.addPersistControl("txtServer", "server");
                foreach (string name in new[] { "cboSkin", "numPort", "optSql" })
                    persistence.addPersistControl(name);
                persistence.saveConfiguration();
                Assert.Equal("server1", new DBAppSettings(TestEnv.ConnectionString).GetSetting("server", null));
                // txtOther was never registered, so nothing is saved for it.
                Assert.Null(new DBAppSettings(TestEnv.ConnectionString).GetSetting("txtOther", null));

                text.Text = "changed";
                other.Text = "changed";
                combo.Text = "";
                number.Value = 1;
                radio.Checked = false;
                // Restores only the registered controls, which is why txtOther keeps "changed".
                persistence.getConfiguration();

                Assert.Equal("server1", text.Text);
                Assert.Equal("changed", other.Text);
                Assert.Equal("Blue", combo.Text);
                Assert.Equal(1433, number.Value);
                Assert.True(radio.Checked);
            }
        }
    }
}
