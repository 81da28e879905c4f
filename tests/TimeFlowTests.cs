/*
 * Runs the accrual, midnight-checkout and UTC-offset routines of TimeFlow.Framework against the
 * test database. AddType gives an employee type the same rule for all three leave kinds.
 * AddEmployee gives an employee equal balances and last accrual dates for all three. So one array
 * of three balances checks vacation, sick leave and holidays together, unless a test changes one
 * kind with an UPDATE. Accrue runs for Zone at 06:00 of the given day. Employees in OtherZone show
 * that a run leaves other zones alone.
 */
using System;
using System.Globalization;
using TimeFlow.Framework;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using Xunit;

namespace PunchIn.Tests
{
    /// <summary>
    /// TimeFlow.Framework against the program's database: accruals, the midnight checkout,
    /// employees' UTC offsets, and the timesheet rules of the database they rely on.
    /// </summary>
    public class TimeFlowTests
    {
        static readonly TimeZoneItem Zone = WindowsTimeZones.TimeZones[0];
        static readonly TimeZoneItem OtherZone = WindowsTimeZones.TimeZones[1];
        /// <summary>
        /// These are the column stems used in employee_{kind}lastaccrualdate and
        /// employee_{kind}lastprocessed.
        /// </summary>
        static readonly string[] Kinds = { "vacation", "sickleave", "holidays" };

        public TimeFlowTests()
        {
            TestEnv.ClearData();
        }

        /// <summary>An employee type with the same accrual rule for vacation, sick leave and holidays.</summary>
        static int AddType(double startafter, double startat, double add, double every, double limit, string reset, double carryover)
        {
            string sql = "INSERT INTO employeetype (employeetype_name";
            string values = "VALUES ('type'";
            foreach (string kind in new[] { "vacations", "sickleave", "holidays" })
            {
                // The accrue flag and start-after columns use "vacations", while the other
                // vacation columns use "vacation". For example, the column pair is
                // employeetype_accruevacations and employeetype_vacationstartat; sick leave and
                // holidays use the same stem throughout.
                string k = kind == "vacations" ? "vacation" : kind;
                sql += string.Format(", employeetype_accrue{0}, employeetype_{0}startafter, employeetype_{1}startat, employeetype_{1}daystoaccrue, employeetype_{1}accrueevery, employeetype_{1}accruelimit, employeetype_{1}resetaccrual, employeetype_{1}carryoverbalance", kind, k);
                // Every kind gets its accrue flag set to true. The invariant culture writes 1.5
                // with a dot.
                values += string.Format(CultureInfo.InvariantCulture, ", true, {0}, {1}, {2}, {3}, {4}, '{5}', {6}", startafter, startat, add, every, limit, reset, carryover);
            }
            return (int)TestEnv.Scalar(sql + ") " + values + ") RETURNING employeetype_id");
        }

        /// <summary>An employee with the same balance and last accrual date for the three kinds.</summary>
        static int AddEmployee(int type, TimeZoneItem zone, string hired, string lastaccrual, double balance)
        {
            // A null argument becomes the unquoted SQL literal null; any other value is quoted as
            // text.
            string last = lastaccrual == null ? "null" : "'" + lastaccrual + "'";
            hired = hired == null ? "null" : "'" + hired + "'";
            return (int)TestEnv.Scalar(string.Format(CultureInfo.InvariantCulture,
                "INSERT INTO employee (employee_employeeusername, employee_employeetype_id, employee_timezone, employee_employeedatehired, " +
                "employee_vacationlastaccrualdate, employee_sickleavelastaccrualdate, employee_holidayslastaccrualdate, employee_vacationdays, employee_sickdays, employee_holidays) " +
                "VALUES ('emp', {0}, '{1}', {2}, {3}, {3}, {3}, {4}, {4}, {4}) RETURNING employee_employee_id", type, zone.StandardName, hired, last, balance));
        }

