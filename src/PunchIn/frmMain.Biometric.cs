/*
 * Runs frmMain's fingerprint mode. It reads the biometric templates of the employee rows into a
 * DigitalPersonaVerification reader, switches between the fingerprint and keyboard tab pages, and
 * turns a verified finger into a punch in or out. Each reader event handler queues its work onto
 * the form's thread with BeginInvoke before touching controls. timerFingerprintImageEraser
 * restores the ready message and clears the image after each shown event. The registration
 * handlers at the end lock or unlock the form depending on whether the licence was verified.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Valrovio.Biometric;
using Valrovio.Framework.Diagnostics;
using Valrovio.VisualFramework.Components;

namespace PunchIn
{
    public partial class frmMain : RibbonForm
    {
        #region Biometric interface

        /// <summary>
        /// Texts for the two idle states of the status label, shared by the connect, disconnect and
        /// timer handlers.
        /// </summary>
        private static string s_statementforstatuslabelwhenready = "Place your finger on the scanner.";
        private static string s_statementwhenscannerisnotpluggedin = "Kindly plug in your fingerprint scanner.";

        /// <summary>
        /// True while the fingerprint-mode page is shown: a verified finger punches its employee.
        /// </summary>
        private bool IsInBiometricMode
        {
            get { return xtraTabControlMain.SelectedTabPage == xtraTabPageFingerprintMode; }
        }

        /// <summary>
        /// The configuration wizard's choice, saved under "biometricinterface".
        /// </summary>
        private bool IsBiometricInterfaceEnabled()
        {
            // A missing settings object or setting reads as off; only the exact text "true" turns
            // it on.
            return dbappsettings != null && dbappsettings.GetSetting("biometricinterface", "false") == "true";
        }

        /// <summary>
        /// Shows the fingerprint-mode page and starts the reader, or shows the keyboard-mode page
        /// and stops it.
        /// </summary>
        private void EnableBiometricInterface(bool Enable)
        {
            xtraTabControlMain.SelectedTabPage = Enable ? xtraTabPageFingerprintMode : xtraTabPageKeyboardMode;
            // The caption names the mode the button would switch to, which is the opposite of the
            // page now shown.
            barFingerprint.Caption = Enable ? "Keyboard Mode" : "Fingerprint Mode";
            if (Enable)
            {
                StartCapture();
            }
            else
            {
                StopCapture();
            }
        }

        /// <summary>
        /// Loads the templates of the employees with biometric enabled and, when the reader's
        /// driver is installed, starts the reader in fingerprint mode. Runs after each data refresh.
        /// </summary>
        private void InitializeBiometricDevices()
        {
            try
            {
                if (!IsBiometricInterfaceEnabled())
                {
                    EnableBiometricInterface(false);
                    return;
                }

                // Rebuilt from scratch on every call, so the templates of employees removed or
                // disabled since the last refresh are dropped.
                _templates = new List<TemplateMapping<int>>();
                foreach (DataRow row in punchClockDataSet.employee.Rows)
                {
                    // Needs a boolean true flag and a stored template, and a DBNull flag fails the
                    // is check. The template is Base64 text; text that is not valid Base64 throws
                    // FormatException, which the general catch logs before switching to keyboard
                    // mode.
                    if (row["employee_biometricenabled"] is bool && (bool)row["employee_biometricenabled"] &&
                        row["employee_biometrictemplate"] != DBNull.Value)
                    {
                        _templates.Add(new TemplateMapping<int>
                        {
                            RepresentedObject = (int)row["employee_employee_id"],
                            TemplateBytes = Convert.FromBase64String((string)row["employee_biometrictemplate"])
                        });
                    }
                }

                // Checked before any reader object is created, so without the driver _verification
                // stays null and barFingerprint_ItemClick refuses fingerprint mode.
                if (!DigitalPersonaDeviceManager.VerifyDriversFor4500Installed())
                {
                    PostStatus("The fingerprint reader software is not installed. Run 'Fingerprint Reader Setup' on the Administrator page.", PunchClock.bullet_ball_glass_red);
                    EnableBiometricInterface(false);
                    return;
                }

                // Handlers are attached only when the reader object is first created, so later
                // refreshes reuse it and never subscribe twice; SetTemplates then replaces its
                // templates on each call.
                bool bFirstInitialization = _verification == null;
                if (bFirstInitialization)
                {
                    _verification = new DigitalPersonaVerification<int>(Priority.High);
                    _verification.OnFingerPrintVerificationSucceeded += new OnFingerPrintVerificationSucceededEventHandler(_verification_OnFingerPrintVerificationSucceeded);
                    _verification.OnFingerPrintVerificationFailed += new OnFingerPrintVerificationFailedEventHandler(_verification_OnFingerPrintVerificationFailed);
                    _verification.OnFingerPrintTouch += new OnFingerPrintTouchEventHandler(_verification_OnFingerPrintTouch);
                    _verification.OnFingerPrintSuccessfullyCaptured += new OnFingerPrintSuccessfullyCapturedEventHandler(_verification_OnFingerPrintSuccessfullyCaptured);
                    _verification.OnFingerPrintFailedCapture += new OnFingerPrintFailedCaptureEventHandler(_verification_OnFingerPrintFailedCapture);
                    _verification.OnReaderConnected += new OnReaderConnectedEventHandler(_verification_OnReaderConnected);
                    _verification.OnReaderDisconnected += new OnReaderDisconnectedEventHandler(_verification_OnReaderDisconnected);
                }
                _verification.SetTemplates(_templates);
                // Reflects whether a reader is plugged in now; later plug and unplug events update
                // the label.
                labelControlStatus.Text = _verification.IsVerificationDeviceConnected ? s_statementforstatuslabelwhenready : s_statementwhenscannerisnotpluggedin;

                // the first start of the reader opens fingerprint mode; a later refresh keeps the mode chosen
                EnableBiometricInterface(bFirstInitialization || IsInBiometricMode);
            }
            catch (DllNotFoundException)
            {
                // A missing native library is rethrown to the caller instead of being logged here.
                throw;
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
                // Any other failure is logged and falls back to keyboard mode.
                EnableBiometricInterface(false);
            }
        }

        /// <summary>
        /// Punches a verified employee in or out by the stored status, as ProcessPunchInOut does
        /// for a typed password, and shows the result on the fingerprint page.
        /// </summary>
        private void ProcessBiometricPunchInOut(int nEmployeeId)
        {
            // A verification that arrives after keyboard mode was chosen punches nobody.
            if (!IsInBiometricMode)
            {
                return;
            }

            DataRow row = punchClockDataSet.employee.Rows.Find(nEmployeeId);
            // An id not found among the loaded employee rows still punches, shown under the name
            // "Employee".
            string strName = row == null ? "Employee" : (row["employee_employeefirstname"] + " " + row["employee_employeelastname"]).Trim();

            try
            {
                DateTime dtStatus;
                string strStatus = GetEmployeeStatus(nEmployeeId, out dtStatus);

                // These three leave statuses block the punch entirely.
                if (strStatus == "Vacation" || strStatus == "Holiday" || strStatus == "Sick")
                {
                    ShowBiometricStatus(string.Format("{0} is on {1} leave and cannot punch.", strName, strStatus.ToLower()), Color.Red);
                    return;
                }

                // Toggles on the stored status: "In" punches out, and any other status, such as
                // "Out", punches in.
                string strInOut = strStatus == "In" ? "Out" : "In";
                DateTime dtPunch = PunchInOut(nEmployeeId, strInOut);
                ShowBiometricStatus(string.Format("{0} punched {1} at {2}.", strName, strInOut.ToLower(), dtPunch), Color.Green);

                // Refreshes the keyboard page's status display only when it shows the same
                // employee.
                if (EmployeeDropdownId == nEmployeeId)
                {
                    UpdateEmployeeStatus();
                }
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                logger.SetPrompt(false, "");
                logger.Send(ex.Source + "\n" + ex.StackTrace + "\n" + ex.Message, LogType.ERROR);
                // The failure message stays until the timer resets the label.
                ShowBiometricStatus("Could not process the punch. " + ex.Message, Color.Red);
            }
        }

        private void ShowBiometricStatus(string strMessage, Color color)
        {
            labelControlStatus.Appearance.ForeColor = color;
            labelControlStatus.Text = strMessage;
            barPunchStatus.Caption = strMessage;
            // Stopping and starting restarts the interval, so each new message gets the full
            // display time instead of what was left of an earlier one.
            timerFingerprintImageEraser.Stop();
            timerFingerprintImageEraser.Start();
        }

        private void _verification_OnReaderDisconnected(object sender, BiometricEventArgs e)
        {
            // The timer is stopped so its tick does not replace the unplugged message with the
            // ready message.
            BeginInvoke(new MethodInvoker(() =>
            {
                labelControlStatus.Text = s_statementwhenscannerisnotpluggedin;
                timerFingerprintImageEraser.Stop();
            }));
        }

        private void _verification_OnReaderConnected(object sender, BiometricEventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                labelControlStatus.Text = s_statementforstatuslabelwhenready;
            }));
        }

        private void _verification_OnFingerPrintFailedCapture(object sender, BiometricEventArgs e)
        {
            BeginInvoke(new MethodInvoker(() => ShowBiometricStatus("Failed to capture a good fingerprint.", Color.Red)));
        }

        private void _verification_OnFingerPrintSuccessfullyCaptured(object sender, BiometricEventArgs e)
        {
            // The bitmap reference is read on the thread raising the event, and that captured
            // reference is what the queued call shows.
            Bitmap bitmap = _verification.LastSampleBitmap;
            BeginInvoke(new MethodInvoker(() =>
            {
                pictureEdit1.Image = bitmap;
                timerFingerprintImageEraser.Stop();
                timerFingerprintImageEraser.Start();
            }));
        }

        private void _verification_OnFingerPrintTouch(object sender, BiometricEventArgs e)
        {
            // Shown at touch, before verification, and replaced by the success or failure message
            // that follows.
            BeginInvoke(new MethodInvoker(() => ShowBiometricStatus("Processing fingerprint...", Color.Olive)));
        }

        private void _verification_OnFingerPrintVerificationFailed(object sender, BiometricEventArgs e)
        {
            BeginInvoke(new MethodInvoker(() => ShowBiometricStatus("Fingerprint not recognized. Please try again.", Color.Red)));
        }

        private void _verification_OnFingerPrintVerificationSucceeded(object sender, BiometricEventArgs e)
        {
            // The id is copied into a local before the call is queued, so the queued call uses the
            // employee verified at this event.
            int nEmployeeId = _verification.LastVerifiedRepresentedObject;
            BeginInvoke(new MethodInvoker(() => ProcessBiometricPunchInOut(nEmployeeId)));
        }

        private void timerFingerprintImageEraser_Tick(object sender, EventArgs e)
        {
            labelControlStatus.Appearance.ForeColor = SystemColors.HotTrack;
            labelControlStatus.Text = s_statementforstatuslabelwhenready;
            pictureEdit1.Image = null;
            // Stopped after one tick, so the reset happens once for each restart by
            // ShowBiometricStatus or a capture.
            timerFingerprintImageEraser.Stop();
        }

        private void barFingerprint_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Leaving fingerprint mode is always allowed; entering it needs the setting on and a
            // reader object created by InitializeBiometricDevices.
            if (!IsInBiometricMode && (!IsBiometricInterfaceEnabled() || _verification == null))
            {
                XtraMessageBox.Show("The fingerprint interface is not available. Turn it on in the Configuration Wizard " +
                    "and install the fingerprint reader software with 'Fingerprint Reader Setup'.",
                    Globals.APP.Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            EnableBiometricInterface(!IsInBiometricMode);
        }

        private void barBiometricWizard_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The reader is stopped while the wizard runs. InitializeBiometricDevices then
                // reloads the setting and templates and restarts the reader if the fingerprint
                // page is still selected or the reader object is new.
                StopCapture();
                new frmBiometricInstallationWizard().ShowDialog(this);
                InitializeBiometricDevices();
            }
            catch (FailedConnectionException)
            {
                NotifyConnectionFailed();
            }
            catch (Exception ex)
            {
                Logger.PostToWebAndEventLog(EventLogEntryType.Error, ex);
            }
        }

        #endregion

        #region Helpers - Registration events

        private void registrationManager1_RegistrationNotFound(object sender, RegistrationEventArgs e)
        {
            // Each registration handler first stores the event's LicenseManager, so later calls
            // use the manager that raised it.
            LicenseManager = e.LicenseManager;

            // a new database: this computer starts the trial, which is then verified as any key
            if (CreateTrialRegistration())
            {
                // If no trial could be created, no verification runs and the form is left as it
                // is.
                VerifyRegistration(false);
            }
        }

        private void registrationManager1_RegistrationVerified(object sender, RegistrationEventArgs e)
        {
            LicenseManager = e.LicenseManager;
            bVerifiedRegistration = true;
            // Unlocks the form before reloading the data and opening the configuration wizard.
            LockForm(false);
            RefreshData();
            InitializeWizard();
        }

        private void registrationManager1_RegistrationFailed(object sender, RegistrationEventArgs e)
        {
            LicenseManager = e.LicenseManager;
            bVerifiedRegistration = false;
            // bVerifiedRegistration stays false and the form stays locked until a later
            // RegistrationVerified event.
            LockForm(true);
            RegistrationDisableForm();
            PostStatus(e.Message + " Click 'Enter Registration Key' on the Register page to register.", PunchClock.bullet_ball_glass_red);
        }

        #endregion
    }
}
