/*
 * Runs daily leave accruals for the employees of one time zone, for three separate balances:
 * vacation, sick leave and holidays. RunAccruals reads the fiscal-year start from configuration,
 * streams the joined employee and employee-type rows on one connection, and hands each row to the
 * three Update methods in turn, which write through a second connection that is already open. Each
 * Update method replays the days since its last accrual date one by one, applying a start-at
 * balance, periodic accruals and a carry-over trim on the reset day. It then caps the balance and
 * saves it only when one of those steps fired.
 */
using System.Data.SqlClient;
using System;
using Valrovio.Database;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;

namespace TimeFlow.Framework
{
	/// <summary>
	/// Accruals Class
	/// </summary>
	public class Accruals
	{
		/// <summary>
		/// Run vacation, sick leave and holiday accruals for the employees of a time zone.
		/// </summary>
		/// <param name="sqlconnectionstring">server and database connection string</param>
		/// <param name="timezone">server timezone object</param>      
		/// <param name="dtTimeZoneLocalTime">timezone local time</param>
		public static void RunAccruals(string sqlconnectionstring, TimeZoneItem timezone, System.DateTime dtTimeZoneLocalTime)
		{
			try
			{
				// Fiscal day and month come from the configuration table as text and go through
				// int.Parse, so a non-numeric value throws here and is wrapped by the outer catch.
				int day = int.Parse(Lookup.DLookup("configuration_configurationvalue", "configuration", "configuration_configurationkey = 'fiscalday'", sqlconnectionstring, "1").ToString());
				int month = int.Parse(Lookup.DLookup("configuration_configurationvalue", "configuration", "configuration_configurationkey = 'fiscalmonth'", sqlconnectionstring, "1").ToString());

				int year = dtTimeZoneLocalTime.Year;
				// The fiscal start is always placed in the year of the time zone's local date,
				// even if that day has already passed. An impossible day and month pair, such as
				// 31 and 2, makes this constructor throw.
				System.DateTime m_dtFiscal = new System.DateTime(year, month, day);

				// Two connections are needed because a connection with an open SqlDataReader
				// cannot run another command, and the update commands run while the reader is
				// still open.
				SqlConnection SqlConn = new SqlConnection(sqlconnectionstring);
				SqlConnection SqlConnUpdate = new SqlConnection(sqlconnectionstring);
				SqlDataReader spdrAccrued = null;

				SqlCommand command = new SqlCommand(
					"select employee_employee_id, employee_employeeusername, employee_vacationlastprocessed, employeetype_vacationcarryoverbalance, employeetype_holidaysaccruelimit, employeetype_holidaysresetaccrual, employee_holidays, employeetype_holidaysaccrueevery, employeetype_holidaysdaystoaccrue, employeetype_holidaysstartafter, employeetype_holidaysstartat, employeetype_accrueholidays, employeetype_sickleaveaccruelimit, employeetype_sickleaveresetaccrual, employee_sickdays, employeetype_sickleaveaccrueevery, employee_employeedatehired, employeetype_sickleavedaystoaccrue,employeetype_sickleavestartafter, employeetype_vacationstartat, employeetype_accruesickleave,employeetype_vacationaccruelimit, employeetype_vacationsstartafter, employeetype_vacationresetaccrual, employee_vacationdays, employeetype_vacationaccrueevery, employeetype_vacationdaystoaccrue,employeetype_accruevacations,employeetype_vacationsstartafter,employee.employee_vacationlastaccrualdate as employee_vacationlastaccruedon, employee.employee_sickleavelastaccrualdate as employee_sickleavelastaccruedon,  employeetype_sickleavestartat, employee.employee_holidayslastaccrualdate as employee_holidayslastaccruedon, employeetype_sickleavecarryoverbalance, employeetype_holidayscarryoverbalance from employee INNER JOIN employeetype ON employee.employee_employeetype_id = employeetype.employeetype_id where employee_timezone = @timezone", SqlConn);
				// Employees are matched on the time zone's standard name, which is the same text
				// the Employees class passes to FindSystemTimeZoneByStandardName.
				command.Parameters.AddWithValue("@timezone", timezone.StandardName);

				try
				{
					SqlConn.Open();
					SqlConnUpdate.Open();
					spdrAccrued = command.ExecuteReader();
					while (spdrAccrued.Read())
					{
						try
						{
							int employeeid = (int)spdrAccrued["employee_employee_id"];

							// All three calls read the same current reader row and write separate
							// columns, so their order does not change the results. Each one
							// returns early when its leave type is switched off or the hire date
							// is null.
							Accruals.UpdateVacationDays(spdrAccrued, employeeid, SqlConnUpdate, dtTimeZoneLocalTime, m_dtFiscal);
							Accruals.UpdateSickDays(spdrAccrued, employeeid, SqlConnUpdate, dtTimeZoneLocalTime, m_dtFiscal);
							Accruals.UpdateHolidays(spdrAccrued, employeeid, SqlConnUpdate, dtTimeZoneLocalTime, m_dtFiscal);
						}
						catch (Exception e1)
						{
							// Every column of the failing row is dumped into the message. Throwing
							// here leaves the while loop, so the employees after this one are not
							// processed in this run.
							System.Text.StringBuilder SB = new System.Text.StringBuilder(1024);
							for (int i = 0; i < spdrAccrued.FieldCount; i++)
							{
								SB.AppendLine(string.Format("{0}:{1}", spdrAccrued.GetName(i), spdrAccrued[i]));

							}
							throw new System.Exception(string.Format("Failed during accruals update for employee id/username:{0}/{1} processing error:{2}\n{3}\n{4}\n{5}", spdrAccrued["employee_employee_id"], spdrAccrued["employee_employeeusername"], e1.Message, e1.Source, e1.StackTrace, SB.ToString()));

						}
					}
				}
				catch (System.Exception Ex2)
				{
					// Only the message is carried forward to the outer catch, which adds its own
					// Source and StackTrace.
					throw new System.Exception(Ex2.Message);
				}
				finally
				{
					// The reader is closed before its connection. The update connection is closed
					// here as well, so no updates can run after the loop ends.
					if (spdrAccrued != null)
					{
						spdrAccrued.Close();
					}
					SqlConnUpdate.Close();
					SqlConn.Close();
				}
			}
			catch (System.Exception Ex1)
			{
				// Any failure, including a configuration parse error or a connection failure,
				// reaches the caller as a plain Exception with the text of the inner error.
				throw new System.Exception(string.Format("The following exception was raised RunAccruals:{0}\n{1}\n{2}", Ex1.Message, Ex1.Source, Ex1.StackTrace));
			}
		}

