/*
 * Loads and saves the rows of the typed dataset's department table through SqlClient. All SQL text
 * is built at run time from the column list of a fresh departmentDataTable, so it follows that
 * table's ColumnDefinitions order, with ordinal 0 (department_id) as the identity key. The
 * connection, the adapter and the command array are each created lazily by their property on first
 * read. InitializeGlobals replaces the connection string and rebuilds the select command. Fill
 * runs command 0 into a table, and Update sends pending row changes back through the adapter's
 * insert, update and delete commands.
 */
namespace PunchIn.PunchClockDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=10.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    public partial class departmentTableAdapter : global::System.ComponentModel.Component {
        
        private global::System.Data.SqlClient.SqlDataAdapter _adapter;
        
        private global::System.Data.SqlClient.SqlConnection _connection;
        
        private global::System.Data.SqlClient.SqlCommand[] _commandCollection;
        
        /// <summary>
        /// Set to true by the constructor; when true, Fill empties the table first, so reloading
        /// replaces rows instead of adding to them.
        /// </summary>
        private bool _clearBeforeFill;
        
        /// <summary>
        /// Reading Connection creates it if needed, so the settings string is overwritten before
        /// any command uses it. The adapter's commands hold this same connection object, so they
        /// pick up the new string too. Command 0 is rebuilt and reassigned so the adapter and the
        /// collection stay in step.
        /// </summary>
        public void InitializeGlobals() {
            this.Connection.ConnectionString = Globals.Gl.ConnectionString;
            if ((this._adapter == null)) {
                this.InitAdapter();
            }
            this.InitCommandCollection();
            this._adapter.SelectCommand = this.CommandCollection[0];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public departmentTableAdapter() {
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
        /// Builds the insert, update and delete commands over every column of the table; the
        /// first column is the identity key, which the insert and update read back.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new global::System.Data.SqlClient.SqlDataAdapter();
            // The table is built only to read its schema; its columns are not filled.
            global::System.Data.DataColumnCollection columns = new PunchClockDataSet.departmentDataTable().Columns;
            global::System.Data.Common.DataTableMapping tableMapping = new global::System.Data.Common.DataTableMapping();
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "department";
            // Sized one short because the key at ordinal 0 is left out of the insert column list
            // and the SET clause. For department's five columns each array holds four entries, at
            // index Ordinal - 1.
            string[] names = new string[(columns.Count - 1)];
            string[] assignments = new string[(columns.Count - 1)];
            foreach (global::System.Data.DataColumn column in columns) {
                // Every column, the key included, maps to the same name, so the row read back
                // after an insert or update fills all fields.
                tableMapping.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                if ((column.Ordinal > 0)) {
                    names[(column.Ordinal - 1)] = column.ColumnName;
                    assignments[(column.Ordinal - 1)] = column.ColumnName + " = @" + column.ColumnName;
                }
            }
            this._adapter.TableMappings.Add(tableMapping);
            string key = columns[0].ColumnName;
            this._adapter.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Only the key's Original value is matched, so the row's other values are not compared
            // when deleting.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [dbo].[department] WHERE (" + key + " = @Original_" + key + ")";
            this._adapter.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(NewParameter(columns[0], "@Original_", global::System.Data.DataRowVersion.Original));
            this._adapter.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // For department this gives INSERT INTO [dbo].[department] (department_name,
            // department_field1, department_field2, department_field3) VALUES (@department_name,
            // …), followed by a select of the new row by SCOPE_IDENTITY(). That lets the adapter
            // copy the server-assigned id over the negative temporary one that InitKey hands out.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [dbo].[department] (" + string.Join(", ", names) + ") VALUES (@" + string.Join(", @", names) + ");\r\n" +
                SelectText(columns) + " WHERE (" + key + " = SCOPE_IDENTITY())";
            this._adapter.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this._adapter.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // The WHERE matches the key's Original value, and the trailing select reads the row
            // back by its Current key value.
            this._adapter.UpdateCommand.CommandText = "UPDATE [dbo].[department] SET " + string.Join(", ", assignments) + " WHERE (" + key + " = @Original_" + key + ");\r\n" +
                SelectText(columns) + " WHERE (" + key + " = @" + key + ")";
            this._adapter.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            // Insert and update get one Current-version parameter for each non-key column, in the
            // same order as names.
            foreach (string name in names) {
                this._adapter.InsertCommand.Parameters.Add(NewParameter(columns[name], "@", global::System.Data.DataRowVersion.Current));
                this._adapter.UpdateCommand.Parameters.Add(NewParameter(columns[name], "@", global::System.Data.DataRowVersion.Current));
            }
            // Only the update command needs both key parameters: @Original_ for its WHERE and @
            // for its re-select.
            this._adapter.UpdateCommand.Parameters.Add(NewParameter(columns[0], "@Original_", global::System.Data.DataRowVersion.Original));
            this._adapter.UpdateCommand.Parameters.Add(NewParameter(columns[0], "@", global::System.Data.DataRowVersion.Current));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new global::System.Data.SqlClient.SqlConnection();
            // The default string from settings; InitializeGlobals may overwrite it later.
            this._connection.ConnectionString = global::PunchIn.Properties.Settings.Default.ProgramConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // A single command; Fill and InitializeGlobals both use index 0.
            this._commandCollection = new global::System.Data.SqlClient.SqlCommand[1];
            this._commandCollection[0] = new global::System.Data.SqlClient.SqlCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = SelectText(new PunchClockDataSet.departmentDataTable().Columns);
            this._commandCollection[0].CommandType = global::System.Data.CommandType.Text;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static string SelectText(global::System.Data.DataColumnCollection columns) {
            string[] names = new string[columns.Count];
            for (int i = 0; (i < names.Length); i = (i + 1)) {
                names[i] = columns[i].ColumnName;
            }
            // For department this gives SELECT department_id, department_name, department_field1,
            // department_field2, department_field3 FROM department.
            return "SELECT " + string.Join(", ", names) + " FROM department";
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private static global::System.Data.SqlClient.SqlParameter NewParameter(global::System.Data.DataColumn column, string prefix, global::System.Data.DataRowVersion version) {
            global::System.Type type = column.DataType;
            // int maps to Int, bool to Bit, DateTime to DateTime, double to Float and decimal to
            // Decimal; every other type, string included, falls through to NVarChar. Department's
            // columns are all int or string.
            global::System.Data.SqlDbType dbType = (type == typeof(int)) ? global::System.Data.SqlDbType.Int
                : (type == typeof(bool)) ? global::System.Data.SqlDbType.Bit
                : (type == typeof(global::System.DateTime)) ? global::System.Data.SqlDbType.DateTime
                : (type == typeof(double)) ? global::System.Data.SqlDbType.Float
                : (type == typeof(decimal)) ? global::System.Data.SqlDbType.Decimal
                : global::System.Data.SqlDbType.NVarChar;
            // Size is 0, and precision 19 and scale 4 are set only for Decimal. The source column
            // and row version tell the adapter which value of each row to send.
            return new global::System.Data.SqlClient.SqlParameter(prefix + column.ColumnName, dbType, 0, global::System.Data.ParameterDirection.Input,
                ((byte)((dbType == global::System.Data.SqlDbType.Decimal) ? 19 : 0)), ((byte)((dbType == global::System.Data.SqlDbType.Decimal) ? 4 : 0)),
                column.ColumnName, version, false, null, "", "", "");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(PunchClockDataSet.departmentDataTable dataTable) {
            // Reassigned on every call, so a command rebuilt by InitializeGlobals is the one that
            // runs. Returns the number of rows the adapter added.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(PunchClockDataSet.departmentDataTable dataTable) {
            // The adapter picks a command for each changed row by its state: Added rows use
            // insert, Modified rows use update and Deleted rows use delete. It returns the number
            // of rows affected.
            return this.Adapter.Update(dataTable);
        }
    }
}
