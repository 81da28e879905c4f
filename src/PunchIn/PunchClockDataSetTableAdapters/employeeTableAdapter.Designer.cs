namespace PunchIn.PunchClockDataSetTableAdapters {
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class employeeTableAdapter : global::System.ComponentModel.Component {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(string employee_employeeaddress, string employee_employeeapt, string employee_employeecity, string employee_employeestate, string employee_employeezip, string employee_employeehomephone, string employee_employeeworkphone, global::System.Nullable<global::System.DateTime> employee_employeedatehired, string employee_employeenotes, bool employee_hidden, string employee_employeefirstname, string employee_employeelastname, string employee_employeeusername, string employee_employeestatus, string employee_employeepassword, decimal employee_employeeovertimewage, decimal employee_employeeregularwage, global::System.Nullable<global::System.DateTime> employee_created_tm, global::System.Nullable<global::System.DateTime> employee_modified_tm, global::System.Nullable<global::System.DateTime> employee_employeestatusdate, global::System.Nullable<global::System.DateTime> employee_employeedateterminated, string employee_employeesocialsecurity, string employee_employeemobilephone, string employee_employeeemail, global::System.Nullable<int> employee_employeetype_id, global::System.Nullable<int> employee_department_id, global::System.Nullable<double> employee_sickdays, global::System.Nullable<double> employee_vacationdays, global::System.Nullable<double> employee_holidays, double employee_workdayhrs, global::System.DateTime employee_shiftstart, global::System.DateTime employee_shiftend, global::System.Nullable<global::System.DateTime> employee_vacationlastaccrualdate, global::System.Nullable<global::System.DateTime> employee_sickleavelastaccrualdate, global::System.Nullable<global::System.DateTime> employee_holidayslastaccrualdate, global::System.Nullable<bool> employee_worksmonday, global::System.Nullable<bool> employee_workswednesday, global::System.Nullable<bool> employee_workstuesday, global::System.Nullable<bool> employee_worksthursday, global::System.Nullable<bool> employee_worksfriday, global::System.Nullable<bool> employee_workssaturday, global::System.Nullable<bool> employee_workssunday, global::System.Nullable<global::System.DateTime> employee_vacationlastprocessed, global::System.Nullable<global::System.DateTime> employee_sickleavelastprocessed, global::System.Nullable<global::System.DateTime> employee_holidayslastprocessed, string employee_timezone, global::System.Nullable<bool> employee_biometricenabled, string employee_biometrictemplate) {
            if ((employee_employeeaddress == null)) {
                this.Adapter.InsertCommand.Parameters[0].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[0].Value = ((object)(employee_employeeaddress));
            }
            if ((employee_employeeapt == null)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((object)(employee_employeeapt));
            }
            if ((employee_employeecity == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((object)(employee_employeecity));
            }
            if ((employee_employeestate == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((object)(employee_employeestate));
            }
            if ((employee_employeezip == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((object)(employee_employeezip));
            }
            if ((employee_employeehomephone == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((object)(employee_employeehomephone));
            }
            if ((employee_employeeworkphone == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((object)(employee_employeeworkphone));
            }
            if ((employee_employeedatehired.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((object)(employee_employeedatehired.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((employee_employeenotes == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((object)(employee_employeenotes));
            }
            this.Adapter.InsertCommand.Parameters[9].Value = ((object)(employee_hidden));
            if ((employee_employeefirstname == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((object)(employee_employeefirstname));
            }
            if ((employee_employeelastname == null)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((object)(employee_employeelastname));
            }
            if ((employee_employeeusername == null)) {
                throw new global::System.ArgumentNullException("employee_employeeusername");
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((object)(employee_employeeusername));
            }
            if ((employee_employeestatus == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((object)(employee_employeestatus));
            }
            if ((employee_employeepassword == null)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((object)(employee_employeepassword));
            }
            this.Adapter.InsertCommand.Parameters[15].Value = ((object)(employee_employeeovertimewage));
            this.Adapter.InsertCommand.Parameters[16].Value = ((object)(employee_employeeregularwage));
            if ((employee_created_tm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((object)(employee_created_tm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((employee_modified_tm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((object)(employee_modified_tm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((employee_employeestatusdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((object)(employee_employeestatusdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((employee_employeedateterminated.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((object)(employee_employeedateterminated.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((employee_employeesocialsecurity == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((object)(employee_employeesocialsecurity));
            }
            if ((employee_employeemobilephone == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((object)(employee_employeemobilephone));
            }
            if ((employee_employeeemail == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((object)(employee_employeeemail));
            }
            if ((employee_employeetype_id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((object)(employee_employeetype_id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((employee_department_id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((object)(employee_department_id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((employee_sickdays.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((object)(((double)(employee_sickdays.Value))));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((employee_vacationdays.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((object)(((double)(employee_vacationdays.Value))));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((employee_holidays.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((object)(((double)(employee_holidays.Value))));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            this.Adapter.InsertCommand.Parameters[29].Value = ((object)(((double)(employee_workdayhrs))));
            this.Adapter.InsertCommand.Parameters[30].Value = ((object)(employee_shiftstart));
            this.Adapter.InsertCommand.Parameters[31].Value = ((object)(employee_shiftend));
            if ((employee_vacationlastaccrualdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((object)(employee_vacationlastaccrualdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((employee_sickleavelastaccrualdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((object)(employee_sickleavelastaccrualdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((employee_holidayslastaccrualdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((object)(employee_holidayslastaccrualdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((employee_worksmonday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((object)(employee_worksmonday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((employee_workswednesday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((object)(employee_workswednesday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((employee_workstuesday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((object)(employee_workstuesday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((employee_worksthursday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((object)(employee_worksthursday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((employee_worksfriday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((object)(employee_worksfriday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((employee_workssaturday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((object)(employee_workssaturday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((employee_workssunday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((object)(employee_workssunday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((employee_vacationlastprocessed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((object)(employee_vacationlastprocessed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((employee_sickleavelastprocessed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((object)(employee_sickleavelastprocessed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((employee_holidayslastprocessed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((object)(employee_holidayslastprocessed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            if ((employee_timezone == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((object)(employee_timezone));
            }
            if ((employee_biometricenabled.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((object)(employee_biometricenabled.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((employee_biometrictemplate == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((object)(global::System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((object)(employee_biometrictemplate));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}

#pragma warning restore 1591
