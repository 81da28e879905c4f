namespace PunchIn.dsEmployeeTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class employeeTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// The insert columns in the order of Insert's parameters.
        /// </summary>
        private static readonly string[] InsertColumns = new string[] {
                "employee_employeetype_id", "employee_department_id", "employee_employeeaddress", "employee_employeeapt", "employee_employeecity",
                "employee_employeestate", "employee_employeezip", "employee_employeehomephone", "employee_employeeworkphone", "employee_employeedatehired",
                "employee_employeenotes", "employee_hidden", "employee_employeefirstname", "employee_employeelastname", "employee_employeeusername",
                "employee_employeestatus", "employee_employeepassword", "employee_employeeovertimewage", "employee_employeeregularwage", "employee_created_tm",
                "employee_modified_tm", "employee_employeestatusdate", "employee_employeedateterminated", "employee_employeesocialsecurity", "employee_employeemobilephone",
                "employee_employeeemail", "employee_sickdays", "employee_vacationdays", "employee_holidays", "employee_workdayhrs",
                "employee_shiftstart", "employee_shiftend", "employee_vacationlastaccrualdate", "employee_sickleavelastaccrualdate", "employee_holidayslastaccrualdate",
                "employee_vacationlastprocessed", "employee_sickleavelastprocessed", "employee_holidayslastprocessed", "employee_worksmonday", "employee_workstuesday",
                "employee_workswednesday", "employee_worksthursday", "employee_worksfriday", "employee_workssaturday", "employee_workssunday",
                "employee_timezone", "employee_biometricenabled", "employee_biometrictemplate"};
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        private bool _clearBeforeFill;
        
        public void InitializeGlobals() {
            this.Connection.ConnectionString = Globals.Gl.ConnectionString;
            if ((this._adapter == null)) {
                this.InitAdapter();
            }
            this.InitCommandCollection();
            this._adapter.SelectCommand = this.CommandCollection[0];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public employeeTableAdapter() {
            this.ClearBeforeFill = true;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Data.SqlClient.SqlDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal global::System.Data.SqlClient.SqlConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected global::System.Data.SqlClient.SqlCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the insert, update and delete commands; the insert writes the columns in the order
        /// of Insert's parameters, and the insert and update read the row back by its identity key.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            global::System.Data.DataColumnCollection columns = new dsEmployee.employeeDataTable().Columns;
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "employee";
            string[] names = InsertColumns;
            global::System.Collections.Generic.List<string> assignments = new global::System.Collections.Generic.List<string>();
            foreach (global::System.Data.DataColumn column in columns) {
                tableMapping.ColumnMappings.Add(column.ColumnName, column.ColumnName);
            }
            foreach (string name in names) {
                // The punch status follows the timesheet entries on the server; saving an edited
                // employee must not put back the status that was read with it.
                if (((name != "employee_employeestatus") && (name != "employee_employeestatusdate"))) {
                    assignments.Add(name + " = @" + name);
                }
            }
            this._adapter.TableMappings.Add(tableMapping);
            string key = columns[0].ColumnName;
            this._adapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [dbo].[employee] WHERE (" + key + " = @Original_" + key + ")";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(NewParameter(columns[0], "@Original_", global::System.Data.DataRowVersion.Original));
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[employee] (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ");\r\n" +
                SelectText(columns) + " WHERE (" + key + " = SCOPE_IDENTITY())";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE [dbo].[employee] SET " + string.Join(", ", assignments) + " WHERE (" + key + " = @Original_" + key + ");\r\n" +
                SelectText(columns) + " WHERE (" + key + " = @" + key + ")";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            foreach (string name in names) {
                this._adapter.InsertCommand.Parameters.Add(NewParameter(columns[name], "@", global::System.Data.DataRowVersion.Current));
                this._adapter.UpdateCommand.Parameters.Add(NewParameter(columns[name], "@", global::System.Data.DataRowVersion.Current));
            }
            this._adapter.UpdateCommand.Parameters.Add(NewParameter(columns[0], "@Original_", global::System.Data.DataRowVersion.Original));
            this._adapter.UpdateCommand.Parameters.Add(NewParameter(columns[0], "@", global::System.Data.DataRowVersion.Current));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            this._connection.ConnectionString = global::PunchIn.Properties.Settings.Default.ProgramConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = SelectText(new dsEmployee.employeeDataTable().Columns);
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static string SelectText(global::System.Data.DataColumnCollection columns) {
            string[] names = new string[columns.Count];
            for (int i = 0; (i < names.Length); i = (i + 1)) {
                names[i] = columns[i].ColumnName;
            }
            return "SELECT " + string.Join(", ", names) + " FROM employee";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static global::System.Data.SqlClient.SqlParameter NewParameter(global::System.Data.DataColumn column, string prefix, global::System.Data.DataRowVersion version) {
            global::System.Type type = column.DataType;
            global::System.Data.SqlDbType dbType = (type == typeof(int)) ? global::System.Data.SqlDbType.Int
                : (type == typeof(bool)) ? global::System.Data.SqlDbType.Bit
                : (type == typeof(global::System.DateTime)) ? global::System.Data.SqlDbType.DateTime
                : (type == typeof(double)) ? global::System.Data.SqlDbType.Float
                : (type == typeof(decimal)) ? global::System.Data.SqlDbType.Decimal
                : global::System.Data.SqlDbType.NVarChar;
            return new global::System.Data.SqlClient.SqlParameter(prefix + column.ColumnName, dbType, 0, global::System.Data.ParameterDirection.Input,
                ((byte)((dbType == global::System.Data.SqlDbType.Decimal) ? 19 : 0)), ((byte)((dbType == global::System.Data.SqlDbType.Decimal) ? 4 : 0)),
                column.ColumnName, version, false, null, "", "", "");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(dsEmployee.employeeDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(dsEmployee.employeeDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }
}