        static object Value(int employee, string column)
        {
            return TestEnv.Scalar("SELECT " + column + " FROM employee WHERE employee_employee_id = " + employee);
        }

        /// <summary>The vacation, sick leave and holiday balances of an employee.</summary>
        static double[] Balances(int employee)
        {
            // The casts assume the three balance columns hold non-null floating-point values.
            return new[] { (double)Value(employee, "employee_vacationdays"), (double)Value(employee, "employee_sickdays"), (double)Value(employee, "employee_holidays") };
        }

        static void Accrue(int year, int month, int day)
        {
            // 06:00 is the run time that ends up in the lastprocessed columns.
            Accruals.RunAccruals(TestEnv.ConnectionString, Zone, new DateTime(year, month, day, 6, 0, 0));
        }

        [Fact]
        public void FirstAccrualGivesTheStartAtBalanceAfterTheStartAfterDays()
        {
            // Accrual starts 30 days after hire with a balance of 5, then adds 1 every 10 days.
            int type = AddType(30, 5, 1, 10, 0, "Every Fiscal Year", 100);
            int employee = AddEmployee(type, Zone, "2024-01-01", null, 0);
            int elsewhere = AddEmployee(type, OtherZone, "2024-01-01", null, 0);

            // Counting from hire on the 1st, the 30th is only day 29. So nothing accrues, and the
            // last accrual date stays null.
            Accrue(2024, 1, 30);
            Assert.Equal(new double[] { 0, 0, 0 }, Balances(employee));
            Assert.Equal(DBNull.Value, Value(employee, "employee_vacationlastaccrualdate"));

            // The 31st is day 30. Balances jump to the start-at value 5, the last accrual date
            // gets the date alone, and lastprocessed keeps 06:00.
            Accrue(2024, 1, 31);
            Assert.Equal(new double[] { 5, 5, 5 }, Balances(employee));
            foreach (string kind in Kinds)
            {
                Assert.Equal(new DateTime(2024, 1, 31), Value(employee, "employee_" + kind + "lastaccrualdate"));
                Assert.Equal(new DateTime(2024, 1, 31, 6, 0, 0), Value(employee, "employee_" + kind + "lastprocessed"));
            }
            // An employee hired the same day in OtherZone is untouched, because the run covers
            // Zone only.
            Assert.Equal(new double[] { 0, 0, 0 }, Balances(elsewhere));
        }

        [Fact]
        public void RegularAccrualsAddEachKindsOwnAmountOncePerPeriod()
        {
            int type = AddType(0, 0, 1.5, 10, 0, "Every Fiscal Year", 100);
            // The UPDATE has no WHERE clause, which is fine because clearing leaves exactly one
            // type row.
            TestEnv.Execute("UPDATE employeetype SET employeetype_sickleavedaystoaccrue = 2, employeetype_sickleaveaccrueevery = 5, employeetype_accrueholidays = false");
            int employee = AddEmployee(type, Zone, "2020-01-01", "2024-03-01", 5);

            // Both runs share the same day, so the second adds nothing over the first. From a
            // balance of 5 and a last accrual on the 1st, vacation gains 3 × 1.5 = 4.5 to reach
            // 9.5. Sick leave accrues on the 6th, 11th, 16th, 21st, 26th and 31st, giving 5 + 6 ×
            // 2 = 17.
            Accrue(2024, 3, 31);
            Accrue(2024, 3, 31);

            // Vacation on 11, 21 and 31 March; sick leave every 5 days; holidays are not accrued.
            Assert.Equal(new double[] { 9.5, 17, 5 }, Balances(employee));
            Assert.Equal(new DateTime(2024, 3, 31), Value(employee, "employee_vacationlastaccrualdate"));
            // Holidays are not accrued, so their last accrual date stays at the 1st.
            Assert.Equal(new DateTime(2024, 3, 1), Value(employee, "employee_holidayslastaccrualdate"));
        }

