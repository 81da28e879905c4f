/*
 * Writes one employee record to the database through the adapter's insert command. Insert copies
 * its 48 arguments, in order, into the command parameters at positions 0 to 47, turning null
 * arguments into DBNull so the database receives NULL. It then makes sure the command's connection
 * is open, runs the command once, and closes the connection afterwards only if it was closed
 * before the call. Values are matched to parameters by position, not by name, so the argument
 * order and the command's parameter collection must be kept in step when either one changes.
 */
namespace PunchIn.dsEmployeeTableAdapters {
    public partial class employeeTableAdapter : global::System.ComponentModel.Component {
        /// <summary>
        /// Marked as the default insert method for designer and data-binding tools, so those tools
        /// pick this overload when they insert employees. The method returns the count that
        /// ExecuteNonQuery reports for the insert command. It needs the adapter's InsertCommand and
        /// its Connection to be set before it is called. Parameter values are written onto the
        /// shared command object, so two inserts running at the same time on one adapter instance
        /// would overwrite each other's values.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(global::System.Nullable<int> employee_employeetype_id, global::System.Nullable<int> employee_department_id, string employee_employeeaddress, string employee_employeeapt, string employee_employeecity, string employee_employeestate, string employee_employeezip, string employee_employeehomephone, string employee_employeeworkphone, global::System.Nullable<System.DateTime> employee_employeedatehired, string employee_employeenotes, bool employee_hidden, string employee_employeefirstname, string employee_employeelastname, string employee_employeeusername, string employee_employeestatus, string employee_employeepassword, decimal employee_employeeovertimewage, decimal employee_employeeregularwage, global::System.Nullable<System.DateTime> employee_created_tm, global::System.Nullable<System.DateTime> employee_modified_tm, global::System.Nullable<System.DateTime> employee_employeestatusdate, global::System.Nullable<System.DateTime> employee_employeedateterminated, string employee_employeesocialsecurity, string employee_employeemobilephone, string employee_employeeemail, global::System.Nullable<double> employee_sickdays, global::System.Nullable<double> employee_vacationdays, global::System.Nullable<double> employee_holidays, double employee_workdayhrs, System.DateTime employee_shiftstart, System.DateTime employee_shiftend, global::System.Nullable<System.DateTime> employee_vacationlastaccrualdate, global::System.Nullable<System.DateTime> employee_sickleavelastaccrualdate, global::System.Nullable<System.DateTime> employee_holidayslastaccrualdate, global::System.Nullable<System.DateTime> employee_vacationlastprocessed, global::System.Nullable<System.DateTime> employee_sickleavelastprocessed, global::System.Nullable<System.DateTime> employee_holidayslastprocessed, global::System.Nullable<bool> employee_worksmonday, global::System.Nullable<bool> employee_workstuesday, global::System.Nullable<bool> employee_workswednesday, global::System.Nullable<bool> employee_worksthursday, global::System.Nullable<bool> employee_worksfriday, global::System.Nullable<bool> employee_workssaturday, global::System.Nullable<bool> employee_workssunday, string employee_timezone, global::System.Nullable<bool> employee_biometricenabled, string employee_biometrictemplate) {
            // Nullable value arguments follow one rule: HasValue sends the unwrapped value, and no
            // value sends DBNull.Value. For example, a type id of 3 puts 3 into parameter 0, and
            // null puts DBNull there. DBNull is needed because the command only sends NULL to the
            // database for DBNull.Value, not for a C# null.
            if ((employee_employeetype_id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[0].Value = ((int)(employee_employeetype_id.Value));
            }
            else {
                // Parameter 0 is cleared to DBNull here rather than left alone, so a value from an
                // earlier call on the same command cannot leak into this insert.
                this.Adapter.InsertCommand.Parameters[0].Value = global::System.DBNull.Value;
            }
            if ((employee_department_id.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[1].Value = ((int)(employee_department_id.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = global::System.DBNull.Value;
            }
            // String arguments use the reference check instead: null becomes DBNull, and any other
            // string is sent unchanged. An empty string is not null, so it reaches the database as
            // an empty value rather than NULL.
            if ((employee_employeeaddress == null)) {
                this.Adapter.InsertCommand.Parameters[2].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(employee_employeeaddress));
            }
            if ((employee_employeeapt == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(employee_employeeapt));
            }
            if ((employee_employeecity == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(employee_employeecity));
            }
            if ((employee_employeestate == null)) {
                this.Adapter.InsertCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((string)(employee_employeestate));
            }
            if ((employee_employeezip == null)) {
                this.Adapter.InsertCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((string)(employee_employeezip));
            }
            if ((employee_employeehomephone == null)) {
                this.Adapter.InsertCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((string)(employee_employeehomephone));
            }
            if ((employee_employeeworkphone == null)) {
                this.Adapter.InsertCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((string)(employee_employeeworkphone));
            }
            if ((employee_employeedatehired.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((System.DateTime)(employee_employeedatehired.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((employee_employeenotes == null)) {
                this.Adapter.InsertCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((string)(employee_employeenotes));
            }
            // The hidden flag is a plain bool, so it has no null case and is always written; false
            // is sent as a value, not as NULL.
            this.Adapter.InsertCommand.Parameters[11].Value = ((bool)(employee_hidden));
            if ((employee_employeefirstname == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(employee_employeefirstname));
            }
            if ((employee_employeelastname == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(employee_employeelastname));
            }
            // Username is the only argument here that cannot be null: a null username throws
            // ArgumentNullException before the command runs. Parameters 0 to 13 have already been
            // written by then and keep those values on the command. No connection has been opened
            // at this point.
            if ((employee_employeeusername == null)) {
                throw new global::System.ArgumentNullException("employee_employeeusername");
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((string)(employee_employeeusername));
            }
            if ((employee_employeestatus == null)) {
                this.Adapter.InsertCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((string)(employee_employeestatus));
            }
            if ((employee_employeepassword == null)) {
                this.Adapter.InsertCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((string)(employee_employeepassword));
            }
            // Both wages are non-nullable decimals and are always sent, so passing 0 stores a zero
            // wage rather than NULL.
            this.Adapter.InsertCommand.Parameters[17].Value = ((decimal)(employee_employeeovertimewage));
            this.Adapter.InsertCommand.Parameters[18].Value = ((decimal)(employee_employeeregularwage));
            // The created and modified times are optional and are sent as given. This method does
            // not fill them in itself, so a null argument stores NULL in those columns.
            if ((employee_created_tm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((System.DateTime)(employee_created_tm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((employee_modified_tm.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((System.DateTime)(employee_modified_tm.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((employee_employeestatusdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((System.DateTime)(employee_employeestatusdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            if ((employee_employeedateterminated.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((System.DateTime)(employee_employeedateterminated.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            if ((employee_employeesocialsecurity == null)) {
                this.Adapter.InsertCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((string)(employee_employeesocialsecurity));
            }
            if ((employee_employeemobilephone == null)) {
                this.Adapter.InsertCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((string)(employee_employeemobilephone));
            }
            if ((employee_employeeemail == null)) {
                this.Adapter.InsertCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((string)(employee_employeeemail));
            }
            // The sick, vacation and holiday balances are nullable doubles. For example, a
            // vacation balance of 2.5 sends 2.5 to parameter 27, while null sends DBNull, which is
            // different from sending 0.
            if ((employee_sickdays.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((double)(employee_sickdays.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((employee_vacationdays.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((double)(employee_vacationdays.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((employee_holidays.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((double)(employee_holidays.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            // Workday hours and the shift start and end are non-nullable, so callers always supply
            // values, and DateTime.MinValue would be sent as an ordinary date.
            this.Adapter.InsertCommand.Parameters[29].Value = ((double)(employee_workdayhrs));
            // Shift start and end are full DateTime values. This method does not check that the
            // end comes after the start.
            this.Adapter.InsertCommand.Parameters[30].Value = ((System.DateTime)(employee_shiftstart));
            this.Adapter.InsertCommand.Parameters[31].Value = ((System.DateTime)(employee_shiftend));
            // The six accrual and processed dates at positions 32 to 37 each follow the nullable
            // rule independently, so any mix of set and unset dates can be stored.
            if ((employee_vacationlastaccrualdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((System.DateTime)(employee_vacationlastaccrualdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            if ((employee_sickleavelastaccrualdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((System.DateTime)(employee_sickleavelastaccrualdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            if ((employee_holidayslastaccrualdate.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((System.DateTime)(employee_holidayslastaccrualdate.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((employee_vacationlastprocessed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((System.DateTime)(employee_vacationlastprocessed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((employee_sickleavelastprocessed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((System.DateTime)(employee_sickleavelastprocessed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((employee_holidayslastprocessed.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((System.DateTime)(employee_holidayslastprocessed.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            // Each of the seven workday flags is a nullable bool, giving three states per day:
            // true, false, or NULL when no value is given.
            if ((employee_worksmonday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((bool)(employee_worksmonday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((employee_workstuesday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((bool)(employee_workstuesday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            if ((employee_workswednesday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((bool)(employee_workswednesday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((employee_worksthursday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((bool)(employee_worksthursday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            if ((employee_worksfriday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((bool)(employee_worksfriday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            if ((employee_workssaturday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((bool)(employee_workssaturday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((employee_workssunday.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((bool)(employee_workssunday.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            // A null timezone string becomes NULL. Any non-null text, including an empty string,
            // is passed through without being checked.
            if ((employee_timezone == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(employee_timezone));
            }
            // The biometric flag and the template are set independently. The method does not
            // require a template when the flag is true, or clear one when the flag is false.
            if ((employee_biometricenabled.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((bool)(employee_biometricenabled.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((employee_biometrictemplate == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(employee_biometrictemplate));
            }
            // The connection state is saved before anything is opened, so the finally block can
            // tell a connection this call opened from one the caller already had open.
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            // The bitwise test checks only the Open flag. An already open caller connection is
            // reused as it is, with no second Open call.
            if (((this.Adapter.InsertCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                // Opening only when needed lets callers group several adapter calls on one
                // connection they manage, while a closed connection is still handled for single
                // calls.
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery sends the insert once. Its row count becomes the return value;
                // for a single-row insert this is normally 1.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // The close sits in finally, so a connection this call opened is closed even when
                // ExecuteNonQuery throws. A connection that was already open stays open for the
                // caller to close.
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            // The count is returned only after the finally block has run. If the command failed,
            // the exception propagates and nothing is returned.
            return returnValue;
        }
    }
}
