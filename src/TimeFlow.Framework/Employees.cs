using System;
using System.Data;
using Valrovio.Database;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;


namespace TimeFlow.Framework
{
	/// <summary>
	/// Employee class handle any employee process such as employee calculations, employee status
	/// </summary>
	public class Employees
	{
		/// <summary>
		/// get employee UTC offset based on employee local time and employee ID
		/// </summary>
		/// <param name="LocalTime">local time</param>
		/// <param name="EmployeeId">employee ID</param>
		/// <param name="ConnectionString"></param>
		/// <returns>number of hours offset from UTC</returns>
		public static double GetEmployeeUTCOffsetByLocalDateTime(DateTime LocalTime, int EmployeeId, string ConnectionString) {
			DataTable dt = Lookup.DLookupDataTable("getutcdate() as ServerUTCDateTime, getdate() as ServerLocalDateTime, employee_timezone", "employee", "employee_employee_id = " + EmployeeId.ToString(), ConnectionString);
			// Rows[0] throws when the employee id has no row, and the string cast throws on a
			// database null. Only an empty string reaches the missing time-zone exception.
			string _timezone = (string)dt.Rows[0]["employee_timezone"];

			if (string.IsNullOrEmpty(_timezone)) {
				throw new EmployeeTimeZoneMissingException("Time Zone missing for employee id : " + EmployeeId.ToString());
			}

			TimeZoneItem employeetimezone = WindowsTimeZones.FindSystemTimeZoneByStandardName(_timezone);
			// The offset follows daylight saving in effect at the given local time, so it can
			// differ within the same zone. For example, it can be -5 or -4.
			return WindowsTimeZones.GetUTCOffsetByLocal(LocalTime, employeetimezone).TotalHours;
		}

		/// <summary>
		/// get employee UTC offset based on employee ID and current server UTC time
		/// </summary>
		/// <param name="EmployeeId">employee ID</param>
		/// <param name="ConnectionString"></param>
		/// <param name="EmployeesLocalTime">employees local time equivalent current server time in employee timezone</param>
		/// <returns>number of hours offset from UTC</returns>
		public static double GetEmployeeUTCOffsetByCurrentServerUTCDateTime(int EmployeeId, string ConnectionString, ref DateTime EmployeesLocalTime)
		{
			double offset = 0;

			DataTable dt = Lookup.DLookupDataTable("getutcdate() as ServerUTCDateTime, getdate() as ServerLocalDateTime, employee_timezone", "employee", "employee_employee_id = " + EmployeeId.ToString(), ConnectionString);
			// Re-wraps the server UTC value with Kind Utc so the offset lookup treats it as UTC
			// and not server-local time.
			DateTime ServerTime = new DateTime(((DateTime)dt.Rows[0]["ServerUTCDateTime"]).Ticks, DateTimeKind.Utc);
			string _timezone = (string)dt.Rows[0]["employee_timezone"];

			if (string.IsNullOrEmpty(_timezone)) {
				throw new EmployeeTimeZoneMissingException("Time Zone missing for employee id : " + EmployeeId.ToString());
			}

			TimeZoneItem employeetimezone = WindowsTimeZones.FindSystemTimeZoneByStandardName(_timezone);
			offset = WindowsTimeZones.GetUTCOffset(ServerTime, employeetimezone).TotalHours;
			// Local time is UTC plus the offset. For example, 12:00 UTC with an offset of -5 gives
			// 07:00.
			EmployeesLocalTime = ServerTime.AddHours(offset);

			return offset;
		}
	}
}