        [Fact]
        public void CarryOverResetOnTheFiscalDateFromConfigurationOrTheHireAnniversary()
        {
            // The fiscal year starts on 1 April. Each type below adds 1 only every 100 days, so
            // within these few days only resets change the balances.
            TestEnv.Execute("INSERT INTO configuration VALUES ('fiscalmonth', '4'), ('fiscalday', '1')");
            // A balance of 20 is cut to the carry-over of 5 at the fiscal reset on the 1st, and
            // that day becomes the last accrual date.
            int fiscal = AddEmployee(AddType(0, 0, 1, 100, 0, "Every Fiscal Year", 5), Zone, "2020-01-01", "2024-03-25", 20);
            // The employee type form offers the choice with a trailing space.
            int hired = AddEmployee(AddType(0, 0, 1, 100, 0, "Based on Date Hired ", 3), Zone, "2020-03-28", "2024-03-25", 12);
            // A balance of 4 under a carry-over of 5 stays 4, so the carry-over only caps a
            // balance and never raises it.
            int before = AddEmployee(AddType(0, 0, 1, 100, 0, "Every Fiscal Year", 5), Zone, "2020-01-01", "2024-03-25", 4);

            Accrue(2024, 4, 2);

            Assert.Equal(new double[] { 5, 5, 5 }, Balances(fiscal));
            Assert.Equal(new DateTime(2024, 4, 1), Value(fiscal, "employee_vacationlastaccrualdate"));
            // The hire anniversary on the 28th falls between the last accrual on the 25th and the
            // run on 2 April. So 12 drops to 3, and the anniversary becomes the last accrual date.
            Assert.Equal(new double[] { 3, 3, 3 }, Balances(hired));
            Assert.Equal(new DateTime(2024, 3, 28), Value(hired, "employee_sickleavelastaccrualdate"));
            Assert.Equal(new double[] { 4, 4, 4 }, Balances(before));

            // A 29 February hire resets on 28 February in other years.
            int leapling = AddEmployee(AddType(0, 0, 1, 100, 0, "Based on Date Hired ", 3), Zone, "2020-02-29", "2025-02-20", 12);
            // The run covers the 20th of February to 2 March in a year without a 29th.
            Accrue(2025, 3, 2);
            Assert.Equal(new double[] { 3, 3, 3 }, Balances(leapling));
            Assert.Equal(new DateTime(2025, 2, 28), Value(leapling, "employee_holidayslastaccrualdate"));
        }

        [Fact]
        public void AccrualLimitCapsTheBalance()
        {
            // Two days a day from 9 would reach 9 + 3 × 2 = 15 by the 4th, but the limit holds
            // each balance at 10.
            int employee = AddEmployee(AddType(0, 0, 2, 1, 10, "Every Fiscal Year", 100), Zone, "2020-01-01", "2024-03-01", 9);

            Accrue(2024, 3, 4);

            Assert.Equal(new double[] { 10, 10, 10 }, Balances(employee));
        }

        [Fact]
        public void NeverResetAccruesWithoutResetAndNoHireDateLeavesTheBalanceAlone()
        {
            // The fiscal date, the 5th, lies inside the window from the 1st to the 10th.
            TestEnv.Execute("INSERT INTO configuration VALUES ('fiscalmonth', '3'), ('fiscalday', '5')");
            // This type accrues 1 a day, so the 1st to the 10th gives 9 accruals and 4 + 9 = 13.
            // There is no reset on the 5th, although the carry-over is 0.
            int never = AddEmployee(AddType(0, 0, 1, 1, 0, "Never", 0), Zone, "2020-01-01", "2024-03-01", 4);
            // With a null hire date, balances stay at 4: neither the daily accrual nor the fiscal
            // reset applies.
            int nohire = AddEmployee(AddType(0, 0, 1, 1, 0, "Every Fiscal Year", 0), Zone, null, "2024-03-01", 4);

            Accrue(2024, 3, 10);

            Assert.Equal(new double[] { 13, 13, 13 }, Balances(never));
            Assert.Equal(new DateTime(2024, 3, 10), Value(never, "employee_vacationlastaccrualdate"));
            Assert.Equal(new double[] { 4, 4, 4 }, Balances(nohire));
        }

