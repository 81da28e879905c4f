/*
 * Holds application-wide settings as a single instance created in the static constructor, backed
 * by static fields and a static Hashtable, so every instance and static accessor reads and writes
 * the same values. Instance properties and their static twins are aliases of one field each. The
 * static constructor seeds the installer download paths and lets an environment variable or app
 * setting override them. Each SqlConnection or SqlConnectionString overload fills in whatever
 * arguments it lacks from table keys and passes them to the next overload, ending in
 * ConnectionStringHelper. The DB.* keys must be stored before any overload reads them.
 */
using System.Collections;
using System.Windows.Forms;

namespace Biometric.Globals
{
    ///<summary> 
    /// Public Global Variables of this aplication.
    ///</summary>

    public class Gl : Valrovio.Framework.Configuration.IGlobalConfiguration
    {
        #region Atributos
        ///<summary> 
        /// Atributo estatico de la clase.
        ///</summary>
        private static Gl me; 

        /// <summary>
        /// Static fields shared by every instance. Port starts as "0" and the others as empty
        /// strings until a setter runs.
        /// </summary>
        private static string ms_strConnection	= ""; 
        private static string ms_strPort		= "0"; 
        private static string ms_strServer		= "";
        protected static Hashtable ms_h			= new Hashtable();

        ///<summary> 
        /// Atributo HelpProvider del control de ayudas.
        ///</summary>
        public static HelpProvider HelpProviderStatic
        {
            get
            {
                // Gl.me is assigned in the static constructor, so it is set before this getter can
                // run.
                return (Gl.me.HelpProvider);
            }
            set
            {
                Gl.me.HelpProvider = value; 
            }
        }
        public HelpProvider HelpProvider
        {
            get;
            set;
        }

        /// <summary>
        /// The setter replaces the one static table, so the new table becomes the one that Gl.me
        /// and every static accessor see.
        /// </summary>
        public Hashtable Value { get { return ms_h; } set { ms_h = value; } }

        static Gl()
        {
            // Must come first, because the lines below write through Gl.me.
            Gl.me = new Gl();

            Gl.me.Value["APP.X64DOWNLOADPATHDP"] = "http://www.vendor.example/downloads/x64/setup.msi";
            Gl.me.Value["APP.X86DOWNLOADPATHDP"] = "http://www.vendor.example/downloads/x86/setup.msi";
            Gl.me.Value["REGISTRATION.BUYURL"] = "http://www.vendor.example/purchase_biometric_device";

            // The environment variable wins whenever it is defined. The app setting is read only
            // when the variable is null.
            string strDownloadUrl = System.Environment.GetEnvironmentVariable("PUNCHIN_DOWNLOAD_URL")
                ?? System.Configuration.ConfigurationManager.AppSettings["APP.DOWNLOADURL"];
            if (!string.IsNullOrEmpty(strDownloadUrl))
            {
                // The suffix is appended with no separator, so the base must end in a slash: a
                // base ending in "files/" gives "files/x64/setup.msi". A null or empty base keeps
                // the defaults set above.
                Gl.me.Value["APP.X64DOWNLOADPATHDP"] = strDownloadUrl + "x64/setup.msi";
                Gl.me.Value["APP.X86DOWNLOADPATHDP"] = strDownloadUrl + "x86/setup.msi";
            }
        }

        public static Gl GetConfiguration()
        {
            return Gl.me;
        }

        public string ConnectionStringValue { get { return ms_strConnection; } set { ms_strConnection = value; } }
        public static string ConnectionString { get { return ms_strConnection; } set { ms_strConnection = value; } }

        public string ServerValue { get { return ms_strServer; } set { ms_strServer = value; } }
        public static string Server { get { return ms_strServer; } set { ms_strServer = value; } }

        public string PortValue { get { return ms_strPort; } set { ms_strPort = value; } }
        public static string Port { get { return ms_strPort; } set { ms_strPort = value; } }

