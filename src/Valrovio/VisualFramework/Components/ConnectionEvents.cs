using System;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Thrown by the application's forms when the database cannot be reached; the main form
    /// catches it and offers to reconnect.
    /// </summary>
    public class FailedConnectionException : Exception
    {
        public FailedConnectionException()
            : base("The connection to the database failed.")
        {
        }

        public FailedConnectionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Arguments of ConnectionManager.ConnectionSucceeded.
    /// </summary>
    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The connection string that was opened.
        /// </summary>
        public string ConnectionString { get; private set; }
    }

    /// <summary>
    /// Arguments of ConnectionManager.ConnectionFailed.
    /// </summary>
    public class FailedConnectionEventArgs : EventArgs
    {
        public FailedConnectionEventArgs(ConnectionManager.ConnectionResult connectionResult, string message)
        {
            ConnectionResult = connectionResult;
            Message = message;
        }

        /// <summary>
        /// Why the connection failed.
        /// </summary>
        public ConnectionManager.ConnectionResult ConnectionResult { get; private set; }

        /// <summary>
        /// The error text of the account service or the database.
        /// </summary>
        public string Message { get; private set; }
    }
}