        [Fact]
        public void RepeatedRunsGiveTheirConnectionsBack()
        {
            int employee = AddEmployee(AddType(0, 0, 1, 1, 0, "Every Fiscal Year", 100), Zone, "2020-01-01", "2024-03-01", 4);
            // The pool allows at most two connections and waits three seconds. If runs kept their
            // connections, the third run would find the pool exhausted and fail when connecting.
            string connection = TestEnv.ConnectionString + ";Pooling=true;Max Pool Size=2;Connect Timeout=3";

            for (int day = 2; day <= 4; day++)
                Accruals.RunAccruals(connection, Zone, new DateTime(2024, 3, day, 6, 0, 0));

            // One day each is accrued for the 2nd, 3rd and 4th: 4 + 3 = 7.
            Assert.Equal(7.0, Value(employee, "employee_vacationdays"));
        }

        [Fact]
        public void BadFiscalDateFailsTheRun()
        {
            // February has no 30th, so the fiscal start cannot be placed in any year.
            TestEnv.Execute("INSERT INTO configuration VALUES ('fiscalmonth', '2'), ('fiscalday', '30')");
            AddEmployee(AddType(0, 0, 1, 1, 0, "Every Fiscal Year", 0), Zone, "2020-01-01", "2024-03-01", 4);

            // Assert.Throws wants exactly Exception, so a more specific exception type would fail
            // the test even with the right message.
            Exception ex = Assert.Throws<Exception>(() => Accrue(2024, 3, 10));
            Assert.StartsWith("The following exception was raised RunAccruals:", ex.Message);
        }

        static int AddEntry(int employee, string timein, string timeout)
        {
            // Entries are inserted as approved work with a check-in offset of -5. A null timeout
            // leaves the entry open. The new timesheet id is returned.
            return (int)TestEnv.Scalar(string.Format("INSERT INTO timesheet (timesheet_employee_id, timesheet_type, timesheet_status, timesheet_timesheetin, timesheet_timesheetout, timesheet_utcoffset) " +
                "VALUES ({0}, 'Work', 'Approved', '{1}', {2}, -5) RETURNING timesheet_timesheet_id", employee, timein, timeout == null ? "null" : "'" + timeout + "'"));
        }

        static object Out(int entry)
        {
            return TestEnv.Scalar("SELECT timesheet_timesheetout FROM timesheet WHERE timesheet_timesheet_id = " + entry);
        }

        [Fact]
        public void MidnightCheckoutClosesTheZonesOpenEntriesOfEarlierDays()
        {
            // The type accrues nothing, so only the checkout changes these rows.
            int type = AddType(0, 0, 0, 0, 0, "Never", 0);
            int late = AddEmployee(type, Zone, "2020-01-01", null, 0);
            int early = AddEmployee(type, Zone, "2020-01-01", null, 0);
            int elsewhere = AddEmployee(type, OtherZone, "2020-01-01", null, 0);
            int yesterday = AddEntry(late, "2024-05-01 20:00", null);
            int today = AddEntry(early, "2024-05-02 00:01", null);
            int other = AddEntry(elsewhere, "2024-05-01 20:00", null);

            // The run is for Zone at 00:05 on the 2nd and records -4 as the checkout offset.
            MidnightCheckout.RunMidnightCheckout(TestEnv.ConnectionString, Zone, new DateTime(2024, 5, 2, 0, 5, 0), -4);

            // The entry opened at 20:00 the day before is closed at midnight, gets the -4 checkout
            // offset, and its employee is set Out.
            Assert.Equal(new DateTime(2024, 5, 2), Out(yesterday));
            Assert.Equal(-4.0, TestEnv.Scalar("SELECT timesheet_utcoffsetout FROM timesheet WHERE timesheet_timesheet_id = " + yesterday));
            Assert.Equal("Out", Value(late, "employee_employeestatus"));
            // The entry opened at 00:01 on the run's own day stays open, and that employee stays
            // In.
            Assert.Equal(DBNull.Value, Out(today));
            Assert.Equal("In", Value(early, "employee_employeestatus"));
            // The open entry from the earlier day in OtherZone is left open, because the run
            // covers Zone only.
            Assert.Equal(DBNull.Value, Out(other));
        }

