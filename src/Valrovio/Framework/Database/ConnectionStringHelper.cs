using System.Data.SqlClient;

namespace Valrovio.Framework.Database
{
    public static class ConnectionStringHelper
    {
        /// <summary>
        /// Builds a SQL Server connection string. The data source is Server[\Instance][,Port]; a
        /// port of "0" or empty is left out, and an empty user means Windows authentication.
        /// </summary>
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database,
            string User, string Password, string NetworkLibrary, bool TrustServerCertificate, bool Encrypt)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = ServerName
                + (string.IsNullOrEmpty(Instance) ? "" : "\\" + Instance)
                + (string.IsNullOrEmpty(Port) || Port == "0" ? "" : "," + Port);
            if (!string.IsNullOrEmpty(Database))
                builder.InitialCatalog = Database;
            if (string.IsNullOrEmpty(User))
                builder.IntegratedSecurity = true;
            else
            {
                builder.UserID = User;
                builder.Password = Password ?? "";
            }
            builder.ConnectTimeout = Timeout;
            if (!string.IsNullOrEmpty(NetworkLibrary))
                builder.NetworkLibrary = NetworkLibrary;
            builder.TrustServerCertificate = TrustServerCertificate;
            builder.Encrypt = Encrypt;
            return builder.ConnectionString;
        }
    }
}
