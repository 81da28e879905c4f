/*
 * Loads rows from the employee_timesheet source into a typed employee_timesheet DataTable through
 * one SELECT command. The SqlDataAdapter, SqlConnection and command array are each created lazily
 * by their property getters, and all commands share the one connection object. InitializeGlobals
 * changes that connection's string to the one read from Globals.Gl and rebuilds the command array,
 * so Fill or GetData calls made before it use the settings connection string. Fill reuses a
 * caller's table and may clear it first, while GetData returns a new table each time.
 */
namespace PunchIn.dsEmployee_TimesheetTableAdapters {

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public class employee_timesheetTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Created on first access to Adapter or DataAdapter; it holds the table mapping and, once
        /// a query has been prepared, the select command.
        /// </summary>
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;

        /// <summary>
        /// Shared by every command; built from the settings string on first read unless the
        /// Connection setter assigns one first.
        /// </summary>
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        /// <summary>
        /// Holds the single SELECT command at index 0; null until CommandCollection or
        /// InitializeGlobals builds it.
        /// </summary>
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        /// <summary>
        /// When true, Fill empties the target table before loading; the constructor sets it to
        /// true, and GetData ignores it.
        /// </summary>
        private bool _clearBeforeFill;

        /// <summary>
        /// Public access to the same lazily built adapter as the private Adapter property, so
        /// outside code gets the instance with its table mapping already added.
        /// </summary>
        public global::System.Data.SqlClient.SqlDataAdapter DataAdapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        public void InitializeGlobals() {
                // Changes the string on the existing connection object, creating that object from
                // the settings string first if needed, so every command already bound to it picks
                // up the new string.
                this.Connection.ConnectionString = Globals.Gl.ConnectionString;

                 if ((this._adapter == null)) {
                    this.InitAdapter();
                 }

                    // Always rebuilds the array, even if one exists, so index 0 is a fresh command
                    // bound to Connection; assigning SelectCommand here lets code using
                    // DataAdapter run the query without calling Fill first.
                    this.InitCommandCollection();
                    this._adapter.SelectCommand = this.CommandCollection[0];

            
        }
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public employee_timesheetTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            // Assigning a connection rebinds every existing command to it. Reading Adapter and
            // CommandCollection here can build them, and a newly built command array picks up the
            // new connection through the getter because _connection is assigned first.
            set {
                this._connection = value;
                // InitAdapter sets no insert, delete or update command, so these checks skip them
                // unless outside code adds them through DataAdapter.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((global::System.Data.SqlClient.SqlCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            // Rows from the query arrive under the adapter's default source table name "Table";
            // this mapping sends them to the employee_timesheet DataTable.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "employee_timesheet";
            // Each of the 21 columns maps to the same name; matching is by name, so the order here
            // need not follow the SELECT list, where timesheet_type and timesheet_status come
            // earlier.
            tableMapping.ColumnMappings.Add("timesheet_timesheet_id", "timesheet_timesheet_id");
            tableMapping.ColumnMappings.Add("timesheet_employee_id", "timesheet_employee_id");
            tableMapping.ColumnMappings.Add("timesheet_timesheetin", "timesheet_timesheetin");
            tableMapping.ColumnMappings.Add("timesheet_timesheetout", "timesheet_timesheetout");
            tableMapping.ColumnMappings.Add("timesheet_ipaddressin", "timesheet_ipaddressin");
            tableMapping.ColumnMappings.Add("timesheet_ipaddressout", "timesheet_ipaddressout");
            tableMapping.ColumnMappings.Add("employee_employeefirstname", "employee_employeefirstname");
            tableMapping.ColumnMappings.Add("employee_employeelastname", "employee_employeelastname");
            tableMapping.ColumnMappings.Add("employee_employee_id", "employee_employee_id");
            tableMapping.ColumnMappings.Add("employee_employeetype_id", "employee_employeetype_id");
            tableMapping.ColumnMappings.Add("employee_department_id", "employee_department_id");
            tableMapping.ColumnMappings.Add("employee_shiftstart", "employee_shiftstart");
            tableMapping.ColumnMappings.Add("employee_shiftend", "employee_shiftend");
            tableMapping.ColumnMappings.Add("employee_employeestatus", "employee_employeestatus");
            tableMapping.ColumnMappings.Add("employee_employeeovertimewage", "employee_employeeovertimewage");
            tableMapping.ColumnMappings.Add("employee_employeeregularwage", "employee_employeeregularwage");
            tableMapping.ColumnMappings.Add("employee_employeestatusdate", "employee_employeestatusdate");
            tableMapping.ColumnMappings.Add("employee_employeesocialsecurity", "employee_employeesocialsecurity");
            tableMapping.ColumnMappings.Add("employee_employeeusername", "employee_employeeusername");
            tableMapping.ColumnMappings.Add("timesheet_type", "timesheet_type");
            tableMapping.ColumnMappings.Add("timesheet_status", "timesheet_status");
            this._adapter.TableMappings.Add(tableMapping);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            // Used until InitializeGlobals or the Connection setter replaces it.
            this._connection.ConnectionString = global::PunchIn.Properties.Settings.Default.ProgramConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitCommandCollection() {
            // An array of one: Fill, GetData and InitializeGlobals all read index 0.
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            // Reading Connection here creates the connection if it does not exist yet.
            this._commandCollection[0].Connection = this.Connection;
            // No WHERE clause, so every call loads the whole source; the 21 columns match the
            // table mapping by name.
            this._commandCollection[0].CommandText = "SELECT timesheet_timesheet_id, timesheet_employee_id, timesheet_timesheetin, t" +
                "imesheet_timesheetout, timesheet_type, timesheet_status, timesheet_ipaddressin," +
                " timesheet_ipaddressout, employee_employeefirstname, employee_employeelastname," +
                " employee_employee_id, employee_employeetype_id, employee_department_id, employ" +
                "ee_shiftstart, employee_shiftend, employee_employeestatus, employee_employeeove" +
                "rtimewage, employee_employeeregularwage, employee_employeestatusdate, employee_e" +
                "mployeesocialsecurity, employee_employeeusername FROM employee_timesheet";
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsEmployee_Timesheet.employee_timesheetDataTable dataTable) {
            // Set on every call so the adapter runs the command at index 0 even if outside code
            // changed SelectCommand through DataAdapter.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Without clearing, fetched rows are added to whatever the table already holds.
                dataTable.Clear();
            }
            // The adapter's Fill returns the number of rows added or refreshed, so an empty source
            // gives 0.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual dsEmployee_Timesheet.employee_timesheetDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            // A new table on each call, so ClearBeforeFill has no effect here and no two callers
            // share a result.
            dsEmployee_Timesheet.employee_timesheetDataTable dataTable = new dsEmployee_Timesheet.employee_timesheetDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
    }
}
#pragma warning restore 1591
