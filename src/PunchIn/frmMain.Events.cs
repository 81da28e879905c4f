/*
 * Handles the main form's ribbon, tray-menu and control events, mostly by opening modal or
 * modeless dialogs and then refreshing the form where a dialog may have changed data. A connection
 * manager component reports each stage of a connect attempt through events. Before it starts, the
 * form locks and a timer-driven progress bar runs. On success or failure, the handler runs on the
 * UI thread through Invoke, stores or clears the saved account settings and posts a status text
 * with a coloured glyph. After a success it goes on to database settings and registration checks.
 * The skin gallery and the paint-style menu share the two-way name table skinnames, which maps
 * internal skin names to display captions and back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Valrovio.VisualFramework.Components;
using Valrovio.VisualFramework.Forms;
using Valrovio.Framework.Diagnostics;
using DateTimeHelper = Valrovio.Framework.Helper.DateTimeHelper;
using Valrovio.Encryption;
using Valrovio.Registration;
using PunchIn.Globals;
using PunchIn.Properties;


namespace PunchIn {
    public partial class frmMain : RibbonForm {

        #region Events

        private void barImportCSV_ItemClick(object sender, ItemClickEventArgs e) {

            try {

                // Each key names an import target and its value is a new, empty typed table from
                // the dataset, so the import dialog works against that table's columns and schema.
                Hashtable hashTableSource = new Hashtable();
                hashTableSource.Add("Employee", new PunchClockDataSet.employeeDataTable());
                hashTableSource.Add("Department", new PunchClockDataSet.departmentDataTable());
                hashTableSource.Add("Employeetype", new PunchClockDataSet.employeetypeDataTable());

                Dictionary<string, List<string>> columnValueLookupLists = new Dictionary<string, List<string>>();
                // The employee_timezone column is limited to the standard Windows time zone names
                // and given this machine's current standard zone name as its default value.
                columnValueLookupLists.Add("employee_timezone", DateTimeHelper.TimeZoneHelper.WindowsTimeZones.StandardTimeZonesList);

                Dictionary<string, string> columnDefaultValues = new Dictionary<string, string>();
                columnDefaultValues.Add("employee_timezone", TimeZone.CurrentTimeZone.StandardName);

                frmImport frmImport = new frmImport(Gl.GetConfiguration(), hashTableSource);
                frmImport.AddStringListColumns(columnValueLookupLists);
                frmImport.AddColumnDefaultValues(columnDefaultValues);
                frmImport.ShowDialog();

                // Runs once the import dialog closes, whether or not anything was imported, so the
                // form reloads employees, departments and types; it is skipped if the dialog
                // throws.
                RefreshData();
            }
            catch(FailedConnectionException) {
                // FailedConnectionException is caught before the general Exception so that a lost
                // connection shows the reconnect message instead of only being logged.
                Cursor = Cursors.Default;
                NotifyConnectionFailed();
            }
            catch (Exception ex) {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                Cursor = Cursors.Default;
            }
        }

        private void barBackupDB_ItemClick(object sender, ItemClickEventArgs e) {

            try {

                // Failures here go to the instance logger with prompting turned off, not to the
                // static Logger used by most other handlers.
                frmBackupRestore frm = new frmBackupRestore(Gl.GetConfiguration());
                frm.ShowDialog(this);
            }
            catch (Exception ex) {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR, EventType.EVENTERROR);
            }
        }

        private void barSickDays_ItemClick(object sender, ItemClickEventArgs e) {
            // Opens the employee-type form modelessly, and no RefreshData follows, unlike the
            // import and employee handlers.
            frmEmployeeType frmEmpType = new frmEmployeeType();
            frmEmpType.Show();
        }

        private void barChangeAdminPassword_ItemClick(object sender, ItemClickEventArgs e) {

            try {

                frmAdminPassword frmAdmin = new frmAdminPassword(Gl.GetConfiguration());
                frmAdmin.ShowDialog(this);
            }
            catch (FailedConnectionException) {
                NotifyConnectionFailed();
            }
            catch (Exception ex) {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }       
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
            // Brings the form back from the tray; it is the counterpart of the Hide in
            // frmMain_FormClosing.
            ResumeWindowState();
        }

        private void barAbout_ItemClick(object sender, ItemClickEventArgs e) {
            // The ribbon About item shows the splash form modally, while the tray menu's About
            // item shows it modelessly.
            frmSplash frmSplash = new frmSplash();
            frmSplash.ShowDialog();
        }

        private void barContents_ItemClick(object sender, ItemClickEventArgs e) {
            // All three help items open the help file named by helpProvider1.HelpNamespace, each
            // at a different view: contents, search with an empty keyword, or index.
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
        }

        private void barSearch_ItemClick(object sender, ItemClickEventArgs e) {
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.Find, string.Empty);
        }

        private void barIndex_ItemClick(object sender, ItemClickEventArgs e) {
            Help.ShowHelp(this, this.helpProvider1.HelpNamespace, HelpNavigator.Index);
        }

        private void ribbon_TabIndexChanged(object sender, EventArgs e) {
        }

        private void gridLookUpEditUsername_EditValueChanged(object sender, EventArgs e) {
            // Any change of the selected employee, including clearing it, refreshes the status
            // shown for that employee.
            UpdateEmployeeStatus();
        }
        private void toolStripMenuAbout_Click(object sender, EventArgs e) {
            frmSplash frmSplash = new frmSplash();
            frmSplash.Show();
        }

        private void toolStripMenuAdminLogin_Click(object sender, EventArgs e) {

            try {

                frmAdminLogin frmAdminLogin = new frmAdminLogin(Gl.GetConfiguration());

                // Any dialog result other than OK, including Cancel, falls to the invalid-password
                // branch and revokes admin rights.
                if (frmAdminLogin.ShowDialog() == DialogResult.OK) {
                    // The administrator page is selected before the admin menus are enabled and
                    // the flag is set, because ribbon_SelectedPageChanged disables them when that
                    // page is selected; reversing the order would leave admin locked out right
                    // after a good login.
                    ribbon.SelectedPage = ribbonAdministrator;
                    // Show is needed because the login comes from the tray menu, and the form may
                    // be hidden there.
                    Show();
                    EnableAdminMenus(true);
                    _isAdminLoggedIn = true;
                }
                else {
                    XtraMessageBox.Show("Invalid password. Please enter the correct administrator password.",
                                            APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    EnableAdminMenus(false);
                    _isAdminLoggedIn = false;
                }
            }
            catch (FailedConnectionException) {
                NotifyConnectionFailed();
            }
            catch (Exception ex) {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void ribbon_SelectedPageChanged(object sender, EventArgs e) {
            // Whenever the administrator page becomes the selected page, admin menus are disabled
            // and the login flag is cleared, so a plain page switch grants no admin rights.
            if (ribbon.SelectedPage == ribbonAdministrator) {
                EnableAdminMenus(false);
                _isAdminLoggedIn = false;
            }
        }

        private void barExit_ItemClick(object sender, ItemClickEventArgs e) {
            ExitApplication(true);
        }

        private void barChangeEmployeePassword_ItemClick(object sender, ItemClickEventArgs e) {
            int intEmployeeId = -1;

            try {

                // An empty selection covers a null EditValue, DBNull from a cleared lookup, and an
                // empty string; in each case the user is told and ResetPassword(true) runs before
                // returning.
                if (gridLookUpEditUsername.EditValue == null || 
                    gridLookUpEditUsername.EditValue == DBNull.Value || gridLookUpEditUsername.EditValue.ToString() == "") {

                    XtraMessageBox.Show("Please select an employee prior to changing the password.", "Select an employee");
                    ResetPassword(true);
                    return;
                }    
            }
            catch (Exception ex) {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR);
                Cursor = Cursors.Default;
            }

            // The id comes from EmployeeDropdownId rather than from EditValue directly.
            intEmployeeId = EmployeeDropdownId;
            try {
                	
                frmEmployeePassword frmEmployeePass = new frmEmployeePassword(intEmployeeId);
                // The password form is modeless, so the main form stays usable while it is open.
                frmEmployeePass.Show();
            }
            catch (FailedConnectionException) {
                Cursor = Cursors.Default;
                NotifyConnectionFailed();
            }
            catch (Exception ex) {	
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                Cursor = Cursors.Default;
            }
        }

        private void toolStripMenuOpen_Click(object sender, EventArgs e) {
            try {
                ResumeWindowState();
            }
            catch (Exception ex) {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR);
                Cursor = Cursors.Default;
            }
        }

        private void barTimesheet_ItemClick(object sender, ItemClickEventArgs e) {
            
            try {
                	
                // The "ShowAll" argument is passed to the timesheet manager's constructor.
                frmManageTimesheets frmMTSheet = new frmManageTimesheets("ShowAll");
                frmMTSheet.ShowDialog();
            }
            catch (FailedConnectionException) {
                Cursor = Cursors.Default;
                NotifyConnectionFailed();
            }
            catch (Exception ex) {	
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                Cursor = Cursors.Default;
            }

            // Sits outside the try, so the current employee's check-in/out display is updated
            // after the dialog closes and also after a caught error.
            UpdateCurrentEmployeeCheckInOut();
        }

        private void barRequestVacation_ItemClick(object sender, ItemClickEventArgs e) {
            // Vacation requests share ShowTimeOffLeaveForm, and the leave type is passed as a
            // string.
            ShowTimeOffLeaveForm("Vacation");
        }

        /// <summary>
        /// When no _verification object exists this does nothing; capture errors are written to the
        /// event log and not rethrown, so callers such as barEmployeeForm_ItemClick keep going.
        /// </summary>
        private void StopCapture() {
            if (_verification != null) {
                try {
                    _verification.StopCapture();
                } catch (Exception exc) {
                    Logger.PostToEventLog(
                        EventLogEntryType.Error,
                        exc.Message + " " + exc.StackTrace);
                }
            }
        }

        /// <summary>
        /// Mirrors StopCapture: it does nothing without _verification and logs errors without
        /// rethrowing them.
        /// </summary>
        private void StartCapture() {
            if (_verification != null) {
                try {
                    _verification.StartCapture();
                } catch (Exception exc) {
                    Logger.PostToEventLog(
                        EventLogEntryType.Error,
                        exc.Message + " " + exc.StackTrace);
                }
            }
        }

        private void barEmployeeForm_ItemClick(object sender, ItemClickEventArgs e) {
            
            try {

                // Capture is stopped while the employee dialog is open, and every path below
                // restarts it: after the dialog, on a connection failure and on any other error.
                StopCapture();

                frmEmployee frmEmp = new frmEmployee();
                // The employee form's biometric fields follow the current biometric-interface
                // setting.
                if (IsBiometricInterfaceEnabled()) {
                    frmEmp.EnableBiometricFields  = true;
                } else {
                    frmEmp.EnableBiometricFields  = false;
                }
                frmEmp.ShowDialog();

                StartCapture();
            }
            catch (FailedConnectionException) {
                StartCapture();
                NotifyConnectionFailed();
            }
            catch(Exception ex) {
                StartCapture();
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        
            // Runs after every path, so changes made in the employee dialog show up on the main
            // form.
            RefreshData();
        }

        private void toolStripMenuExit_Click(object sender, EventArgs e) {
            ExitApplication(true);
        }

        private void ExitApplication(bool OverrideMinimize) {
            // Setting bOverrideMinimize before Close makes frmMain_FormClosing let the close go
            // ahead instead of hiding the form in the tray.
            bOverrideMinimize = true;
            Close();
        }

        private void barRegistrationWizard_ItemClick(object sender, ItemClickEventArgs e) {
            
            try {
                 	
                frmUserRegistrationWizard frmRegistration = new frmUserRegistrationWizard(Gl.GetConfiguration());
                frmRegistration.ShowDialog();
            }
            catch (FailedConnectionException) {
                NotifyConnectionFailed();
            }
            catch(Exception ex) {	
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        private void btnPunchOut_Click(object sender, EventArgs e) {
            // Both punch buttons share ProcessPunchInOut, and the direction is given as the string
            // "Out" or "In".
            ProcessPunchInOut("Out");
        }

        private void btnPunchIn_Click(object sender, EventArgs e) {
            ProcessPunchInOut("In");
        }

        private void barConnect_ItemClick(object sender, ItemClickEventArgs e) {
            // Connecting from the ribbon always shows the connection form, unlike a connect that
            // may reuse saved settings.
            Connect(true, false);
        }
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e) {

            // Only a user close, such as the title-bar X, is turned into hiding; closes from
            // Windows shutdown, Application.Exit or ExitApplication (which sets bOverrideMinimize)
            // go ahead.
            if ( ( bOverrideMinimize == false) && 
                    (e.CloseReason == CloseReason.UserClosing) ) {

                // this is the normal way to close the app when running has been chosen.
                // it minimizes the form into the system tray.
                Hide();
                e.Cancel = true;
            }

            // Settings are saved on every close attempt, including the ones cancelled above, so
            // the selected employee and the skin name persist even if the process is later ended
            // without a normal close.
            try {
                Settings.Default.frmmain_usernamedropdown = gridLookUpEditUsername.EditValue;
                Settings.Default.frmmain_theme = defaultLookAndFeel1.LookAndFeel.SkinName;
                Settings.Default.Save();
            }
            catch(Exception exc) {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, exc);
            }
        }

        private void iPaintStyle_Popup(object sender, EventArgs e) {

            // Ticks the menu item whose caption equals the display name of the active skin, looked
            // up through skinnames, and unticks the rest; every link in iPaintStyle is cast to
            // BarCheckItem.
            foreach (BarItemLink link in iPaintStyle.ItemLinks)
                ((BarCheckItem)link.Item).Checked = link.Item.Caption == skinnames[defaultLookAndFeel1.LookAndFeel.ActiveSkinName].ToString();
        }

        private void OnPaintStyleClick(object sender, ItemClickEventArgs e) {
            // The item's Tag holds the internal skin name that SetSkinStyle expects, not the
            // caption shown.
            defaultLookAndFeel1.LookAndFeel.SetSkinStyle(e.Item.Tag.ToString());
        }

        private void InitSkinGallery() {

            // Registers the bonus skins so that their names appear in SkinManager.Default.Skins
            // when the gallery is filled below.
            DevExpress.UserSkins.BonusSkins.Register();
            // Pairs are added in both directions so one Hashtable answers both lookups; for
            // example, "Caramel" gives "Butterscotch" and "Butterscotch" gives "Caramel".
            skinnames.Add("DevExpress Style", "Valrovio Style");
            skinnames.Add("VS2010", "Silicon Valley");
            skinnames.Add("Office Blue", "Valrovio Blue");
            skinnames.Add("Office Black", "Valrovio Black");
            skinnames.Add("Xmas 2008 Blue", "Holiday Blue");

            skinnames.Add("Valrovio Style", "DevExpress Style");
            skinnames.Add("Silicon Valley", "VS2010");
            skinnames.Add("Valrovio Blue", "Office Blue");
            skinnames.Add("Valrovio Black", "Office Black");
            skinnames.Add("Holiday Blue", "Xmas 2008 Blue");

            // "Valentine" maps to itself and is added only once, because a second Add of the same
            // key would make Hashtable throw ArgumentException.
            skinnames.Add("Valentine", "Valentine");
            skinnames.Add("Blue", "Classic Glass");
            skinnames.Add("Caramel", "Butterscotch");
            skinnames.Add("iMaginary", "Metallic Chrome");
            skinnames.Add("Money Twins", "Ocean Wave");
            skinnames.Add("Lilian", "Flower Petal");
            skinnames.Add("The Asphalt World", "Battleship Grey");
            skinnames.Add("Black", "Moonlight");

            skinnames.Add("Classic Glass", "Blue");
            skinnames.Add("Butterscotch", "Caramel");
            skinnames.Add("Metallic Chrome", "iMaginary");
            skinnames.Add("Ocean Wave", "Money Twins");
            skinnames.Add("Flower Petal", "Lilian");
            skinnames.Add("Battleship Grey", "The Asphalt World");
            skinnames.Add("Moonlight", "Black");

            // One off-screen button is reused: its skin is switched for each matching skin and
            // drawn twice, once as a 32x17 thumbnail with indent 2 and once as a 70x36 hover image
            // with indent 5.
            SimpleButton simpleButton = new SimpleButton();
            foreach (DevExpress.Skins.SkinContainer cnt in DevExpress.Skins.SkinManager.Default.Skins) {

                // Registered skins that are not in skinnames get no gallery item.
                if (skinnames.Contains(cnt.SkinName)) {

                    simpleButton.LookAndFeel.SetSkinStyle(cnt.SkinName);
                    GalleryItem gi = new GalleryItem();
                    rgbiSkins.Gallery.Groups[0].Items.Add(gi);
                    gi.Image = GetSkinImage(simpleButton, 32, 17, 2);
                    gi.HoverImage = GetSkinImage(simpleButton, 70, 36, 5);
                    // The caption is the display name, so rgbiSkins_Gallery_ItemClick must look it
                    // up again to find the internal skin name.
                    gi.Caption = skinnames[cnt.SkinName].ToString();
                } // if
            } //foreach
        }

        /// <summary>
        /// Draws the button's skin into a new bitmap: first the group-panel background and border
        /// over the full size, then the button inset by indent on every side. For 32x17 with indent
        /// 2, the button fills the rectangle (2, 2, 28, 13). The Graphics and the cache are
        /// disposed here, and the caller gets the bitmap.
        /// </summary>
        private Bitmap GetSkinImage(SimpleButton button, int width, int height, int indent) {

            Bitmap image = new Bitmap(width, height);
            DevExpress.Utils.Drawing.StyleObjectInfoArgs info =
              new DevExpress.Utils.Drawing.StyleObjectInfoArgs(
                    new DevExpress.Utils.Drawing.GraphicsCache(Graphics.FromImage(image)));

            info.Bounds = new Rectangle(0, 0, width, height);

            button.LookAndFeel.Painter.GroupPanel.DrawObject(info);
            button.LookAndFeel.Painter.Border.DrawObject(info);
            info.Bounds = new Rectangle(indent, indent,width - indent * 2, height - indent *2);
            button.LookAndFeel.Painter.Button.DrawObject(info);
            info.Cache.Graphics.Dispose();
            info.Cache.Dispose();

            return image;
        }

        private void rgbiSkins_Gallery_InitDropDownGallery(object sender, InplaceGalleryEventArgs e) {
            // The drop-down copies the in-ribbon gallery and then shows every item at its large
            // size: each small image is swapped for its 70x36 hover image and ImageSize is set to
            // match. Hover images are turned off because the large image is already shown.
            e.PopupGallery.CreateFrom(rgbiSkins.Gallery);
            e.PopupGallery.AllowFilter = false;
            e.PopupGallery.ShowItemText = true;
            e.PopupGallery.ShowGroupCaption = true;
            e.PopupGallery.AllowHoverImages = false;

            foreach (GalleryItem gi in e.PopupGallery.Groups[0].Items) gi.Image = gi.HoverImage;

            e.PopupGallery.ColumnCount = 2;
            e.PopupGallery.ImageSize = new Size(70, 36);
        }

        private void rgbiSkins_Gallery_ItemClick(object sender, GalleryItemClickEventArgs e) {
            // The clicked caption is a display name, and skinnames maps it back to the internal
            // name for the default look and feel; captions not in the table are ignored.
            if (skinnames.Contains(e.Item.Caption)) {
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skinnames[e.Item.Caption].ToString());
            }
        }

        #endregion


        #region Helpers - Connections

        private void NotifyConnectionFailed() {
            // this function is here because of the windows form
            // design model. to show a message box, you need to 
            // attach it to a form. for connection problems, the 
            // main form is the default for any box.
            // if you get a connection problem, it might be because
            // subsequent code tries to interact with something on 
            // the main form, in which case it tried to contact the
            // server without first testing for a connection.
            Cursor = Cursors.Default;
            XtraMessageBox.Show(this, "The application was unable to reach the server. " + 
                "In most cases this is caused by a disconnected network connection or a " + 
                "server being offline.\nPlease try to reconnect to the server by clicking " + 
                "'Connect to Server...'.",
                "Connection Lost");

            // Runs after the user closes the modal message box, telling the connection manager
            // that the connection is down.
            connectionManager1.NotifyConnectionFailure();
        }

        /// <summary>
        /// When account saving is on, the stored username and password are Base64 text of
        /// TripleDES-encrypted bytes; they are decoded and then decrypted with m_key, which is
        /// passed as both key arguments. When saving is off, the credentials are cleared. Server
        /// and port always come from settings. Any exception, such as a FormatException for bad
        /// Base64, is logged and no connection is started.
        /// </summary>
        private void Connect(bool AlwaysShowConnectionForm, bool IsDebug) {
            
            try {
                if(Settings.Default.SaveAccountInformation) {
                    connectionManager1.AccountName =
                        TripleDESEncryption.DecryptDataFromByte(
                            Convert.FromBase64String(Settings.Default.AccountUsername),
                            m_key, m_key);

                    connectionManager1.AccountPassword =
                        TripleDESEncryption.DecryptDataFromByte(
                            Convert.FromBase64String(Settings.Default.AccountPassword),
                            m_key, m_key);

                    connectionManager1.SaveAccountInformation =
                        Settings.Default.SaveAccountInformation;
                }
                else {
                    connectionManager1.AccountName = "";
                    connectionManager1.AccountPassword = "";
                    connectionManager1.SaveAccountInformation =
                        Settings.Default.SaveAccountInformation;
                }
                connectionManager1.Server = Settings.Default.ServerName;
                connectionManager1.Port = Settings.Default.ServerPort;
                connectionManager1.Connect(
                    Gl.GetConfiguration(),
                    AlwaysShowConnectionForm);
            
            
            }
            catch (Exception ex) {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR, EventType.EVENTERROR);
            }
        }

        private void connectionManager1_ConnectionFailed(object sender, FailedConnectionEventArgs e) {
            
            // Invoke runs the body on the form's UI thread, so the controls can be touched
            // whichever thread raises the event.
            Invoke((MethodInvoker)(() =>
            {

                // always make sure the form is locked when a connection fails
                // this code should always follow the registration and connection
                // sequence.
                bVerifiedRegistration = false;
                LockForm(true);

                // always clean up the UI just in case a connection
                // is currently active
                StopProgress(true);

                // The three result checks are separate ifs, each posting its own status; with
                // internet login the account name is shown, otherwise the server name.
                if( e.ConnectionResult == Valrovio.VisualFramework.
                    Components.ConnectionManager.ConnectionResult.ConnectionError) {

                    // you could not reach the server (possibly different port)

                    if(connectionManager1.EnableInternetLogin) {
                        // connection timed out or some other error

                        PostStatus( string.Format("Failed to connect to '{0}' online account. " + 
                            "Click 'Connect to server...' to try again.", 
                            connectionManager1.AccountName),
                            PunchClock.bullet_ball_glass_red);
                    }
                    else {
                        PostStatus( string.Format("Failed to connect to '{0}'. " + 
                            "Click 'Connect to server...' to try again.", 
                            connectionManager1.Server),
                            PunchClock.bullet_ball_glass_red);
                    }
                }

                if (e.ConnectionResult == Valrovio.VisualFramework.
                    Components.ConnectionManager.ConnectionResult.VersionError) {

                    PostStatus(string.Format("Failed to reach Valrovio Account Server. " + 
                        "Check your Internet connection and click 'Connect to Server...' to " + 
                        "try again.", connectionManager1.Server),
                        PunchClock.bullet_ball_glass_red);
                }

                if (e.ConnectionResult == Valrovio.VisualFramework.
                    Components.ConnectionManager.ConnectionResult.AuthenticationError) {

                    // your account/password combination was wrong

                    PostStatus( string.Format("Failed to log into your account due to " + 
                        "incorrect account name/password combination. " + 
                        "Click 'Connect to Server...' to try again.", 
                        connectionManager1.Server),
                        PunchClock.bullet_ball_glass_red);
                    // After an authentication error, the password is cleared in memory and in
                    // settings and saving is turned off and persisted. Then a new connect is
                    // started with the form shown and this form as owner, so the user can type the
                    // credentials again.
                    connectionManager1.AccountPassword = "";
                    Settings.Default.AccountPassword = "";
                    Settings.Default.SaveAccountInformation = false;
                    Settings.Default.Save();
                    connectionManager1.Connect(Gl.GetConfiguration(), true, this);
                }

                // Selecting the employee page also means the administrator page is no longer
                // current after a failed connection.
                ribbon.SelectedPage = ribbonEmployee;
            }));
        }

        private void connectionManager1_ConnectionBeforeInitiate(object sender, CancelEventArgs e) {

            // Clearing the verification flag and locking the form before the attempt means nothing
            // can be used until the connect and registration sequence succeeds again.
            bVerifiedRegistration = false;
            LockConnectRegistrationButtons(true);
            LockForm(true);

            PostStatus(
                "Connecting to server...",
                PunchClock.gear_run);
            StartProgress();
        }

        private void connectionManager1_ConnectionCancelledByUser(object sender, EventArgs e) {
            // A user cancel re-enables only the connect button and stops and hides the progress
            // bar; the form stays locked.
            LockConnectionButtons(false);
            StopProgress(true);

            PostStatus(
                string.Format("Cancelled connection attempt to the online account.", connectionManager1.AccountName),
                PunchClock.bullet_ball_glass_red);
        }

        private void LockConnectionButtons(bool Lock) {
            // Lock set to true disables the connect button, and false enables it.
            barConnect.Enabled = !Lock; // lock the connect button if true
        }

        private void connectionManager1_ConnectionFinished(object sender, EventArgs e) {
            // Unlocks the connect and registration buttons and hides the progress bar.
            LockConnectRegistrationButtons(false);
            StopProgress(true);
        }

        private void connectionManager1_ConnectionSucceeded(object sender, ConnectionEventArgs e) {

                // Like the failure handler, this works on the UI thread through Invoke, and it
                // first publishes the connection string and server into the Gl globals.
                Invoke((MethodInvoker)(() =>
                 {

                    // update global connection string
                    Gl.ConnectionString = connectionManager1.ConnectionString;
                    Gl.Server = connectionManager1.Server;

                    try {

                        // With internet login, the credentials are stored encrypted when saving is
                        // on and blanked when it is off; with a direct server login, only the
                        // server name and port are stored.
                        if (connectionManager1.EnableInternetLogin) {

                            if (connectionManager1.SaveAccountInformation) {
                                Settings.Default.AccountUsername = 
                                    Convert.ToBase64String(TripleDESEncryption.
                                    EncryptDataToBytes(m_key, m_key, connectionManager1.AccountName));

                                Settings.Default.AccountPassword =
                                    Convert.ToBase64String(TripleDESEncryption.
                                    EncryptDataToBytes(m_key, m_key,
                                        connectionManager1.AccountPassword));
                                Settings.Default.SaveAccountInformation = true;
                            }
                            else {
                                Settings.Default.AccountUsername = "";
                                Settings.Default.AccountPassword = "";
                                Settings.Default.SaveAccountInformation = false;
                            }
                        }
                        else {
                            Settings.Default.ServerName = connectionManager1.Server;
                            Settings.Default.ServerPort = connectionManager1.Port;
                        }
                        Settings.Default.Save();
                    }
                    catch(Exception exc) {
                        Logger.PostToWebAndEventLog(EventLogEntryType.Error, exc);
                    }
                    StopProgress(true);
                    if (connectionManager1.EnableInternetLogin) {
                        PostStatus(
                            string.Format("Successfully connected to '{0}' online account",
                                         connectionManager1.AccountName),
                                         PunchClock.bullet_ball_glass_green);
                    }
                    else {
                        PostStatus(
                            string.Format("Successfully connected to '{0}'",
                                         connectionManager1.Server),
                                         PunchClock.bullet_ball_glass_green);
                    }

                
                    // VerifyRegistration reads the Devices and RegistrationKey settings from
                    // dbappsettings, and it runs last, after the database settings are set up.
                    InitializeDBSettings();
                    ReportFrameworkVersions();
                    VerifyRegistration(false);

                }));
        }

        #endregion


        #region Helpers - Progress Status

        /// <summary>
        /// Shows the bar, resets the shared nProgress counter to 0 and starts the timer that
        /// animates it.
        /// </summary>
        private void StartProgress() {

            try {
                barProgressBar.Visibility = BarItemVisibility.Always;
                nProgress = 0;
                timerProgress.Start();
                barProgressBar.EditValue = 0;
            }
            catch (Exception ex) {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR, EventType.EVENTERROR);
            }
        }

        /// <summary>
        /// Always stops the timer and zeroes the bar, and hides it only when hide is true;
        /// nProgress is reset by StartProgress, not here.
        /// </summary>
        private void StopProgress(bool hide) {

            try {

                if(hide) {
                    barProgressBar.Visibility = BarItemVisibility.Never;
                }
                timerProgress.Stop();
                barProgressBar.EditValue = 0;
            }
            catch (Exception ex) {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR, EventType.EVENTERROR);
            }
        }

        private void timerProgress_Tick(object sender, EventArgs e) {
            try {
                // The value shown goes 0, 5, …, 95; when the counter reaches 100 it wraps back to
                // 0 before being shown, so 100 is never shown and one cycle takes 20 ticks.
                if (nProgress >= 100) {
                    nProgress = 0;
                }
                barProgressBar.EditValue = nProgress;
                nProgress += 5;
            }
            catch (Exception ex) {
                logger.SetPrompt(true, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGERROR, EventType.EVENTERROR);
            }
        }

        #endregion


        #region Helpers - Status Management

        /// <summary>
        /// Sets the glyph and then the caption; the single-argument overload changes only the text
        /// and keeps the current glyph.
        /// </summary>
        private void PostStatus(string Message, Image glyph) {
            barStatusPanel.Glyph = glyph;
            PostStatus(Message);
        }

        private void PostStatus(string Message) {
            barStatusPanel.Caption = Message;
        }

        #endregion


        #region Helpers - License and Registration Management

        private void VerifyRegistration(bool ShowForm) {
            // Passes the stored Devices and RegistrationKey values, with empty text as the
            // fallback, and ShowForm decides whether the registration form may be shown; after a
            // successful connect this is false.
            registrationManager1.Verify(
                Gl.GetConfiguration(),
                dbappsettings.GetSetting("Devices", ""),
                dbappsettings.GetSetting("RegistrationKey", ""),
                ShowForm);
        }

        private bool CreateTrialRegistration() {
            // Today is read once, so the key's expiry and the expiry shown in the title use the
            // same day even if midnight passes in between.
            DateTime dtToday = DateTime.Today;
            Valrovio.Registration.Registration objRegistration;

            try {
                // Create a new registration key for new users
                objRegistration = new Valrovio.Registration.
                    Registration(REGISTRATION.KEY);
                // The key expires TRIALPERIODDAYS days after today's midnight and is added to the
                // shared multi-key registration; the whole key set is then encoded and stored
                // under RegistrationKey.
                objRegistration.CreateKey(
                    dtToday.AddDays(REGISTRATION.TRIALPERIODDAYS));
                LicenseManager.MultiKeyRegistration.Add(objRegistration);
                dbappsettings.SaveSetting(
                    "RegistrationKey",
                    LicenseManager.MultiKeyRegistration.Encode());
            }

            catch(Exception ex) {
                // On failure the user is asked to restart, the form is locked on the UI thread and
                // false is returned; the title is not changed.
                logger.SetPrompt(true, "Please restart the application. " + 
                    "Connection to database was interrupted.");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message,
                                                LogType.LOGNOTIFY, EventType.EVENTERROR);
                Invoke((MethodInvoker)(() => {
                    LockForm(true);
                }));
                return false;
            }

            // provide feedback to the user
            Invoke((MethodInvoker)(() =>
            {
                // The title shows the expiry computed from the same today value as the key; UI
                // updates go through Invoke, and the form is unlocked before true is returned.
                this.Text =
                    APP.Title +
                    " - Expires " +
                    dtToday.AddDays(REGISTRATION.TRIALPERIODDAYS).ToString();
            }));
            Invoke((MethodInvoker)(() => {
                LockForm(false);
            }));

            return true;
        }

        #endregion
    } // class
} // namespace
