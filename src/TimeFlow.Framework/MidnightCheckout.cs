using System.Data.SqlClient;
using Valrovio.Framework.Helper.DateTimeHelper.TimeZoneHelper;
using System;


namespace TimeFlow.Framework
{
	/// <summary>
	/// MidnightCheckout Class
	/// </summary>
	public class MidnightCheckout
	{
		/// <summary>
		/// Run the midnight checkout for the employees of a time zone.
		/// </summary>
		/// <param name="sqlconnectionstring">server and database connection string</param>
		/// <param name="timezone">the intended time zone object</param>
		/// <param name="dtTimeZoneLocalTime">the intended time zone local date and time</param>
		/// <param name="timezoneutcoffset">the intended time zone utc time offset</param>
		public static void RunMidnightCheckout(string sqlconnectionstring, TimeZoneItem timezone, System.DateTime dtTimeZoneLocalTime, double timezoneutcoffset)
		{
			SqlConnection SqlConn = new SqlConnection(sqlconnectionstring);

			try
			{

				// The stored procedure receives the zone name, local time and offset. The checkout
				// rules themselves live in the database.
				SqlCommand command = new SqlCommand("sp_midnightcheckout", SqlConn)
				{
					CommandType = System.Data.CommandType.StoredProcedure,
					Parameters = { new SqlParameter("@timezone", timezone.StandardName),
                                   new SqlParameter("@localtime", dtTimeZoneLocalTime),
                                   new SqlParameter("@timezoneutcoffset", timezoneutcoffset)
                                 }
				};

				SqlConn.Open();
				command.ExecuteNonQuery();

				command.Dispose();

			}
			catch(Exception ex) {
				// Rethrowing this way resets the exception's stack trace to this method.
				throw ex;	
			}
			finally
			{
				// The finally block closes the connection even when the procedure fails.
				SqlConn.Close();
				SqlConn.Dispose();
			}
		}
	}
}
