/*
 * Restores a SQL Server database from a backup file by sending RESTORE DATABASE over a connection
 * to master. The restore overwrites any existing database of that name. Failures reach the caller,
 * and the connection is closed in every case.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Valrovio.Database.BackupRestore
{
	public class RestoreDatabase
	{
		public RestoreDatabase()
		{}
        public void Restore(string Server, string Instance, string User, string Password, string BackupFileName, string RestoredDatabaseName)
		{
			SqlConnection Conn = new SqlConnection();
			
			// Connecting to master matters here: SQL Server will not restore over a database this
			// session is using.
			Conn.ConnectionString = Helper.ConnectionString(Server, Instance, "master", User, Password);
			try
			{
				Conn.Open();
				// WITH REPLACE lets the restore overwrite an existing database, even one made from
				// a different backup.
				SqlCommand cmd = new SqlCommand("RESTORE DATABASE @database FROM DISK = @file WITH REPLACE");
				cmd.Parameters.AddWithValue("@database", RestoredDatabaseName);
				cmd.Parameters.AddWithValue("@file", BackupFileName);
				cmd.CommandType = CommandType.Text;
				cmd.Connection = Conn;
				SqlDataReader rdr = cmd.ExecuteReader();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				Conn.Close();
			}
		}
	}
}