        public string this[string key]
        {
            get
            {
                // A missing key gives null. A stored value that is not a string throws
                // InvalidCastException.
                return (string)ms_h[key];
            }
        }
        #endregion
        #region Configuration
        /// <summary>
        /// Returns the raw boxed value, for settings such as DB.TIMEOUT that the string indexer
        /// cannot cast.
        /// </summary>
        public static object GetObject(string key)
        {
            return Gl.me.Value[key];
        }
        public static string Get(string key)
        {
            return Gl.me[key];
        }
        protected string GetString(string key)
        {
            return Gl.me[key];
        }
        #endregion
        #region Connection
        /// <summary>
        /// The instance overloads pass straight to the static ones of the same shape, so both sets
        /// build their results the same way.
        /// </summary>
        public string SqlConnection(string ServerName)
        {
            return SqlConnectionString(ServerName);
        }
        public string SqlConnection(string ServerName, string Port)
        {
            // The unboxing cast needs DB.TIMEOUT stored as an int. A missing key throws
            // NullReferenceException, and a long or string throws InvalidCastException.
            return SqlConnectionString(ServerName, Port, (int)Gl.me.Value["DB.TIMEOUT"]);
        }
        public string SqlConnection(string ServerName, string Port, int Timeout)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Gl.me["DB.INSTANCENAME"], Gl.me["DB.DATABASE"]);
        }
        public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database);
        }
        public string SqlConnection(string ServerName, string Port, string Instance, string Database, string User, string Password)
        {
            return SqlConnectionString(ServerName, Port, Instance, Database, User, Password);
        }
        public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password);
        }
        public string SqlConnection(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password, TrustServerCertificate, Encrypt);
        }
        ///<summary>
        /// Static methods
        /// These are the same functions as the above but static,
        /// and difference is that the configurateion is taken from the static configuration of this class
        ///</summary>
        public static string SqlConnectionString(string ServerName)
        {
            // Passes the literal "0", not the stored Port value.
            return SqlConnectionString(ServerName, "0");
        }
        public static string SqlConnectionString(string ServerName, string Port)
        {
            // Example: SqlConnectionString("srv") gets port "0" here, then DB.TIMEOUT, then
            // DB.INSTANCENAME and DB.DATABASE, then DB.USER and DB.PWD, and the last overload adds
            // the network library and both flags.
            return SqlConnectionString(ServerName, Port, (int)Gl.me.Value["DB.TIMEOUT"]);
        }
        public static string SqlConnectionString(string ServerName, string Port, int Timeout)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Gl.me["DB.INSTANCENAME"], Gl.me["DB.DATABASE"]);
        }
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database)
        {
            // Credentials come from DB.USER and DB.PWD. A missing key passes null on to the
            // helper.
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, Gl.me["DB.USER"], Gl.me["DB.PWD"]);
        }
        public static string SqlConnectionString(string ServerName, string Port, string Instance, string Database, string User, string Password)
        {
            // The one overload that takes credentials without a timeout gets the timeout from
            // DB.TIMEOUT.
            return SqlConnectionString(ServerName, Port, (int)Gl.me.Value["DB.TIMEOUT"], Instance, Database, User, Password);
        }
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password)
        {
            // DB.TRUSTSERVERCERTIFICATE and DB.ENCRYPT must be stored as bools, because the
            // unboxing casts throw on null or on any other type.
            return Valrovio.Framework.Database.ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password,
                Gl.me["DB.NETWORKLIBRARY"], (bool)Gl.me.Value["DB.TRUSTSERVERCERTIFICATE"], (bool)Gl.me.Value["DB.ENCRYPT"]);
        }
        /// <summary>
        /// Here the caller's flags replace the stored ones. Only the network library still comes
        /// from the table.
        /// </summary>
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password, bool TrustServerCertificate, bool Encrypt)
        {
            return Valrovio.Framework.Database.ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password,
                Gl.me["DB.NETWORKLIBRARY"], TrustServerCertificate, Encrypt);
        }
        #endregion
    }
}
