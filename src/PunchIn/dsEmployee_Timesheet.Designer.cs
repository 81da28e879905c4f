#pragma warning disable 1591

namespace PunchIn {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("dsEmployee_Timesheet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsEmployee_Timesheet : global::System.Data.DataSet {
        
        private employee_timesheetDataTable tableemployee_timesheet;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public dsEmployee_Timesheet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public employee_timesheetDataTable employee_timesheet {
            get {
                return this.tableemployee_timesheet;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            dsEmployee_Timesheet cln = ((dsEmployee_Timesheet)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableemployee_timesheet = ((employee_timesheetDataTable)(base.Tables["employee_timesheet"]));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "dsEmployee_Timesheet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/dsEmployee_Timesheet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableemployee_timesheet = new employee_timesheetDataTable();
            base.Tables.Add(this.tableemployee_timesheet);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class employee_timesheetDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private static readonly object[] ColumnDefinitions = new object[] {
                    "timesheet_timesheet_id", typeof(int), null,
                    "timesheet_employee_id", typeof(int), null,
                    "timesheet_timesheetin", typeof(global::System.DateTime), null,
                    "timesheet_timesheetout", typeof(global::System.DateTime), null,
                    "timesheet_type", typeof(string), null,
                    "timesheet_status", typeof(string), null,
                    "timesheet_ipaddressin", typeof(string), null,
                    "timesheet_ipaddressout", typeof(string), null,
                    "employee_employeefirstname", typeof(string), null,
                    "employee_employeelastname", typeof(string), null,
                    "employee_employee_id", typeof(int), null,
                    "employee_employeetype_id", typeof(int), null,
                    "employee_department_id", typeof(int), null,
                    "employee_shiftstart", typeof(global::System.DateTime), null,
                    "employee_shiftend", typeof(global::System.DateTime), null,
                    "employee_employeestatus", typeof(string), null,
                    "employee_employeeovertimewage", typeof(decimal), null,
                    "employee_employeeregularwage", typeof(decimal), null,
                    "employee_employeestatusdate", typeof(global::System.DateTime), null,
                    "employee_employeesocialsecurity", typeof(string), null,
                    "employee_employeeusername", typeof(string), null};
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employee_timesheetDataTable() {
                this.TableName = "employee_timesheet";
                this.BeginInit();
                PunchClockDataSet.InitColumns(this, ColumnDefinitions);
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new employee_timesheetDataTable();
            }
        }
    }
}

#pragma warning restore 1591
