/*
 * The main ribbon window of the punch-clock client. ShowForm starts it on its own STA thread. The
 * constructor sets up logging, skins and the edition-specific ribbon items. On the first idle pass
 * after Load, the form builds the skin menu, locks every employee and admin control, and tries to
 * connect. Whether the admin menus can be enabled depends on the registration flag, while LockForm
 * turns the employee controls on and off. GetEmployeeStatus and VerifyPassword read the employee
 * and timesheet tables directly over their own SQL connections, and each connection or query
 * failure reaches callers as FailedConnectionException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;
using Valrovio.Biometric;
using Valrovio.Configuration;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Platform;
using Valrovio.VisualFramework.Components;
using Valrovio.Database;

namespace PunchIn
{
    public partial class frmMain : RibbonForm
    {
        #region public methods

        /// <summary>
        /// The form instance created by Launch; a second ShowForm call replaces it.
        /// </summary>
        private static frmMain ms_frmMain;
        /// <summary>
        /// The thread that runs the form's message loop. ShowForm overwrites it on every call.
        /// </summary>
        private static Thread ms_oThread;

        public frmMain()
        {
            // Set external logging module parameters
            Logger.GlobalConfiguration = PunchIn.Globals.Gl.GetConfiguration();

            // Configure user settings based on initialized Logger GlobalConfiguration property
            HandleUserSettings();

            // OnlineEdition and the skin steps below change ribbon items and controls, so they run
            // after the designer code has created them.
            InitializeComponent();

            OnlineEdition();

            // Set application title
            SetApplicationTitle();

            // Init PunchIn skins
            InitSkinGallery();

            try
            {
                // Applies the skin name saved in the user settings. If this throws, the error is
                // logged through the static Logger and construction goes on.
                defaultLookAndFeel1.LookAndFeel.SkinName = PunchIn.Properties.Settings.Default.frmmain_theme;
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }


            // The instance logger is created last, so it is still null during the steps above;
            // those steps use only the static Logger methods.
            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name,
                                PunchIn.Globals.ERRORLOGGER.SMTPSERVER,
                                PunchIn.Globals.ERRORLOGGER.REPORTTOEMAIL,
                                PunchIn.Globals.ERRORLOGGER.REPORTFROMEMAIL,
                                LogType.File);
        }

        private bool bOverrideMinimize;
        /// <summary>
        /// Field initializers run before the constructor body, so this is read before
        /// Logger.GlobalConfiguration is set. The value is cast to byte[], so a stored object of
        /// another type throws while the form is being built.
        /// </summary>
        private readonly byte[] m_key = (byte[])PunchIn.Globals.Gl.GetObject("REGISTRATION.KEY");
        /// <summary>
        /// While this is false, EnableAdminMenus ignores its argument and calls
        /// RegistrationDisableForm instead.
        /// </summary>
        private bool bVerifiedRegistration;
        /// <summary>
        /// Holds the argument of the last LockForm call.
        /// </summary>
        private bool bFormLocked;
        readonly PunchClockDataSet.employeeDataTable dtEmployeeTemp = new PunchClockDataSet.employeeDataTable();
        /// <summary>
        /// Maps skin names to menu captions. Application_Idle adds a menu item only for skins whose
        /// name is a key here.
        /// </summary>
        private Hashtable skinnames = new Hashtable();
        /// <summary>
        /// Stays null until InitializeDBSettings succeeds. InitializeWizard and
        /// ReportFrameworkVersions both read it.
        /// </summary>
        private DBAppSettings dbappsettings;
        private Logger logger;
        private List<TemplateMapping<int>> _templates;
        /// <summary>
        /// Cleared by LockForm(true) and by Application_Idle.
        /// </summary>
        private bool _isAdminLoggedIn;
        private IVerification<int> _verification;
        private int nProgress;

        /// <summary>
        /// Returns at once without waiting for the form. The thread is set to STA because WinForms
        /// controls must run in a single-threaded apartment.
        /// </summary>
        public static void ShowForm()
        {
            ms_oThread = new Thread(Launch);
            ms_oThread.SetApartmentState(ApartmentState.STA);
            ms_oThread.Start();
        }

        public static void Launch()
        {
            ms_frmMain = new frmMain();
            // Blocks this thread until the form closes.
            Application.Run(ms_frmMain);
        }

        #endregion

        #region Core GUI stuff

        /// <summary>
        /// The setting is lowercased and compared to "false". A missing setting defaults to
        /// "false", so "False" or no entry shows the wizard, and only another value such as "true"
        /// hides it. This throws if dbappsettings is still null.
        /// </summary>
        private void InitializeWizard()
        {
            // show wizard if user wants it
            if (dbappsettings.GetSetting("checkHideWizard", "false").ToLower() == "false")
            {
                // It is the responsability of the wizard to initialise the biometric objects
                // and to handle biometric interface detection and configuration.
                ShowWizard();
            }
        }

        /// <summary>
        /// The main form is hidden while the modal wizard runs and shown again whatever the result.
        /// Only OK reloads the data and returns true.
        /// </summary>
        private bool ShowWizard()
        {
            // hide the main form - will restore size when done
            Hide();
            var dlg = new frmDataConfigurationWizard();
            var dr = dlg.ShowDialog();
            // restore hidden form
            Show();
            if (dr == DialogResult.OK)
            {
                RefreshData();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Unregistered installs never reach the per-item switches below. They go through
        /// RegistrationDisableForm, which also disables the employee controls, so even
        /// EnableAdminMenus(true) leaves the form disabled.
        /// </summary>
        private void EnableAdminMenus(bool Enable)
        {
            if (!bVerifiedRegistration)
            {
                RegistrationDisableForm();
                return;
            }
            barPreferences.Enabled = Enable;
            barListReport.Enabled = Enable;
            barTimesheet.Enabled = Enable;
            barPendingRequests.Enabled = Enable;
            barEmployeeType.Enabled = Enable;
            barEmployeeForm.Enabled = Enable;
            barDepartments.Enabled = Enable;
            barImportCSV.Enabled = Enable;
            barBackupDB.Enabled = Enable;
            barRestoreDB.Enabled = Enable;
            barChangeAdminPassword.Enabled = Enable;
            barRegistrationWizard.Enabled = Enable;
            barLogout.Enabled = Enable;
            barBiometricWizard.Enabled = Enable;
            barFingerprint.Enabled = Enable;
            // When connected, login is the opposite of the admin menus, so it is available only
            // while they are off. When disconnected it follows the argument, so
            // EnableAdminMenus(false) also turns login off.
            if (connectionManager1.IsConnected) barLogin.Enabled = !Enable;
            else barLogin.Enabled = Enable;
        }

        /// <summary>
        /// Covers both the admin items and the employee items, including the username dropdown and
        /// password box. Reconnect, the configuration wizard and the key entry button are not in
        /// this list and keep their state.
        /// </summary>
        private void RegistrationDisableForm()
        {
            // disable admin function buttons
            barPreferences.Enabled = false;
            barListReport.Enabled = false;
            barTimesheet.Enabled = false;
            barPendingRequests.Enabled = false;
            barEmployeeType.Enabled = false;
            barEmployeeForm.Enabled = false;
            barDepartments.Enabled = false;
            barImportCSV.Enabled = false;
            barBackupDB.Enabled = false;
            barRestoreDB.Enabled = false;
            barChangeAdminPassword.Enabled = false;
            barRegistrationWizard.Enabled = false;
            barLogout.Enabled = false;
            barViewMyHours.Enabled = false;
            barChangeEmployeePassword.Enabled = false;
            barRequestVacation.Enabled = false;
            barRequestSick.Enabled = false;
            barRequestHoliday.Enabled = false;
            gridLookUpEditUsername.Enabled = false;
            barViewOffDaysStatus.Enabled = false;
            txtPassword.Enabled = false;
            barLogin.Enabled = false;
            barFingerprint.Enabled = false;
            barBiometricWizard.Enabled = false;
        }

        private void LockConnectRegistrationButtons(bool bLock)
        {
            // Only the key entry button is affected, and the flag is inverted: true disables it.
            barEnterKey.Enabled = !bLock;
        }

        /// <summary>
        /// Null, DBNull and text that is empty after trimming all count as no selection.
        /// </summary>
        private bool EmployeeDropdownHasValue
        {
            get
            {
                return gridLookUpEditUsername.EditValue != null &&
                    gridLookUpEditUsername.EditValue != DBNull.Value &&
                    gridLookUpEditUsername.EditValue.ToString().Trim() != "";
            }
        }

        /// <summary>
        /// Returns -1 when nothing is selected. It also returns -1 after logging when EditValue is
        /// not a boxed int, so callers cannot tell a bad value from no selection.
        /// </summary>
        private int EmployeeDropdownId
        {
            get
            {
                try
                {
                    if (!EmployeeDropdownHasValue)
                    {
                        return -1;
                    }
                    return (int)gridLookUpEditUsername.EditValue;
                }
                catch (Exception ex)
                {
                    logger.SetPrompt(true);
                    logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
                    Cursor = Cursors.Default;
                    return -1;
                }
            }
        }

        /// <summary>
        /// Returns the persistent timesheet type, "Out", "In" or null
        /// </summary>
        /// <param name="employeeid"></param>
        /// <returns></returns>
        private string GetEmployeeStatus(int employeeid, out DateTime dateStatus)
        {
            Cursor = Cursors.WaitCursor;
            // The out parameter must be assigned before any return. This default is what callers
            // get on the early return for a persistent type, and when the status date is null.
            dateStatus = DateTime.Parse("1/1/1900");
            var cnnDataAccess = new SqlConnection(PunchIn.Globals.Gl.ConnectionString);

            // check timesheets for persistent type (vacation, holiday, sick, or offduty)
            string strtype;

            try
            {
                // Looks for an approved timesheet whose span contains the current UTC time. In and
                // out times are stored as local times with hour offsets, and each is moved to UTC
                // by subtracting offset*60 minutes. For example, an offset of -5 turns an 08:00
                // in-time into 13:00 UTC. The out time uses its own offset column.
                strtype = (string)Lookup.DLookup("timesheet_type",
                                                            "timesheet",
                                                        "( timesheet_status = 'Approved'"
                                                        + " and GetUtcDate()"
                            + " >= Dateadd(minute, -timesheet_utcoffset * 60, timesheet_timesheetin)" +
                                                        " and GetUtcDate()" +
                            " <= Dateadd(minute, -timesheet_utcoffsetout * 60, timesheet_timesheetout))" +
                                                        " and timesheet_employee_id = " + employeeid.ToString(),
                                                        PunchIn.Globals.Gl.ConnectionString, null);
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
                // The original exception is logged and replaced, so callers only see
                // FailedConnectionException.
                throw new FailedConnectionException();
            }


            // Any non-empty type other than "Work" takes priority over the employee's own status.
            // "Work" or no match falls through to the employee row.
            if (!string.IsNullOrEmpty(strtype) && strtype != "Work")
            {
                //every type other than "Work" is a 'persistent' type - i.e. vacation, offsick, offduty and general holidays
                //so if an approved entry is in database with this period for this type,
                //employee has persistent status for that type
                Cursor = Cursors.Default;
                return strtype;
            }



            // Stays null if no employee row matches.
            string strStatus = null;
            var sql = new SqlCommand("SELECT employee_employeestatus, employee_employeestatusdate"
                + " FROM employee"
                + " where employee_employee_id = " + employeeid.ToString(), cnnDataAccess);
            try
            {
                cnnDataAccess.Open();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message);
                Cursor = Cursors.Default;
                throw new FailedConnectionException();
            }

            try
            {
                // CloseConnection makes disposing the reader close the connection as well.
                using (var sqlReader = sql.ExecuteReader(CommandBehavior.CloseConnection))
                {
                    if (sqlReader.Read())
                    {
                        // A DBNull status becomes "" through ToString, and that returns null at
                        // the empty-status check below.
                        strStatus = sqlReader["employee_employeestatus"].ToString();

                        // A null status date keeps the default set at the start.
                        if (sqlReader["employee_employeestatusdate"] == DBNull.Value)
                        {
                            dateStatus = DateTime.Parse("1/1/1900");
                        }
                        else
                        {
                            dateStatus = (DateTime)sqlReader["employee_employeestatusdate"];
                        }

                        if (strStatus == "Out")
                        {
                            Cursor = Cursors.Default;
                            return "Out";
                        }
                        if (strStatus == "In")
                        {
                            Cursor = Cursors.Default;
                            return "In";
                        }
                        if (strStatus == null || strStatus == "")
                        {
                            Cursor = Cursors.Default;
                            return null;
                        }
                    }

                    // Reached only when no row was read or the status is some other text. That
                    // value is returned unchanged at the end, and null if there was no row.
                    sqlReader.Close();
                }
            }
            catch (Exception)
            {
                // Any failure while reading, not only a connection failure, is reported as
                // FailedConnectionException.
                cnnDataAccess.Close();
                Cursor = Cursors.Default;
                throw new FailedConnectionException();
            }

            Cursor = Cursors.Default;
            return strStatus;
        }

        private void ResumeWindowState()
        {
            Show();
            // LastFormState has the enum default, Normal, until something assigns it.
            WindowState = LastFormState;
        }

        /// <summary>
        /// True only if the stored password text equals the entry exactly, with a case-sensitive
        /// comparison. No matching row gives false. A DBNull password reads as "", so it matches an
        /// empty entry.
        /// </summary>
        private bool VerifyPassword(int nEmployeeId, string strPassword)
        {
            var oConnection = new SqlConnection();
            oConnection.ConnectionString = PunchIn.Globals.Gl.ConnectionString;

            var cmd = new SqlCommand("SELECT employee_employeepassword "
                +  "FROM employee "
                +  "where employee_employee_id = " + nEmployeeId.ToString(), oConnection);
            try
            {
                oConnection.Open();
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
                throw new FailedConnectionException();
            }

            try
            {
                // CloseConnection ties the connection to the reader. The finally block below still
                // closes it on every path, including the early return.
                var dr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                if (dr.Read())
                {
                    return strPassword == dr["employee_employeepassword"].ToString();
                }
                dr.Close();
            }
            catch (Exception)
            {
                Cursor = Cursors.Default;
                throw new FailedConnectionException();
            }
            finally
            {
                oConnection.Close();
            }
            return false;
        }

        private void ResetPassword(bool bSetactive)
        {
            txtPassword.Text = "";
            if (bSetactive)
            {
                ActiveControl = txtPassword;
            }
        }

        private void UpdateCurrentEmployeeCheckInOut()
        {
            UpdateEmployeeStatus();
        }

        /// <summary>
        /// On failure the user gets a warning, the error goes to the multichannel log, and false is
        /// returned. dbappsettings keeps its earlier value, which is null on first use.
        /// </summary>
        private bool InitializeDBSettings()
        {
            try
            {
                dbappsettings = new DBAppSettings(PunchIn.Globals.Gl.ConnectionString);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("Could not connect to database.", "Database Connection", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                logger.SetPrompt(true);
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.Multichannel);
                Cursor = Cursors.Default;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Locking also turns off the admin menus and the admin login flag. Unlocking re-enables
        /// only the employee controls, reconnect and the configuration wizard, and admin menus need
        /// a separate EnableAdminMenus(true).
        /// </summary>
        private void LockForm(bool Lock)
        {
            bFormLocked = Lock;
            barReconnect.Enabled = !Lock;
            barViewMyHours.Enabled = !Lock;
            barChangeEmployeePassword.Enabled = !Lock;
            barRequestVacation.Enabled = !Lock;
            barRequestSick.Enabled = !Lock;
            barRequestHoliday.Enabled = !Lock;
            gridLookUpEditUsername.Enabled = !Lock;
            barViewOffDaysStatus.Enabled = !Lock;
            txtPassword.Enabled = !Lock;
            barConfigurationWizard.Enabled = !Lock;

            if (Lock)
            {
                EnableAdminMenus(false);
                _isAdminLoggedIn = false;
            }
        }

        /// <summary>
        /// Turns on internet login and registration. It hides backup, restore, the registration
        /// wizard and key purchase, and shows subscription purchase. Items set to Never stay hidden
        /// even when EnableAdminMenus later sets them enabled.
        /// </summary>
        private void OnlineEdition()
        {
            connectionManager1.EnableInternetLogin = true;
            registrationManager1.EnableInternetRegistration = true;
            barBackupDB.Visibility = BarItemVisibility.Never;
            barRestoreDB.Visibility = BarItemVisibility.Never;
            barRegistrationWizard.Visibility = BarItemVisibility.Never;
            barPurchaseKey.Visibility = BarItemVisibility.Never;
            barPurchaseSubscription.Visibility = BarItemVisibility.Always;
        }

        private void LockCheckInOut()
        {
            // Nothing in this method re-enables the punch buttons.
            btnPunchIn.Enabled = false;
            btnPunchOut.Enabled = false;
        }

        private Valrovio.Registration.LicenseManager LicenseManager;
        private FormWindowState LastFormState;

        /// <summary>
        /// Runs on the first idle pass after Load, once the message loop is running and the form
        /// has been shown.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Idle fires again and again, so unsubscribing first keeps the skin items from being
            // added twice and Connect from running on every idle pass.
            Application.Idle -= Application_Idle;

            foreach (SkinContainer cnt in SkinManager.Default.Skins)
            {
                if (skinnames.Contains(cnt.SkinName))
                {
                    // Each skin item starts unchecked and stores the skin's internal name in Tag,
                    // which OnPaintStyleClick receives.
                    var item = ribbon.Items.CreateCheckItem(skinnames[cnt.SkinName].ToString(), false);
                    item.Tag = cnt.SkinName;
                    item.ItemClick += OnPaintStyleClick;
                    iPaintStyle.ItemLinks.Add(item);
                }
            }
            ribbon.ForceInitialize();

            // The form starts with every employee and admin control off. While unregistered,
            // EnableAdminMenus(false) goes through RegistrationDisableForm.
            EnableAdminMenus(false);
            LockConnectRegistrationButtons(true);
            LockForm(true);
            _isAdminLoggedIn = false;

            try
            {
                // If the connect attempt throws, the error is written to the event log as a
                // warning and the form stays locked.
                Connect(false, false);
            }

            catch (Exception ex)
            {
                // connect operation could not be completed - log this error in event log
                Logger.PostToEventLog(EventLogEntryType.Warning, ex.Message + " " + ex.StackTrace);
            }
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // The rest of the start-up work is deferred to the first idle pass.
            Application.Idle += Application_Idle;
            // disable biometric interface by default
            EnableBiometricInterface(false);
        }

        /// <summary>
        /// Runs only when ConfigurationOn is exactly "true", with no lowercasing, unlike
        /// checkHideWizard. It then saves two settings keyed by device,
        /// "FrameworkVersions:&lt;device&gt;" and "OSVersions:&lt;device&gt;". The OS value is
        /// VersionString plus " x64" or " x86". Any failure, including a null dbappsettings, is
        /// logged and ignored.
        /// </summary>
        private void ReportFrameworkVersions()
        {
            try
            {
                // report framework version only if configuration mode is on
                if (dbappsettings.GetSetting("ConfigurationOn", "false") != "true") return;
                string frameworksList = string.Join(",", Valrovio.Framework.Platform.FrameworkVersionDetection.InstalledFrameworkVersionsAndServicePacksList);
                dbappsettings.SaveSetting("FrameworkVersions" + ":" + Valrovio.Registration.Device.GenerateLocalDevice(), frameworksList);
                string osversion = Environment.OSVersion.VersionString + " " + (PlatformArchitecture.Is64BitOperatingSystem ? "x64" : "x86");
                dbappsettings.SaveSetting("OSVersions" + ":" + Valrovio.Registration.Device.GenerateLocalDevice(), osversion);
            }
            catch (Exception ex)
            {
                // do nothing, this is just informative data
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }
        #endregion

        /// <summary>
        /// Designer-created components and controls, assigned in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonEmployee;
        private RibbonStatusBar ribbonStatusBar;
        private PanelControl clientPanel;
        private BarAndDockingController barAndDockingController1;
        private DefaultLookAndFeel defaultLookAndFeel1;
        private BarButtonItem barEmployeeForm;
        private BarButtonItem barReconnect;
        private RibbonPage ribbonAdministrator;
        private RibbonPageGroup ribbonForms;
        private RepositoryItemLookUpEdit repositoryItemLookUpEdit1;
        private RepositoryItemLookUpEdit repositoryItemLookUpEmployee;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private BarButtonItem barViewMyHours;
        private RibbonPageGroup ribbonPageGroup3;
        private BarButtonItem barChangeEmployeePassword;
        private RibbonPageGroup ribbonPageGroup4;
        private BarStaticItem barPunchStatus;
        private BarStaticItem barStatusPanel;
        private BarButtonItem barConnect;
        private System.Windows.Forms.Timer timerClock;
        private BarButtonItem barExit;
        private RibbonPageGroup ribbonExit;
        private RibbonPageGroup ribbonOffdays;
        private BarButtonItem barRequestVacation;
        private BarButtonItem barRequestSick;
        private PunchClockDataSet punchClockDataSet;
        private BindingSource employeeBindingSource;
        private PunchIn.PunchClockDataSetTableAdapters.employeeTableAdapter employeeTableAdapter;
        private BarButtonItem barRefresh;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem toolStripMenuExit;
        private BarButtonItem barTimesheet;
        private BarButtonItem barRequestHoliday;
        private BarButtonItem barSickDays;
        private BarButtonItem barBackupDB;
        private BarButtonItem barRestoreDB;
        private RibbonPageGroup ribbonFile;
        private BarButtonItem barImportCSV;
        private BarButtonItem barPreferences;
        private BarButtonItem barEmployeeType;
        private RibbonPage ribbonView;
        private RibbonGalleryBarItem rgbiSkins;
        private RibbonPageGroup ribbonPageGroup1;
        private BarSubItem iPaintStyle;
        private BarButtonItem barDepartments;
        private BarListItem barListReport;
        private BarButtonItem barPendingRequests;
        private ToolStripMenuItem toolStripMenuAbout;
        private ToolStripMenuItem toolStripMenuReconnect;
        private ToolStripMenuItem toolStripMenuOpen;
        private ToolStripSeparator toolStripSeparator1;
        private BackgroundWorker backgroundRefreshData;
        private RibbonPage ribbonRegister;
        private RibbonPageGroup ribbonRegistration;
        private BarButtonItem barPurchaseKey;
        private BarButtonItem barEnterKey;
        private BarButtonItem barLogout;
        private RibbonPageGroup ribbonLogout;
        private BarButtonItem barChangeAdminPassword;
        private BarButtonItem barLogin;
        private BackgroundWorker backgroundVerifyRegistration;
        private RibbonPageGroup ribbonTools;
        private BarButtonItem barViewOffDaysStatus;
        private BarButtonItem barConfigurationWizard;
        private HelpProvider helpProvider1;
        private RibbonPage ribbonHelp;
        private RibbonPageGroup ribbonPageGroupHelp;
        private BarButtonItem barAbout;
        private BarButtonItem barContents;
        private BarButtonItem barSearch;
        private ToolStripMenuItem toolStripMenuAdminLogin;
        private ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Its IsConnected value decides how EnableAdminMenus sets the login button.
        /// </summary>
        private ConnectionManager connectionManager1;
        private System.Windows.Forms.Timer timerProgress;
        private BarEditItem barProgressBar;
        private RepositoryItemProgressBar repositoryItemProgressBar1;
        private RegistrationManager registrationManager1;
        private BarButtonItem barRegistrationWizard;
        private AlertControl alertControl1;
        private BarButtonItem barPurchaseSubscription;
        private BarButtonItem barGettingStarted;
        private BarButtonItem barKnowledgeBase;
        private BarButtonItem barRequestFeatures;
        private BarButtonItem barDiagnoseProblems;
        private RibbonPageGroup ribbonPageGroup2;
        private BarButtonItem barFingerprint;
        private XtraTabControl xtraTabControlMain;
        private XtraTabPage xtraTabPageKeyboardMode;
        private LayoutControl layoutControl1;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private SimpleButton btnPunchOut;
        private LabelControl labelClock;
        /// <summary>
        /// Its EditValue holds the selected employee id as an int, which EmployeeDropdownId reads.
        /// </summary>
        private GridLookUpEdit gridLookUpEditUsername;
        private GridView gridLookUpEditEmployee;
        private GridColumn colemployee_employeeusername;
        private GridColumn colemployee_employeefirstname;
        private GridColumn colemployee_employeelastname;
        private TextEdit txtPassword;
        private SimpleButton btnPunchIn;
        private MemoExEdit memoExEdit1;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem6;
        private LayoutControlItem layoutControlItem7;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem2;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem4;
        private EmptySpaceItem emptySpaceItem5;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem6;
        private EmptySpaceItem emptySpaceItem7;
        private LayoutControlItem layoutControlItem8;
        private XtraTabPage xtraTabPageFingerprintMode;
        private LayoutControl layoutControl2;
        private LabelControl labelClockBiometric;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem layoutControlItem9;
        private EmptySpaceItem emptySpaceItem9;
        private EmptySpaceItem emptySpaceItem10;
        private EmptySpaceItem emptySpaceItem11;
        private EmptySpaceItem emptySpaceItem12;
        private EmptySpaceItem emptySpaceItem13;
        private LabelControl labelControlStatus;
        private PictureEdit pictureEdit1;
        private LayoutControlItem layoutControlItem11;
        private EmptySpaceItem emptySpaceItem16;
        private EmptySpaceItem emptySpaceItem17;
        private EmptySpaceItem emptySpaceItem15;
        private LayoutControlItem layoutControlItem12;
        private System.Windows.Forms.Timer timerFingerprintImageEraser;
        private BarButtonItem barBiometricWizard;
    }
}
