/*
 * Opens a SQL Server connection on a separate worker thread and reports the result through the
 * connectcompletehandler event. AsyncOpen sets the connecting flag and starts a thread that runs
 * Open, which tries the connection and, on failure, retries once with pooling disabled before
 * raising the event with ConnectSucceeded set. While that flag is set, a second AsyncOpen and
 * changes to ConnectionString or SqlConnection throw; AsyncClose closes the connection, clears the
 * flag and aborts the worker.
 */
using System;
using System.Threading;
using System.Data;
using System.Data.SqlClient;

using Valrovio.Database;

namespace Valrovio.Database.AsyncDB
{
	public class AsyncConnection
	{
		public AsyncConnection()
		{
			m_sqlconnection = new System.Data.SqlClient.SqlConnection();
		}

		~AsyncConnection()
		{
		}

		public void AsyncOpen()
		{
			if(this.IsConnecting == true)
				throw new Exception("Async connection connecting already. Only one Async Connection can be attempted at a time.");
			// Set before the thread starts, so an AsyncOpen call made right after this one is
			// refused even if the worker has not run yet.
			m_bIsConnecting = true;

			m_WorkerThread = new Thread(new ThreadStart(this.OpenThreadFunction));
			m_WorkerThread.Name = "Connection Open Thread:" + m_WorkerThread.GetHashCode().ToString();

			//Start the thread
			m_WorkerThread.Start();
		}

		public void AsyncClose()
		{
			m_sqlconnection.Close();
			m_bIsConnecting = false;
			if(m_WorkerThread == null)
				return;
			// Abort interrupts a worker still blocked in Open, and Join then waits at most one
			// second for it to end.
			m_WorkerThread.Abort();
			if(m_WorkerThread.IsAlive==true)
			{
				m_WorkerThread.Join(1000);
			}
		}

		#region Thread Methods
		private void OpenThreadFunction()
		{
			this.Open();
		}

		private void Open()
		{
			m_bIsConnecting = true;
			ConnectCompletedEventArgs e = new ConnectCompletedEventArgs();

			bool succeed = false;

			try
			{
				this.SqlConnection.Open();
				succeed = true;
			}
			catch(Exception err)
			{
				if(this.SqlConnection.State != ConnectionState.Closed)
					this.SqlConnection.Close();

				try
				{
					//Connection failed, try with pooling disabled
					System.Console.WriteLine(err.Message);
					// Example: "Server=x;Database=y" becomes "Server=x;Database=y;Pooling=false",
					// and a null or empty string becomes just "Pooling=false".
					string connectionString = this.ConnectionString ?? string.Empty;
					if(connectionString.Length > 0 && !connectionString.TrimEnd().EndsWith(";"))
						connectionString += ";";
					// The changed string stays on the SqlConnection, while the ConnectionString
					// property still returns the value last set through it.
					this.SqlConnection.ConnectionString = connectionString + "Pooling=false";
					this.SqlConnection.Open();
					succeed = true;
				}
				catch(Exception)
				{
					if(this.SqlConnection.State != ConnectionState.Closed)
						this.SqlConnection.Close();

					succeed = false;
				}
			}

			if(succeed == false)
			{
				e.ConnectSucceeded = false;
				// The handler runs on the worker thread, not on the thread that called AsyncOpen.
				if(this.connectcompletehandler != null)
					this.connectcompletehandler(this,e);
				m_bIsConnecting = false;
				return;
			}

			// On success the flag is cleared before the handler runs, so the handler may set
			// ConnectionString; on failure it is cleared only after the handler returns.
			m_bIsConnecting = false;
			e.ConnectSucceeded = true;
			if(this.connectcompletehandler != null)
				this.connectcompletehandler(this,e);
		}

		#endregion
		#region Thread Members
		Thread m_WorkerThread;
		#endregion

		#region Connection Members
		private System.Data.SqlClient.SqlConnection m_sqlconnection;
		private string m_strConnection;
		private bool m_bIsConnecting;

		public event ConnectCompletedHandler connectcompletehandler;

		public string ConnectionString
		{
			get
			{
				return m_strConnection;
			}
			set
			{
				lock(this.SqlConnection)
				{
					if(this.m_bIsConnecting == true)
					{
						throw new Exception("Cannot set Async ConnectionString for an active connection.");
					}

					m_strConnection = value;
					m_sqlconnection.ConnectionString = m_strConnection;
				}
			}
		}

		public System.Data.SqlClient.SqlConnection SqlConnection
		{
			get
			{
				return m_sqlconnection;
			}
			set
			{
				if(this.m_bIsConnecting == true)
				{
					throw new Exception("Cannot set Async SqlConnection for an active connection.");
				}

				m_sqlconnection = value;
			}
		}

		public bool IsConnecting
		{
			get
			{
				return m_bIsConnecting;
			}
		}
		#endregion
	}
}
