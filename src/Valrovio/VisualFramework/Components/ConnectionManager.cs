using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Valrovio.Database.AsyncDB;
using Valrovio.Framework.Configuration;
using Valrovio.VisualFramework.Forms;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Connects the application to its database. With EnableInternetLogin it signs in at the
    /// online account service with AccountName and AccountPassword and opens the database that the
    /// service names for the account; without it, it opens the database on Server and Port through
    /// the configuration's connection string. A login dialog asks for what is missing, or always
    /// when Connect is told to show it.
    /// ConnectionSucceeded, ConnectionFailed and ConnectionFinished are raised on the thread that
    /// called Connect when it runs a WinForms message loop, otherwise on a worker thread.
    /// </summary>
    [DesignerCategory("Component")]
    public class ConnectionManager : Component
    {
        /// <summary>
        /// Why a connection failed.
        /// </summary>
        public enum ConnectionResult
        {
            /// <summary>The database could not be opened.</summary>
            ConnectionError,
            /// <summary>The account service could not be reached or gave an answer it should not.</summary>
            VersionError,
            /// <summary>The account service refused the account name and password.</summary>
            AuthenticationError
        }

        #region Constructors

        public ConnectionManager()
        {
            AccountName = "";
            AccountPassword = "";
            Server = "";
            Port = "0";
        }

        public ConnectionManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        #endregion

        #region Events

        /// <summary>Raised before a connection attempt, once the login dialog (if shown) returned OK; setting Cancel stops it.</summary>
        public event CancelEventHandler ConnectionBeforeInitiate;

        /// <summary>Raised when the database was opened; ConnectionString holds it.</summary>
        public event EventHandler<ConnectionEventArgs> ConnectionSucceeded;

        /// <summary>Raised when signing in or opening the database failed.</summary>
        public event EventHandler<FailedConnectionEventArgs> ConnectionFailed;

        /// <summary>Raised when the user closed the login dialog without connecting.</summary>
        public event EventHandler ConnectionCancelledByUser;

        /// <summary>Raised last, after every attempt.</summary>
        public event EventHandler ConnectionFinished;

        #endregion

        #region Properties

        /// <summary>Sign in through the online account service instead of Server and Port.</summary>
        [DefaultValue(false)]
        public bool EnableInternetLogin { get; set; }

        [DefaultValue("")]
        public string AccountName { get; set; }

        [DefaultValue(""), PasswordPropertyText(true)]
        public string AccountPassword { get; set; }

        /// <summary>The user asked to keep the account name and password; the application keeps them.</summary>
        [DefaultValue(false)]
        public bool SaveAccountInformation { get; set; }

        [DefaultValue("")]
        public string Server { get; set; }

        [DefaultValue("0")]
        public string Port { get; set; }

        /// <summary>The connection string of the last successful connection.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ConnectionString { get; private set; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsConnected { get; private set; }

        #endregion

        #region Public methods

        public void Connect(IGlobalConfiguration configuration, bool alwaysShowForm)
        {
            Connect(configuration, alwaysShowForm, null);
        }

        /// <summary>
        /// Starts a connection attempt. The login dialog (owned by owner) is shown when
        /// alwaysShowForm is set or the account name, password or server is missing; the sign-in and
        /// the opening of the database then run on a worker thread.
        /// </summary>
        public void Connect(IGlobalConfiguration configuration, bool alwaysShowForm, IWin32Window owner)
        {
            bool bShowForm = alwaysShowForm || (EnableInternetLogin
                ? string.IsNullOrEmpty(AccountName) || string.IsNullOrEmpty(AccountPassword)
                : string.IsNullOrEmpty(Server));

            if (bShowForm && !ShowLoginForm(owner))
            {
                if (ConnectionCancelledByUser != null)
                    ConnectionCancelledByUser(this, EventArgs.Empty);
                if (ConnectionFinished != null)
                    ConnectionFinished(this, EventArgs.Empty);
                return;
            }

            CancelEventArgs ce = new CancelEventArgs();
            if (ConnectionBeforeInitiate != null)
                ConnectionBeforeInitiate(this, ce);
            if (ce.Cancel)
            {
                if (ConnectionFinished != null)
                    ConnectionFinished(this, EventArgs.Empty);
                return;
            }

            IsConnected = false;

            SynchronizationContext context = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            Thread thread = new Thread(() => SignIn(configuration, context));
            thread.Name = "ConnectionManager sign-in";
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// Tells the component that the application lost its connection.
        /// </summary>
        public void NotifyConnectionFailure()
        {
            IsConnected = false;
        }

        /// <summary>
        /// Asks the user whether to retry an operation that lost the connection.
        /// </summary>
        public static DialogResult PromptConnectionFailed()
        {
            return XtraMessageBox.Show("The application was unable to reach the server. In most cases this is " +
                "caused by a disconnected network connection or a server being offline.\n" +
                "Would you like to try again?", "Connection Lost", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        }

        #endregion

        #region Helpers

        private bool ShowLoginForm(IWin32Window owner)
        {
            using (frmAccountLogin frm = new frmAccountLogin(EnableInternetLogin))
            {
                frm.AccountName = AccountName;
                frm.AccountPassword = AccountPassword;
                frm.SaveAccountInformation = SaveAccountInformation;
                frm.Server = Server;
                frm.Port = Port;

                if (frm.ShowDialog(owner) != DialogResult.OK)
                    return false;

                AccountName = frm.AccountName;
                AccountPassword = frm.AccountPassword;
                SaveAccountInformation = frm.SaveAccountInformation;
                Server = frm.Server;
                Port = frm.Port;
            }
            return true;
        }

        /// <summary>
        /// Runs on the worker thread: gets the connection string, then opens it asynchronously.
        /// </summary>
        private void SignIn(IGlobalConfiguration configuration, SynchronizationContext context)
        {
            string strConnection;

            if (EnableInternetLogin)
            {
                NameValueCollection values = new NameValueCollection();
                values.Add("account", AccountName);
                values.Add("password", AccountPassword);

                string strReply;
                HttpStatusCode status;
                try
                {
                    status = AccountService.Post("login", values, out strReply);
                }
                catch (Exception ex)
                {
                    Fail(context, ConnectionResult.VersionError, ex.Message);
                    return;
                }

                if (status == HttpStatusCode.Forbidden || status == HttpStatusCode.Unauthorized)
                {
                    Fail(context, ConnectionResult.AuthenticationError, strReply);
                    return;
                }
                if (status != HttpStatusCode.OK || strReply.Trim() == "")
                {
                    Fail(context, ConnectionResult.VersionError, strReply);
                    return;
                }
                strConnection = strReply.Trim();
            }
            else
            {
                try
                {
                    strConnection = configuration.SqlConnection(Server, Port);
                }
                catch (Exception ex)
                {
                    Fail(context, ConnectionResult.ConnectionError, ex.Message);
                    return;
                }
            }

            AsyncConnection connection = new AsyncConnection();
            try
            {
                connection.ConnectionString = strConnection;
            }
            catch (Exception ex)
            {
                Fail(context, ConnectionResult.ConnectionError, ex.Message);
                return;
            }
            connection.connectcompletehandler += (sender, e) =>
                Opened(configuration, context, connection, strConnection, e.ConnectSucceeded);
            connection.AsyncOpen();
        }

        private void Opened(IGlobalConfiguration configuration, SynchronizationContext context,
            AsyncConnection connection, string strConnection, bool succeeded)
        {
            if (!succeeded)
            {
                Fail(context, ConnectionResult.ConnectionError, "The database could not be opened.");
                return;
            }

            connection.SqlConnection.Close();
            ConnectionString = strConnection;
            configuration.ConnectionStringValue = strConnection;
            IsConnected = true;

            Raise(context, state => {
                if (ConnectionSucceeded != null)
                    ConnectionSucceeded(this, new ConnectionEventArgs(strConnection));
            });
            Raise(context, state => {
                if (ConnectionFinished != null)
                    ConnectionFinished(this, EventArgs.Empty);
            });
        }

        private void Fail(SynchronizationContext context, ConnectionResult result, string strMessage)
        {
            IsConnected = false;
            Raise(context, state => {
                if (ConnectionFailed != null)
                    ConnectionFailed(this, new FailedConnectionEventArgs(result, strMessage));
            });
            Raise(context, state => {
                if (ConnectionFinished != null)
                    ConnectionFinished(this, EventArgs.Empty);
            });
        }

        private static void Raise(SynchronizationContext context, SendOrPostCallback callback)
        {
            if (context != null)
                context.Send(callback, null);
            else
                callback(null);
        }

        #endregion
    }
}