		/// <summary>
		/// Update user's vacation days.
		/// </summary>
		/// <param name="sqlDataReader">accrual sql data reader</param>
		/// <param name="employeeid">employee id in question</param>
		/// <param name="dtTimeZoneLocalTime">timezone local date and time</param>
		/// <param name="m_dtFiscal">fiscal year start</param>
		/// <param name="sqlConnUpdate">opened sql connection reference</param>
		public static double UpdateVacationDays(SqlDataReader sqlDataReader, int employeeid, SqlConnection sqlConnUpdate, System.DateTime dtTimeZoneLocalTime, System.DateTime m_dtFiscal)
		{
			// If the reset period text matches none of the three options, reseton keeps this
			// default of 1 January of year 1, which no day in the loop can equal, so no carry-over
			// trim happens.
			System.DateTime reseton = new System.DateTime();
			System.DateTime last;
			double result = 0;

			try
			{
				//get vacation accrual values
				bool accruevacations = (bool)sqlDataReader["employeetype_accruevacations"];
				string accrualresetperiod = (string)sqlDataReader["employeetype_vacationresetaccrual"];
				double startafter = (double)sqlDataReader["employeetype_vacationsstartafter"];
				double accruals = (double)sqlDataReader["employeetype_vacationdaystoaccrue"];
				double everydays = (double)sqlDataReader["employeetype_vacationaccrueevery"];
				double currentbalance = (double)sqlDataReader["employee_vacationdays"];
				double startat = (double)sqlDataReader["employeetype_vacationstartat"];
				double carryoverbalance = (double)sqlDataReader["employeetype_vacationcarryoverbalance"];
				double accruelimit = (double)sqlDataReader["employeetype_vacationaccruelimit"];


				// The typed reads above run first, so a DBNull in any of those columns throws an
				// InvalidCastException even when accruals are switched off.
				if (accruevacations == false || (sqlDataReader["employee_employeedatehired"] == System.DBNull.Value))
				{
					return 0;
				}

				System.DateTime datehired = (System.DateTime)sqlDataReader["employee_employeedatehired"];

				//get last process date
				last = datehired.Date;

				// The comparisons are exact and case-sensitive after trimming, so the stored text
				// must match one of these three values.
				if (accrualresetperiod.Trim() == "Every Fiscal Year")
				{
					reseton = m_dtFiscal;
				}
				else if (accrualresetperiod.Trim() == "Based on Date Hired")
				{
					// Builds the hire anniversary inside the current fiscal-year date. A 29
					// February hire falls on 28 February when that year is not a leap year.
					reseton = datehired.Date.AddYears(m_dtFiscal.Year - datehired.Year);
				}
				else if (accrualresetperiod.Trim() == "Never")
				{
					// "Never" skips only the carry-over reset: no day of the run matches.
					reseton = System.DateTime.MaxValue;
				}


				double preservestartafterdays = startafter;
				bool firstaccrualdone = false;
				System.DateTime dt1stVacationAccrual;

				// With no saved accrual date, the replay starts the day after hire. For example,
				// with a hire on 10 Jan 2020 and startafter 90, the start-at day is 9 Apr 2020,
				// the hire date plus 90.
				if (sqlDataReader["employee_vacationlastaccruedon"] == System.DBNull.Value)
				{
					//start after date days
					preservestartafterdays = startafter;
					// This first due date is hire plus one plus startafter, but it is replaced
					// when the start-at day is reached. With startafter 0, the start-at day is the
					// hire day itself, which the loop never visits, so the first regular accrual
					// falls on the day after hire.
					dt1stVacationAccrual = last.AddDays(1).AddDays(preservestartafterdays);
					firstaccrualdone = false;

				}
				else
				{
					//continue to process
					last = (System.DateTime)sqlDataReader["employee_vacationlastaccruedon"];
					// Once a first accrual exists, startafter no longer applies and the next
					// accrual is due everydays after the saved date. For example, if the last
					// accrual was 1 Mar and everydays is 14, the next one is due 15 Mar.
					preservestartafterdays = 0;
					dt1stVacationAccrual = last.AddDays(everydays);
					firstaccrualdone = true;

				}

				//get days past
				int daysPast = dtTimeZoneLocalTime.Date.Subtract(last).Days;

				//daily accrual calculation per day loop
				bool performupdate = false;
				// The replay covers the day after last up to and including today's local date.
				// When last is today or later, daysPast is zero or negative and the loop does not
				// run.
				System.DateTime calculationtodate = last.AddDays(1);
				for (int i = 1; i <= daysPast; i++)
				{
					// On the start-at day the balance is replaced, not increased, and the accrual
					// schedule restarts from that day.
					if ((calculationtodate == datehired.Date.AddDays(preservestartafterdays)) && firstaccrualdone == false)
					{
						//vacantion start at accrual
						currentbalance = startat;
						last = calculationtodate;
						firstaccrualdone = true;
						performupdate = true;
						dt1stVacationAccrual = last.AddDays(everydays);
					}
					else
					{
						//regular vacation accruals update
						if (dt1stVacationAccrual.Date == calculationtodate.Date)
						{
							// Balances are doubles, so fractional accrual amounts add up exactly
							// as stored. For example, a balance of 5 plus 1.25 per period over two
							// due dates gives 7.5.
							currentbalance += accruals;
							dt1stVacationAccrual = dt1stVacationAccrual.AddDays(everydays);
							last = calculationtodate;
							performupdate = true;
						}

						//adjust vacation balance to be within the carry over balance amount
						if (calculationtodate.Date == reseton.Date && firstaccrualdone == true)
						{
							// The trim runs after any accrual on the same day, so an accrual that
							// falls on the reset day is counted before the balance is cut to the
							// carry-over amount. Because last moves to the reset day, the next run
							// schedules its first accrual everydays after that day.
							currentbalance = Math.Min(currentbalance, carryoverbalance);
							last = calculationtodate;
							firstaccrualdone = true;
							performupdate = true;
						}
					}



					calculationtodate = calculationtodate.AddDays(1);
				}

				// reseton is reused to carry the full run time, including the time of day, into
				// the lastprocessed column.
				reseton = dtTimeZoneLocalTime;

				// A limit of 0 means no cap. The cap is applied once to the final balance, not on
				// each replayed day.
				if (accruelimit != 0)
				{
					//cap at accrual limit
					currentbalance = Math.Min(currentbalance, accruelimit);
				}

				// If no accrual, start-at or trim step fired, nothing is written. That includes
				// the lastprocessed time, and so does the cap applied above.
				if (performupdate == true)
				{
					SqlCommand command = new SqlCommand(
						"update employee set " +
						"employee_vacationdays = @balance, " +
						"employee_vacationlastaccrualdate = @lastaccrual, " +
						"employee_vacationlastprocessed = @lastprocessed " +
						"where employee_employee_id = @employeeid", sqlConnUpdate);
					command.Parameters.AddWithValue("@balance", currentbalance);
					// last holds the date of the latest step that fired, which becomes the
					// starting point of the next run.
					command.Parameters.AddWithValue("@lastaccrual", last);
					command.Parameters.AddWithValue("@lastprocessed", reseton);
					command.Parameters.AddWithValue("@employeeid", employeeid);

					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				// Cast failures on reader columns and SQL errors from the update both surface
				// here, wrapped with this method's name.
				throw new Exception(string.Format("The following exception was raised UpdateVacationDays:{0}\n{1}\n{2}", ex.Message, ex.Source, ex.StackTrace));
			}

			return result;
		}
		/// <summary>
		/// Update user's sick leave days.
		/// </summary>
		/// <param name="sqlDataReader">sql data reader from accruals</param>
		/// <param name="employeeid">employee Id in question</param>
		/// <param name="dtTimeZoneLocalTime">timezone local date and time</param>
		/// <param name="m_dtFiscal">fiscal year start</param>
		/// <param name="sqlConnUpdate">opened sql connection reference</param>
		public static double UpdateSickDays(SqlDataReader sqlDataReader, int employeeid, SqlConnection sqlConnUpdate, System.DateTime dtTimeZoneLocalTime, System.DateTime m_dtFiscal)
		{
			// The steps below mirror UpdateVacationDays, using the sick-leave columns and the
			// employee_sickdays balance.
			System.DateTime reseton = new System.DateTime();
			System.DateTime last;
			double result = 0;

			try
			{
				//get sick leave accrual values
				bool accruesick = (bool)sqlDataReader["employeetype_accruesickleave"];
				string accrualresetperiod = (string)sqlDataReader["employeetype_sickleaveresetaccrual"];
				double startafter = (double)sqlDataReader["employeetype_sickleavestartafter"];
				double accruals = (double)sqlDataReader["employeetype_sickleavedaystoaccrue"];
				double everydays = (double)sqlDataReader["employeetype_sickleaveaccrueevery"];
				double currentbalance = (double)sqlDataReader["employee_sickdays"];
				double startat = (double)sqlDataReader["employeetype_sickleavestartat"];
				double carryoverbalance = (double)sqlDataReader["employeetype_sickleavecarryoverbalance"];
				double accruelimit = (double)sqlDataReader["employeetype_sickleaveaccruelimit"];
				// A hire date that is missing turns off sick-leave accruals for the employee, just
				// as it does for vacation.
				if (accruesick == false || (sqlDataReader["employee_employeedatehired"] == System.DBNull.Value))
				{
					return 0;
				}

				System.DateTime datehired = (System.DateTime)sqlDataReader["employee_employeedatehired"];

				//get last process date
				last = datehired.Date;

				if (accrualresetperiod.Trim() == "Every Fiscal Year")
				{
					reseton = m_dtFiscal;
				}
				else if (accrualresetperiod.Trim() == "Based on Date Hired")
				{
					reseton = datehired.Date.AddYears(m_dtFiscal.Year - datehired.Year);
				}
				else if (accrualresetperiod.Trim() == "Never")
				{
					reseton = System.DateTime.MaxValue;
				}


				double preservestartafterdays = startafter;
				bool firstaccrualdone = false;
				System.DateTime dt1stSickLeaveAccrual;

				// The saved sick-leave accrual date is tracked apart from the vacation one, so the
				// two balances can be at different points in their schedules.
				if (sqlDataReader["employee_sickleavelastaccruedon"] == System.DBNull.Value)
				{
					//start after date days
					preservestartafterdays = startafter;
					dt1stSickLeaveAccrual = last.AddDays(1).AddDays(preservestartafterdays);
					firstaccrualdone = false;

				}
				else
				{
					//continue to process
					last = (System.DateTime)sqlDataReader["employee_sickleavelastaccruedon"];
					preservestartafterdays = 0;
					dt1stSickLeaveAccrual = last.AddDays(everydays);
					firstaccrualdone = true;

				}

				//get days past
				int daysPast = dtTimeZoneLocalTime.Date.Subtract(last).Days;

				//daily accrual calculation per day loop
				bool performupdate = false;
				// This replay starts from the sick-leave last accrual date, so its days can differ
				// from the vacation loop for the same employee.
				System.DateTime calculationtodate = last.AddDays(1);
				for (int i = 1; i <= daysPast; i++)
				{
					if ((calculationtodate == datehired.Date.AddDays(preservestartafterdays)) && firstaccrualdone == false)
					{
						//sick leave start at accrual
						currentbalance = startat;
						last = calculationtodate;
						firstaccrualdone = true;
						performupdate = true;
						dt1stSickLeaveAccrual = last.AddDays(everydays);
					}
					else
					{
						//regular sick leave accruals update
						if (dt1stSickLeaveAccrual.Date == calculationtodate.Date)
						{
							currentbalance += accruals;
							dt1stSickLeaveAccrual = dt1stSickLeaveAccrual.AddDays(everydays);
							last = calculationtodate;
							performupdate = true;
						}

						//adjust sick leave balance to be within the carry over balance amount
						if (calculationtodate.Date == reseton.Date && firstaccrualdone == true)
						{
							// A carry-over amount larger than the balance leaves the balance
							// unchanged, yet the day still counts as an update and moves last
							// forward.
							currentbalance = Math.Min(currentbalance, carryoverbalance);
							last = calculationtodate;
							firstaccrualdone = true;
							performupdate = true;
						}

					}



					calculationtodate = calculationtodate.AddDays(1);
				}

				reseton = dtTimeZoneLocalTime;

				// The sick-leave cap follows the same rule as vacation, where a limit of 0 leaves
				// the balance uncapped.
				if (accruelimit != 0)
				{
					//cap at accrual limit
					currentbalance = Math.Min(currentbalance, accruelimit);
				}

				if (performupdate == true)
				{
					// Only the sick-leave columns of the employee row are written, so this update
					// does not conflict with the vacation and holiday updates made for the same
					// row.
					SqlCommand command = new SqlCommand(
						"update employee set " +
						"employee_sickdays = @balance, " +
						"employee_sickleavelastaccrualdate = @lastaccrual, " +
						"employee_sickleavelastprocessed = @lastprocessed " +
						"where employee_employee_id = @employeeid", sqlConnUpdate);
					command.Parameters.AddWithValue("@balance", currentbalance);
					command.Parameters.AddWithValue("@lastaccrual", last);
					command.Parameters.AddWithValue("@lastprocessed", reseton);
					command.Parameters.AddWithValue("@employeeid", employeeid);

					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				// The method name in this message differs from the C# method name, which matters
				// when searching logs.
				throw new Exception(string.Format("The following exception was raised UpdateSickleaveDays:{0}\n{1}\n{2}", ex.Message, ex.Source, ex.StackTrace));
			}

			return result;
		}
		/// <summary>
		/// Update user's holiday leave days.
		/// </summary>
		/// <param name="sqlDataReader">sql data reader from accruals</param>
		/// <param name="employeeid">employee Id in question</param>
		/// <param name="dtTimeZoneLocalTime">timezone local date and time</param>
		/// <param name="m_dtFiscal">fiscal year start</param>
		/// <param name="sqlConnUpdate">opened sql connection reference</param>
		public static double UpdateHolidays(SqlDataReader sqlDataReader, int employeeid, SqlConnection sqlConnUpdate, System.DateTime dtTimeZoneLocalTime, System.DateTime m_dtFiscal)
		{
			// The holiday balance goes through the same daily replay as vacation, using the
			// holidays columns of the employee type.
			double result = 0;
			System.DateTime reseton = new System.DateTime();
			System.DateTime last;

			try
			{
				//get holiday accrual values
				bool accrueholidays = (bool)sqlDataReader["employeetype_accrueholidays"];
				string accrualresetperiod = (string)sqlDataReader["employeetype_holidaysresetaccrual"];
				double startafter = (double)sqlDataReader["employeetype_holidaysstartafter"];
				double accruals = (double)sqlDataReader["employeetype_holidaysdaystoaccrue"];
				double everydays = (double)sqlDataReader["employeetype_holidaysaccrueevery"];
				double currentbalance = (double)sqlDataReader["employee_holidays"];
				double startat = (double)sqlDataReader["employeetype_holidaysstartat"];
				double carryoverbalance = (double)sqlDataReader["employeetype_holidayscarryoverbalance"];
				double accruelimit = (double)sqlDataReader["employeetype_holidaysaccruelimit"];

				if (accrueholidays == false || (sqlDataReader["employee_employeedatehired"] == System.DBNull.Value))
				{
					return 0;
				}

				System.DateTime datehired = (System.DateTime)sqlDataReader["employee_employeedatehired"];

				//get last process date
				last = datehired.Date;

				if (accrualresetperiod.Trim() == "Every Fiscal Year")
				{
					reseton = m_dtFiscal;
				}
				else if (accrualresetperiod.Trim() == "Based on Date Hired")
				{
					reseton = datehired.Date.AddYears(m_dtFiscal.Year - datehired.Year);
				}
				else if (accrualresetperiod.Trim() == "Never")
				{
					reseton = System.DateTime.MaxValue;
				}


				double preservestartafterdays = startafter;
				bool firstaccrualdone = false;
				System.DateTime dt1stHolidayAccrual;

				// The employee_holidayslastaccruedon alias comes from the holidays last accrual
				// date column selected in RunAccruals.
				if (sqlDataReader["employee_holidayslastaccruedon"] == System.DBNull.Value)
				{
					//start after date days
					preservestartafterdays = startafter;
					dt1stHolidayAccrual = last.AddDays(1).AddDays(preservestartafterdays);
					firstaccrualdone = false;
				}
				else
				{
					//continue to process
					last = (System.DateTime)sqlDataReader["employee_holidayslastaccruedon"];
					preservestartafterdays = 0;
					dt1stHolidayAccrual = last.AddDays(everydays);
					firstaccrualdone = true;
				}

				//get days past
				int daysPast = dtTimeZoneLocalTime.Date.Subtract(last).Days;

				//daily accrual calculation per day loop
				bool performupdate = false;
				System.DateTime calculationtodate = last.AddDays(1);
				for (int i = 1; i <= daysPast; i++)
				{
					// The start-at check is done before the regular accrual check on each day, so
					// a regular accrual due on the start-at day is not added that day.
					if ((calculationtodate == datehired.Date.AddDays(preservestartafterdays)) && firstaccrualdone == false)
					{
						//holiday start at accrual
						currentbalance = startat;
						last = calculationtodate;
						firstaccrualdone = true;
						performupdate = true;
						dt1stHolidayAccrual = last.AddDays(everydays);
					}
					else
					{
						//regular holiday accruals update
						if (dt1stHolidayAccrual.Date == calculationtodate.Date)
						{
							currentbalance += accruals;
							dt1stHolidayAccrual = dt1stHolidayAccrual.AddDays(everydays);
							last = calculationtodate;
							performupdate = true;
						}

						//adjust holiday balance to be within the carry over balance amount
						if (calculationtodate.Date == reseton.Date && firstaccrualdone == true)
						{
							// With the Never period the reset date is DateTime.MaxValue, which the
							// replayed days never reach, so holiday balances are only limited by
							// the final cap.
							currentbalance = Math.Min(currentbalance, carryoverbalance);
							last = calculationtodate;
							firstaccrualdone = true;
							performupdate = true;
						}
					}



					calculationtodate = calculationtodate.AddDays(1);
				}

				// The holiday lastprocessed value is the same run time that RunAccruals passed to
				// the vacation and sick-leave updates.
				reseton = dtTimeZoneLocalTime;

				if (accruelimit != 0)
				{
					//cap at accrual limit
					currentbalance = Math.Min(currentbalance, accruelimit);
				}

				if (performupdate == true)
				{
					// This statement runs on SqlConnUpdate while the reader stays open on the
					// other connection.
					SqlCommand command = new SqlCommand(
						"update employee set " +
						"employee_holidays = @balance, " +
						"employee_holidayslastaccrualdate = @lastaccrual, " +
						"employee_holidayslastprocessed = @lastprocessed " +
						"where employee_employee_id = @employeeid", sqlConnUpdate);
					command.Parameters.AddWithValue("@balance", currentbalance);
					command.Parameters.AddWithValue("@lastaccrual", last);
					command.Parameters.AddWithValue("@lastprocessed", reseton);
					command.Parameters.AddWithValue("@employeeid", employeeid);

					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				// The wrapped text includes the inner stack trace, and RunAccruals wraps it again
				// with the row dump.
				throw new Exception(string.Format("The following exception was raised UpdateHolidays:{0}\n{1}\n{2}", ex.Message, ex.Source, ex.StackTrace));
			}

			return result;
		}
	}
}
