using System;
using System.Collections;

namespace PunchIn.Globals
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

        private static string ms_strConnection	= ""; 
        private static string ms_strServer		= "";
        protected static Hashtable ms_h			= new Hashtable();

        public Hashtable Value { get { return ms_h; } set { ms_h = value; } }

        /// <summary>
        /// Seeds every key the program reads. The links to the vendor's pages (subscribe, pricing)
        /// go to the account service, PUNCHIN_ACCOUNT_URL or this machine's stand-in.
        /// </summary>
        static Gl()
        {
            Gl.me = new Gl();

            string strAccountUrl = Environment.GetEnvironmentVariable("PUNCHIN_ACCOUNT_URL");
            if (string.IsNullOrEmpty(strAccountUrl))
                strAccountUrl = "http://127.0.0.1:58080/";
            if (!strAccountUrl.EndsWith("/"))
                strAccountUrl += "/";

            Gl.me.Value["APP.TITLE"] = "TimeFlow PunchIn";

            Gl.me.Value["DB.TIMEOUT"] = 15;
            Gl.me.Value["DB.TRUSTSERVERCERTIFICATE"] = true;
            Gl.me.Value["DB.ENCRYPT"] = false;
            Gl.me.Value["DB.INSTANCENAME"] = "";
            Gl.me.Value["DB.DATABASE"] = "punchin";
            Gl.me.Value["DB.USER"] = "sa";
            Gl.me.Value["DB.PWD"] = "punchin";
            Gl.me.Value["DB.NETWORKLIBRARY"] = "";

            Gl.me.Value["ERRORLOGGER.SMTPSERVER"] = "127.0.0.1";
            Gl.me.Value["ERRORLOGGER.REPORTTOEMAIL"] = "errors@localhost";
            Gl.me.Value["ERRORLOGGER.REPORTFROMEMAIL"] = "punchin@localhost";

            Gl.me.Value["CLICKONCE.PUBLISHER"] = "TimeFlow";
            Gl.me.Value["CLICKONCE.PRODUCTNAME"] = "TimeFlow PunchIn";

            Gl.me.Value["PRICING.PLANURL"] = strAccountUrl + "pricing";
            Gl.me.Value["PRICING.UPGRADEMESSAGE"] = "You have reached the number of employees your licence allows.\n" +
                "Would you like to see the plans that allow more employees?";

            // 3DES key and IV of the registration keys and of the saved account name and password.
            Gl.me.Value["REGISTRATION.KEY"] = new byte[] {
                0x54, 0x46, 0x6C, 0x6F, 0x77, 0x50, 0x75, 0x6E, 0x63, 0x68, 0x49, 0x6E,
                0x2D, 0x52, 0x65, 0x67, 0x69, 0x73, 0x74, 0x72, 0x61, 0x74, 0x69, 0x6F };
            Gl.me.Value["REGISTRATION.TRIALPERIODDAYS"] = 30;
            Gl.me.Value["REGISTRATION.SUBSCRIBEURL"] = strAccountUrl + "subscribe";
        }

        public static Gl GetConfiguration()
        {
            return Gl.me;
        }

        public string ConnectionStringValue { get { return ms_strConnection; } set { ms_strConnection = value; } }
        public static string ConnectionString { get { return ms_strConnection; } set { ms_strConnection = value; } }

        public static string Server { get { return ms_strServer; } set { ms_strServer = value; } }

        /// <summary>
        /// Returns null for a missing key and throws InvalidCastException when the stored value is
        /// not a string.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return (string)ms_h[key];
            }
        }
        #endregion
        #region Configuration
        /// <summary>
        /// Returns the stored object uncast, for non-string values such as REGISTRATION.KEY.
        /// </summary>
        public static object GetObject(string key)
        {
            return Gl.me.Value[key];
        }
        public static string Get(string key)
        {
            return Gl.me[key];
        }
        #endregion
        #region Connection
        public string SqlConnection(string ServerName, string Port)
        {
            return SqlConnectionString(ServerName, Port);
        }
        ///<summary>
        /// Each overload fills one more argument from the table: DB.TIMEOUT, then DB.INSTANCENAME
        /// and DB.DATABASE, then DB.USER and DB.PWD, then DB.NETWORKLIBRARY and both flags.
        ///</summary>
        public static string SqlConnectionString(string ServerName, string Port)
        {
            return SqlConnectionString(ServerName, Port, (int)Gl.me.Value["DB.TIMEOUT"]);
        }
        public static string SqlConnectionString(string ServerName, string Port, int Timeout)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Gl.me["DB.INSTANCENAME"], Gl.me["DB.DATABASE"]);
        }
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database)
        {
            return SqlConnectionString(ServerName, Port, Timeout, Instance, Database, Gl.me["DB.USER"], Gl.me["DB.PWD"]);
        }
        public static string SqlConnectionString(string ServerName, string Port, int Timeout, string Instance, string Database, string User, string Password)
        {
            return Valrovio.Framework.Database.ConnectionStringHelper.SqlConnectionString(ServerName, Port, Timeout, Instance, Database, User, Password,
                Gl.me["DB.NETWORKLIBRARY"], (bool)Gl.me.Value["DB.TRUSTSERVERCERTIFICATE"], (bool)Gl.me.Value["DB.ENCRYPT"]);
        }
        #endregion
    }

    /// <summary>
    /// The application's name as the messages show it.
    /// </summary>
    public static class APP
    {
        public static string Title { get { return Gl.Get("APP.TITLE"); } }
    }

    /// <summary>
    /// Where the loggers send error reports.
    /// </summary>
    public static class ERRORLOGGER
    {
        public static string SMTPSERVER { get { return Gl.Get("ERRORLOGGER.SMTPSERVER"); } }
        public static string REPORTTOEMAIL { get { return Gl.Get("ERRORLOGGER.REPORTTOEMAIL"); } }
        public static string REPORTFROMEMAIL { get { return Gl.Get("ERRORLOGGER.REPORTFROMEMAIL"); } }
    }

    /// <summary>
    /// The registration key code, the trial period and the purchase links.
    /// </summary>
    public static class REGISTRATION
    {
        public static byte[] KEY { get { return (byte[])Gl.GetObject("REGISTRATION.KEY"); } }
        public static int TRIALPERIODDAYS { get { return (int)Gl.GetObject("REGISTRATION.TRIALPERIODDAYS"); } }
        public static string SUBSCRIBEURL { get { return Gl.Get("REGISTRATION.SUBSCRIBEURL"); } }
    }
}
