/*
 * Writes a full backup of one SQL Server database to a file by sending BACKUP DATABASE over a
 * connection to master. Helper.ConnectionString builds that connection from the server, instance
 * and login. Failures reach the caller, and the connection is closed in every case.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Valrovio.Database.BackupRestore
{
	public class BackupDatabase
	{
		public BackupDatabase()
		{}
        public void Backup(string Server, string Instance, string User, string Password, string BackupFileName, string DatabaseToBackup)
		{
			SqlConnection Conn = new SqlConnection();
			
			Conn.ConnectionString = Helper.ConnectionString(Server, Instance, "master", User, Password);
			try
			{
				Conn.Open();
				// The database name and file are bound as parameters. BackupFileName is a path on
				// the SQL Server machine, not on the caller's machine.
				SqlCommand cmd = new SqlCommand("BACKUP DATABASE @database TO DISK = @file");
				cmd.Parameters.AddWithValue("@database", DatabaseToBackup);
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
