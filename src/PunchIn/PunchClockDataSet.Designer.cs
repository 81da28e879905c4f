#pragma warning disable 1591

namespace PunchIn {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlRootAttribute("PunchClockDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class PunchClockDataSet : global::System.Data.DataSet {
        
        private employeeDataTable tableemployee;
        
        private departmentDataTable tabledepartment;
        
        private employeetypeDataTable tableemployeetype;
        
        private timesheetDataTable tabletimesheet;
        
        private global::System.Data.DataRelation relationtimesheet_employee;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public PunchClockDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public employeeDataTable employee {
            get {
                return this.tableemployee;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public departmentDataTable department {
            get {
                return this.tabledepartment;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public employeetypeDataTable employeetype {
            get {
                return this.tableemployeetype;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public timesheetDataTable timesheet {
            get {
                return this.tabletimesheet;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            PunchClockDataSet cln = ((PunchClockDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.tableemployee = ((employeeDataTable)(base.Tables["employee"]));
            if ((this.tableemployee != null)) {
                this.tableemployee.InitVars();
            }
            this.tabledepartment = ((departmentDataTable)(base.Tables["department"]));
            if ((this.tabledepartment != null)) {
                this.tabledepartment.InitVars();
            }
            this.tableemployeetype = ((employeetypeDataTable)(base.Tables["employeetype"]));
            if ((this.tableemployeetype != null)) {
                this.tableemployeetype.InitVars();
            }
            this.tabletimesheet = ((timesheetDataTable)(base.Tables["timesheet"]));
            if ((this.tabletimesheet != null)) {
                this.tabletimesheet.InitVars();
            }
            this.relationtimesheet_employee = this.Relations["timesheet_employee"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "PunchClockDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/PunchClockDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableemployee = new employeeDataTable();
            base.Tables.Add(this.tableemployee);
            this.tabledepartment = new departmentDataTable();
            base.Tables.Add(this.tabledepartment);
            this.tableemployeetype = new employeetypeDataTable();
            base.Tables.Add(this.tableemployeetype);
            this.tabletimesheet = new timesheetDataTable();
            base.Tables.Add(this.tabletimesheet);
            this.relationtimesheet_employee = new global::System.Data.DataRelation("timesheet_employee", new global::System.Data.DataColumn[] {
                        this.tableemployee.employee_employee_idColumn}, new global::System.Data.DataColumn[] {
                        this.tabletimesheet.timesheet_employee_idColumn}, false);
            this.Relations.Add(this.relationtimesheet_employee);
        }
        
        /// <summary>
        /// Adds the columns given as name, type and default value (null for none) to the table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal static void InitColumns(global::System.Data.DataTable table, object[] columns) {
            for (int i = 0; (i < columns.Length); i = (i + 3)) {
                global::System.Data.DataColumn column = new global::System.Data.DataColumn(((string)(columns[i])), ((global::System.Type)(columns[(i + 1)])), null, global::System.Data.MappingType.Element);
                if ((columns[(i + 2)] != null)) {
                    column.DefaultValue = columns[(i + 2)];
                }
                table.Columns.Add(column);
            }
        }
        
        /// <summary>
        /// Makes the column the table's identity key, numbered downwards from -1 until saved.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal static void InitKey(global::System.Data.DataTable table, global::System.Data.DataColumn column) {
            table.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                            column}, true));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = -1;
            column.AutoIncrementStep = -1;
            column.AllowDBNull = false;
            column.Unique = true;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class employeeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            internal static readonly object[] ColumnDefinitions = new object[] {
                    "employee_employee_id", typeof(int), null,
                    "employee_employeetype_id", typeof(int), null,
                    "employee_department_id", typeof(int), null,
                    "employee_employeefirstname", typeof(string), null,
                    "employee_employeelastname", typeof(string), null,
                    "employee_employeeusername", typeof(string), null,
                    "employee_employeepassword", typeof(string), null,
                    "employee_employeestatus", typeof(string), null,
                    "employee_employeestatusdate", typeof(global::System.DateTime), null,
                    "employee_employeeaddress", typeof(string), null,
                    "employee_employeeapt", typeof(string), null,
                    "employee_employeecity", typeof(string), null,
                    "employee_employeestate", typeof(string), null,
                    "employee_employeezip", typeof(string), null,
                    "employee_employeehomephone", typeof(string), null,
                    "employee_employeeworkphone", typeof(string), null,
                    "employee_employeemobilephone", typeof(string), null,
                    "employee_employeeemail", typeof(string), null,
                    "employee_employeesocialsecurity", typeof(string), null,
                    "employee_employeenotes", typeof(string), null,
                    "employee_employeedatehired", typeof(global::System.DateTime), null,
                    "employee_employeedateterminated", typeof(global::System.DateTime), null,
                    "employee_hidden", typeof(bool), false,
                    "employee_employeeregularwage", typeof(decimal), 0m,
                    "employee_employeeovertimewage", typeof(decimal), 0m,
                    "employee_created_tm", typeof(global::System.DateTime), null,
                    "employee_modified_tm", typeof(global::System.DateTime), null,
                    "employee_vacationdays", typeof(double), 0d,
                    "employee_sickdays", typeof(double), 0d,
                    "employee_holidays", typeof(double), 0d,
                    "employee_vacationlastaccrualdate", typeof(global::System.DateTime), null,
                    "employee_sickleavelastaccrualdate", typeof(global::System.DateTime), null,
                    "employee_holidayslastaccrualdate", typeof(global::System.DateTime), null,
                    "employee_vacationlastprocessed", typeof(global::System.DateTime), null,
                    "employee_sickleavelastprocessed", typeof(global::System.DateTime), null,
                    "employee_holidayslastprocessed", typeof(global::System.DateTime), null,
                    "employee_workdayhrs", typeof(double), 8d,
                    "employee_shiftstart", typeof(global::System.DateTime), new global::System.DateTime(1900, 1, 1, 9, 0, 0),
                    "employee_shiftend", typeof(global::System.DateTime), new global::System.DateTime(1900, 1, 1, 17, 0, 0),
                    "employee_worksmonday", typeof(bool), true,
                    "employee_workstuesday", typeof(bool), true,
                    "employee_workswednesday", typeof(bool), true,
                    "employee_worksthursday", typeof(bool), true,
                    "employee_worksfriday", typeof(bool), true,
                    "employee_workssaturday", typeof(bool), false,
                    "employee_workssunday", typeof(bool), false,
                    "employee_timezone", typeof(string), null,
                    "employee_biometricenabled", typeof(bool), false,
                    "employee_biometrictemplate", typeof(string), null};
            
            private global::System.Data.DataColumn columnemployee_employee_id;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeeDataTable() {
                this.TableName = "employee";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn employee_employee_idColumn {
                get {
                    return this.columnemployee_employee_id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                employeeDataTable cln = ((employeeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new employeeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnemployee_employee_id = base.Columns["employee_employee_id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                PunchClockDataSet.InitColumns(this, ColumnDefinitions);
                this.InitVars();
                PunchClockDataSet.InitKey(this, this.columnemployee_employee_id);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new employeeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(employeeRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class departmentDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private static readonly object[] ColumnDefinitions = new object[] {
                    "department_id", typeof(int), null,
                    "department_name", typeof(string), null,
                    "department_field1", typeof(string), null,
                    "department_field2", typeof(string), null,
                    "department_field3", typeof(string), null};
            
            private global::System.Data.DataColumn columndepartment_id;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public departmentDataTable() {
                this.TableName = "department";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                departmentDataTable cln = ((departmentDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new departmentDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columndepartment_id = base.Columns["department_id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                PunchClockDataSet.InitColumns(this, ColumnDefinitions);
                this.InitVars();
                PunchClockDataSet.InitKey(this, this.columndepartment_id);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new departmentRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(departmentRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class employeetypeDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private static readonly object[] ColumnDefinitions = new object[] {
                    "employeetype_id", typeof(int), null,
                    "employeetype_name", typeof(string), null,
                    "employeetype_accruevacations", typeof(bool), false,
                    "employeetype_vacationsstartafter", typeof(double), 0d,
                    "employeetype_vacationstartat", typeof(double), 0d,
                    "employeetype_vacationdaystoaccrue", typeof(double), 0d,
                    "employeetype_vacationaccrueevery", typeof(double), 0d,
                    "employeetype_vacationaccruelimit", typeof(double), 0d,
                    "employeetype_vacationresetaccrual", typeof(string), "Never",
                    "employeetype_vacationcarryoverbalance", typeof(double), 0d,
                    "employeetype_accruesickleave", typeof(bool), false,
                    "employeetype_sickleavestartafter", typeof(double), 0d,
                    "employeetype_sickleavestartat", typeof(double), 0d,
                    "employeetype_sickleavedaystoaccrue", typeof(double), 0d,
                    "employeetype_sickleaveaccrueevery", typeof(double), 0d,
                    "employeetype_sickleaveaccruelimit", typeof(double), 0d,
                    "employeetype_sickleaveresetaccrual", typeof(string), "Never",
                    "employeetype_sickleavecarryoverbalance", typeof(double), 0d,
                    "employeetype_accrueholidays", typeof(bool), false,
                    "employeetype_holidaysstartafter", typeof(double), 0d,
                    "employeetype_holidaysstartat", typeof(double), 0d,
                    "employeetype_holidaysdaystoaccrue", typeof(double), 0d,
                    "employeetype_holidaysaccrueevery", typeof(double), 0d,
                    "employeetype_holidaysaccruelimit", typeof(double), 0d,
                    "employeetype_holidaysresetaccrual", typeof(string), "Never",
                    "employeetype_holidayscarryoverbalance", typeof(double), 0d};
            
            private global::System.Data.DataColumn columnemployeetype_id;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public employeetypeDataTable() {
                this.TableName = "employeetype";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                employeetypeDataTable cln = ((employeetypeDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new employeetypeDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnemployeetype_id = base.Columns["employeetype_id"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                PunchClockDataSet.InitColumns(this, ColumnDefinitions);
                this.InitVars();
                PunchClockDataSet.InitKey(this, this.columnemployeetype_id);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new employeetypeRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(employeetypeRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class timesheetDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            private static readonly object[] ColumnDefinitions = new object[] {
                    "timesheet_timesheet_id", typeof(int), null,
                    "timesheet_utcoffset", typeof(double), 0d,
                    "timesheet_utcoffsetout", typeof(double), 0d,
                    "timesheet_employee_id", typeof(int), null,
                    "timesheet_timesheetin", typeof(global::System.DateTime), null,
                    "timesheet_timesheetout", typeof(global::System.DateTime), null,
                    "timesheet_computerin", typeof(string), null,
                    "timesheet_ipaddressin", typeof(string), null,
                    "timesheet_computerout", typeof(string), null,
                    "timesheet_ipaddressout", typeof(string), null,
                    "timesheet_status", typeof(string), "Pending",
                    "timesheet_paid", typeof(bool), true,
                    "timesheet_type", typeof(string), "Work"};
            
            private global::System.Data.DataColumn columntimesheet_timesheet_id;
            
            private global::System.Data.DataColumn columntimesheet_employee_id;
            
            private global::System.Data.DataColumn columntimesheet_timesheetin;
            
            private global::System.Data.DataColumn columntimesheet_timesheetout;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public timesheetDataTable() {
                this.TableName = "timesheet";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timesheet_employee_idColumn {
                get {
                    return this.columntimesheet_employee_id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timesheet_timesheetinColumn {
                get {
                    return this.columntimesheet_timesheetin;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn timesheet_timesheetoutColumn {
                get {
                    return this.columntimesheet_timesheetout;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual global::System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                timesheetDataTable cln = ((timesheetDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new timesheetDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columntimesheet_timesheet_id = base.Columns["timesheet_timesheet_id"];
                this.columntimesheet_employee_id = base.Columns["timesheet_employee_id"];
                this.columntimesheet_timesheetin = base.Columns["timesheet_timesheetin"];
                this.columntimesheet_timesheetout = base.Columns["timesheet_timesheetout"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                PunchClockDataSet.InitColumns(this, ColumnDefinitions);
                this.InitVars();
                PunchClockDataSet.InitKey(this, this.columntimesheet_timesheet_id);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new timesheetRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(timesheetRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class employeeRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal employeeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class departmentRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal departmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class employeetypeRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal employeetypeRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class timesheetRow : global::System.Data.DataRow {
            
            private timesheetDataTable tabletimesheet;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal timesheetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletimesheet = ((timesheetDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int timesheet_employee_id {
                get {
                    return ((int)(this[this.tabletimesheet.timesheet_employee_idColumn]));
                }
                set {
                    this[this.tabletimesheet.timesheet_employee_idColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime timesheet_timesheetin {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletimesheet.timesheet_timesheetinColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'timesheet_timesheetin\' in table \'timesheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletimesheet.timesheet_timesheetinColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime timesheet_timesheetout {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletimesheet.timesheet_timesheetoutColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'timesheet_timesheetout\' in table \'timesheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletimesheet.timesheet_timesheetoutColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
