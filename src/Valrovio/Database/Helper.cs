using System;
using System.Data;
using System.Data.SqlClient;

namespace Valrovio.Database
{
	public class Helper
	{
		public Helper()
		{		}

		public static string ConnectionString (string ServerName,  string InstanceName,	string Database, string User, string Password)
		{
			if(InstanceName != null && InstanceName != "")
				InstanceName = "\\" + InstanceName;
            return "SERVER=tcp:" + ServerName + InstanceName + ";" + "DATABASE=" + Database + ";User ID=" + User + ";Pwd=" + Password;
		}

		public static bool VerifyDBConnection(string ConnectionString) {
			bool retval=false;
			// Create new SqlConnection object
			SqlConnection con=new SqlConnection();
	
			// Assign connection string passed in
			con.ConnectionString = ConnectionString;
			// Create new SqlCommand object
			SqlCommand cmd=new SqlCommand("SELECT getdate() as dateverify",con);
			
			// Try to open the connection
			try
			{
				con.Open();
			}
			catch
			{
				retval=false;
				return retval;
			}

			// try to get server time
			try
			{
				// Create new data reader
				SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
				// Called to read initial record
				if(reader.Read()) retval=true;
				// Close the reader
				reader.Close();
			}
			catch(Exception)
			{
				retval=false;
			}
			finally
			{
				// Close connection
				con.Close();
			}
			return retval;
		}
	}
}