        [Fact]
        public void UTCOffsetByLocalDateTimeFollowsTheEmployeesDaylightSaving()
        {
            DateTime winter = new DateTime(2024, 1, 15, 12, 0, 0), summer = new DateTime(2024, 7, 15, 12, 0, 0);
            // The chosen zone has different offsets at noon in January and July, so a result that
            // ignores daylight saving fails one of the two assertions.
            TimeZoneItem zone = WindowsTimeZones.TimeZones.Find(z => z.TimeZoneInfo.GetUtcOffset(winter) != z.TimeZoneInfo.GetUtcOffset(summer));
            int employee = AddEmployee(AddType(0, 0, 0, 0, 0, "Never", 0), zone, null, null, 0);

            // The method's offset is compared in hours with the zone's offset at that same local
            // time.
            Assert.Equal(zone.TimeZoneInfo.GetUtcOffset(winter).TotalHours, Employees.GetEmployeeUTCOffsetByLocalDateTime(winter, employee, TestEnv.ConnectionString));
            Assert.Equal(zone.TimeZoneInfo.GetUtcOffset(summer).TotalHours, Employees.GetEmployeeUTCOffsetByLocalDateTime(summer, employee, TestEnv.ConnectionString));
        }

        [Fact]
        public void UTCOffsetByServerTimeGivesTheEmployeesLocalTimeNow()
        {
            // A zone with a non-zero base offset makes a result of 0, as from ignoring the zone,
            // fail.
            TimeZoneItem zone = WindowsTimeZones.TimeZones.Find(z => z.TimeZoneInfo.BaseUtcOffset != TimeSpan.Zero);
            int employee = AddEmployee(AddType(0, 0, 0, 0, 0, "Never", 0), zone, null, null, 0);
            DateTime local = DateTime.MinValue;

            // local is filled through the ref parameter with the employee's current local time.
            double offset = Employees.GetEmployeeUTCOffsetByCurrentServerUTCDateTime(employee, TestEnv.ConnectionString, ref local);

            Assert.Equal(zone.TimeZoneInfo.GetUtcOffset(DateTime.UtcNow).TotalHours, offset);
            // The method reads the clock a moment before the test does, so one minute either way
            // is allowed.
            Assert.InRange((local - DateTime.UtcNow.AddHours(offset)).TotalMinutes, -1, 1);
        }

        [Fact]
        public void MissingTimeZoneRaisesEmployeeTimeZoneMissingException()
        {
            // The time zone is stored as an empty string, inserted directly because AddEmployee
            // always writes a zone name.
            int employee = (int)TestEnv.Scalar("INSERT INTO employee (employee_employeeusername, employee_timezone) VALUES ('nozone', '') RETURNING employee_employee_id");
            DateTime local = DateTime.MinValue;

            // Both offset lookups throw EmployeeTimeZoneMissingException, the one from a local
            // time and the one from server time.
            Assert.Throws<EmployeeTimeZoneMissingException>(() => Employees.GetEmployeeUTCOffsetByLocalDateTime(DateTime.Now, employee, TestEnv.ConnectionString));
            Assert.Throws<EmployeeTimeZoneMissingException>(() => Employees.GetEmployeeUTCOffsetByCurrentServerUTCDateTime(employee, TestEnv.ConnectionString, ref local));
        }
    }
}
