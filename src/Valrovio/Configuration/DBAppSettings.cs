using System;
using System.Windows.Forms;
using System.Data;

using System.Data.SqlClient;

namespace Valrovio.Configuration
{
	/// <summary>
	/// Use this class to gets settings from a database table. Table must contain two columns
	/// <key,value> of type varchar. 
	/// </summary>
	public class DBAppSettings
	{
		private SqlConnection sqlConn;

		/// <summary>
		/// Constructor for the DBAppSettings class
		/// </summary>
		/// <param name="strServer">Database server</param>
		/// <param name="strDatabase">Database name</param>
		/// <param name="strUsername">Database user</param>
		/// <param name="strPassword">Database password</param>
		public DBAppSettings(string strServer, string strDatabase, string strUsername, string strPassword) 
		{
			sqlConn = new SqlConnection();
			sqlConn.ConnectionString = "SERVER=" + strServer + ";DATABASE=" + strDatabase + ";User ID=" + strUsername + ";Pwd=" + strPassword ;

		}
		public DBAppSettings(string ConnectionString)
		{
			sqlConn = new System.Data.SqlClient.SqlConnection();
			sqlConn.ConnectionString = ConnectionString;
		}

		public DBAppSettings(string strServer, string strInstance, string strDatabase, string strUsername, string strPassword) 
		{
			sqlConn = new SqlConnection();
			sqlConn.ConnectionString = "SERVER=" + strServer + @"\" + strInstance + ";DATABASE=" + strDatabase + ";User ID=" + strUsername + ";Pwd=" + strPassword ;

		}

		/// <summary>
		/// Gets a value in the database table based on key.
		/// </summary>
		/// <param name="key">Key of a value.</param>
		/// <param name="strDefault">Default value returned when the key does not exist.</param>
		/// <returns>A string based on key.</returns>
		public string GetSetting(string strKey, string strDefault)
		{

			SqlDataReader sqlReader;
			SqlCommand sqlCmd;
			string strRetVal = strDefault;

			sqlCmd = new SqlCommand("SELECT configuration_configurationvalue FROM configuration where configuration_configurationkey = @key", sqlConn);
			sqlCmd.Parameters.AddWithValue("@key", strKey ?? string.Empty);

			try
			{
				sqlConn.Open();
			}
			catch (Exception e)
			{
				throw e;
			}

			try
			{
				sqlReader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);

				if (sqlReader.Read())
				{
					strRetVal = sqlReader["configuration_configurationvalue"].ToString();
				}

				sqlReader.Close();

			} 
			catch (Exception ex)
			{
				throw ex;				
			}
			finally
			{
				sqlConn.Close();
			}
	
			return strRetVal;

		}// end of GetSetting


		/// <summary>
		/// Sets a value in the database table based on key.
		/// </summary>
		/// <param name="key">Key of the value to set.</param>
		/// <param name="val">Value to use for the key.</param>
		/// <returns>True if value was saved. False if not.</returns>
		public bool SaveSetting(string strKey, string strVal) 
		{

			SqlDataReader sqlReader;
			SqlCommand sqlCmd;
			bool bReturnOperation = false;

			sqlCmd = new SqlCommand("SELECT configuration_configurationvalue FROM configuration where configuration_configurationkey = @key", sqlConn);
			sqlCmd.Parameters.AddWithValue("@key", strKey ?? string.Empty);

			try
			{
				sqlConn.Open();
			}
			catch (Exception e)
			{
				throw e;
			}

			try
			{
				sqlReader = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);

				// Record exists so update
				if (sqlReader.Read())
				{
					sqlConn.Close();
					sqlConn.Open();
					sqlCmd = new SqlCommand("UPDATE configuration SET configuration_configurationvalue = @value WHERE configuration_configurationkey = @key", sqlConn);
					sqlCmd.Parameters.AddWithValue("@value", strVal ?? string.Empty);
					sqlCmd.Parameters.AddWithValue("@key", strKey ?? string.Empty);
					bReturnOperation = (sqlCmd.ExecuteNonQuery() > 0);
				}
				// Record does not exist so insert
				else 
				{
					sqlConn.Close();
					sqlConn.Open();
					sqlCmd = new SqlCommand("INSERT INTO configuration( configuration_configurationkey, configuration_configurationvalue) VALUES (@key, @value)", sqlConn);
					sqlCmd.Parameters.AddWithValue("@key", strKey ?? string.Empty);
					sqlCmd.Parameters.AddWithValue("@value", strVal ?? string.Empty);
                    bReturnOperation = (sqlCmd.ExecuteNonQuery() > 0);
				}

				sqlReader.Close();

			} 
			catch (Exception ex)
			{
				throw ex;				
			}
			finally 
			{
				sqlConn.Close();
			}

			return bReturnOperation;

        } // End of SaveSetting()


		/// <summary>
		/// Deletes a value from the database table based on key.
		/// </summary>
		/// <param name="key">Key of a value in the database table.</param>
		/// <returns>True if value was deleted. False if not.</returns>
		public bool DeleteSetting(string strKey) 
		{
			SqlCommand sqlCmd;
			bool bReturn = false;

			sqlCmd = new SqlCommand("DELETE FROM configuration where configuration_configurationkey = @key", sqlConn);
			sqlCmd.Parameters.AddWithValue("@key", strKey ?? string.Empty);

			try
			{
				sqlConn.Open();
                bReturn = (sqlCmd.ExecuteNonQuery() > 0);
			}
			catch (Exception ex)
			{
				throw ex;				
			}
			finally 
			{
                sqlConn.Close();
			}

			return bReturn;

		}// end of DeleteSetting()

	}// End of Class Settings
}
