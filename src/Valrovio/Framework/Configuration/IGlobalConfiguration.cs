namespace Valrovio.Framework.Configuration
{
    /// <summary>
    /// An application's global settings table (its Globals.Gl), as the framework's classes read it.
    /// </summary>
    public interface IGlobalConfiguration
    {
        /// <summary>
        /// The string setting stored under key, or null.
        /// </summary>
        string this[string key] { get; }

        /// <summary>
        /// The whole settings table, for values that are not strings (e.g. REGISTRATION.KEY).
        /// </summary>
        System.Collections.Hashtable Value { get; }

        /// <summary>
        /// The connection string of the application's database.
        /// </summary>
        string ConnectionStringValue { get; set; }

        /// <summary>
        /// A connection string to the application's database on ServerName and Port.
        /// </summary>
        string SqlConnection(string ServerName, string Port);
    }
}
