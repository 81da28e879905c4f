/*
 * Runs a wizard that either sends the user to a purchase link or downloads, installs and tests a
 * fingerprint reader driver. SelectedPageChanging reroutes navigation by the radio choice on the
 * HaveDevice page, and SelectedPageChanged starts the work for the page just entered: the driver
 * check and download on the installation page, live capture on the test page. The download uses
 * WebClient's async events; the installer is then launched and awaited on a thread pool thread
 * that reports back through Invoke. The _lockCancel flag blocks Cancel and form closing while the
 * installer runs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Valrovio.Framework.Diagnostics;
using Valrovio.Framework.Helper;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using Valrovio.Framework.Processes;
using Valrovio.Framework.Platform;
using Biometric.Globals;

namespace Valrovio.Biometric
{
    public partial class frmBiometricInstallationWizard : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created anew for each download and disposed in the completion handler; cancel and
        /// closing only call CancelAsync on it.
        /// </summary>
        private WebClient _webClient;
        private string _tempPath;
        private string _setupFile = @"setup.msi";
        private string _setupFilePath;
        private string _traceFile = @"biometric.trace";
        private string _traceFilePath;
        /// <summary>
        /// True only while the installer process is being awaited; FormClosing and CancelClick
        /// refuse to close the wizard while it is set.
        /// </summary>
        private bool _lockCancel;
        /// <summary>
        /// Created each time the test page is entered and stopped through StopCapture when that
        /// page is left or the form closes.
        /// </summary>
        private IVerification<int> _verification;
        public frmBiometricInstallationWizard()
        {
            InitializeComponent();
            // Both paths below are built by plain concatenation, so this value has to end in a
            // directory separator for the files to land inside the temp folder.
            _tempPath = FilesAndPaths.ConvertToFullPath(Path.GetTempPath());
            _setupFilePath = _tempPath + _setupFile;
            _traceFilePath = _tempPath + _traceFile;
            
        }

        private void DownloadAndInstallDrivers()
        {
            // Next stays disabled until the download fails or the installer finishes, times out or
            // throws.
            wizardPageInstallation.AllowNext = false;
            _webClient = new WebClient();
            _webClient.DownloadFileCompleted +=
                new System.ComponentModel.AsyncCompletedEventHandler(webClient_DownloadFileCompleted);
            _webClient.DownloadProgressChanged +=
                new DownloadProgressChangedEventHandler(webClient_DownloadProgressChanged);

            lblStatus.Text = @"Downloading...";
            // Picks the download address for the OS bitness; either way the file is saved to the
            // same _setupFilePath.
            if (PlatformArchitecture.Is64BitOperatingSystem)
            {
                _webClient.DownloadFileAsync(new Uri(Gl.Get("APP.X64DOWNLOADPATHDP")),
                    _setupFilePath);
            }
            else
            {
                _webClient.DownloadFileAsync(new Uri(Gl.Get("APP.X86DOWNLOADPATHDP")),
                    _setupFilePath);
            }

        }

        void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {

            // ProgressPercentage runs 0 to 100, matching the bar's range, so it is assigned
            // directly.
            progressBarControl1.EditValue = e.ProgressPercentage;
        }

        void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            ((WebClient)sender).Dispose();
            // A cancelled download matches neither branch, so the page is left as it is.
            if (e.Error != null && !e.Cancelled)
            {
                lblStatus.Text = @"Failed downloading Biometric module: " + e.Error.Message;
                wizardPageInstallation.AllowNext = true;
            }
            else if (!e.Cancelled)
            {
                // Set before the installer starts so a close or cancel during installation is
                // refused.
                _lockCancel = true;
                wizardPageInstallation.AllowCancel = false;
                // Lets the disabled Cancel button and the new label text repaint before the UI
                // thread is busy launching the installer.
                Application.DoEvents();
                lblStatus.Text = @"Installing...";
                // The wait below is timeoutseconds * 1000 milliseconds, 180000 for 180 seconds.
                int timeoutseconds = 180;
                Process p = Launcher.Install(_setupFilePath, true, true, _traceFilePath);
                // This try only covers queuing the work item; anything thrown inside the callback
                // happens on a pool thread, outside this catch.
                try
                {
                    // Waiting runs on a pool thread so the form stays responsive, and each UI
                    // change is marshalled back with Invoke.
                    ThreadPool.QueueUserWorkItem(v =>
                        {
                            // wait for program to finish
                            if (p.WaitForExit(timeoutseconds * 1000))
                            {
                                // An exit code of 0 is taken as success; any other code is shown
                                // and logged.
                                if (p.ExitCode == 0)
                                {
                                    Invoke(new MethodInvoker(() =>
                                    {
                                        pictureEdit2.Image = Properties.Resources.check;
                                        lblStatus.Text = @"Successfully installed. Click Next To Continue.";
                                        wizardPageInstallation.AllowNext = true;
                                    }));
                                }
                                else
                                {
                                    Invoke(new MethodInvoker(() =>
                                    {
                                        string message =
                                            string.Format(@"Failed installing Biometric module with error code: {0}",
                                                p.ExitCode);
                                        lblStatus.Text = message;
                                        wizardPageInstallation.AllowNext = true;
                                        Logger.PostToEventLog(EventLogEntryType.Error,
                                            message + @" " + _setupFilePath + _traceFilePath);
                                    }));
                                }
                            }
                            else
                            {
                                Invoke(new MethodInvoker(() =>
                                {
                                    string message =
                                        string.Format(@"Biometric module installation timed out after: {0} seconds",
                                            timeoutseconds);
                                    lblStatus.Text = @"Failed Installing...";
                                    Logger.PostToEventLog(EventLogEntryType.Error,
                                        message + @" " + _setupFilePath + _traceFilePath);
                                    wizardPageInstallation.AllowNext = true;
                                }));
                            }
                            // Runs after every outcome, success, failure or timeout, so Cancel and
                            // closing are unlocked again.
                            Invoke(new MethodInvoker(() =>
                            {
                                _lockCancel = false;
                                wizardPageInstallation.AllowCancel = true;
                            }));
                            // Disposed only after ExitCode has been read in the branches above.
                            p.Dispose();
                        }
                        );
                }
                catch (Exception ex)
                {
                    string message =
                        string.Format(@"Failed installing Biometric module with exception: {0}",
                            ex.Message + ex.StackTrace);
                    lblStatus.Text = message;
                    Logger.PostToEventLog(EventLogEntryType.Error,
                        message + @" " + _setupFilePath + _traceFilePath);
                    wizardPageInstallation.AllowNext = true;
                    _lockCancel = false;
                    wizardPageInstallation.AllowCancel = true;
                }
            }
        }

        private void wizardControl1_SelectedPageChanged(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page == wizardPageInstallation && e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                // If the drivers are already present the download is skipped and the progress bar
                // hidden; Next is not disabled on that path.
                if (!DigitalPersonaDeviceManager.VerifyDriversFor4500Installed())
                {
                    pictureEdit2.Image = Properties.Resources.download;
                    DownloadAndInstallDrivers();
                }
                else
                {
                    pictureEdit2.Image = Properties.Resources.check;
                    progressBarControl1.Visible = false;
                    lblStatus.Text = @"Biometric already installed. Click 'Next' to continue.";
                }
            }
            else if (e.Page == wizardPageTestFingerprint)
            {
                lblDeviceStatus.Text = @"Please plugin your USB Fingerprint Reader";
                // A fresh verification object with its handlers is made on every entry to the test
                // page.
                _verification = new DigitalPersonaVerification<int>(Priority.Normal);
                _verification.OnReaderConnected += verification_OnReaderConnected;
                _verification.OnReaderDisconnected += verification_OnReaderDisconnected;
                _verification.OnFingerPrintSuccessfullyCaptured += _verification_OnFingerPrintSuccessfullyCaptured;
                _verification.StartCapture();
            }
            // Checked separately from the branches above so capture stops whenever the test page
            // is left, in either direction.
            if (e.PrevPage == wizardPageTestFingerprint)
            {
                StopCapture();
            }
        }

        void _verification_OnFingerPrintSuccessfullyCaptured(object sender, BiometricEventArgs e)
        {
            // Invoke runs the image update on the UI thread, which the control needs when the
            // event arrives from another thread.
            this.Invoke(new MethodInvoker(() =>
            {
                pictureEditFingerprint.Image = _verification.LastSampleBitmap;
            }));
        }

        void verification_OnReaderDisconnected(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
                {
                    lblDeviceStatus.Text = "Please plugin your USB Fingerprint Reader";
                    pictureEditFingerprint.Image = Properties.Resources.fingerprint_transparent_gold;
                }));
        }

        void verification_OnReaderConnected(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
                {
                    lblDeviceStatus.Text = "Place your finger on the scanner to test.";
                    pictureEditFingerprint.Image = Properties.Resources.fingerprint_transparent_green;
                }));
        }

        private void frmBiometricInstallationWizard_Load(object sender, EventArgs e)
        {
            // The installed-driver branch of SelectedPageChanged is the only place that hides the
            // bar.
            progressBarControl1.Visible = true;
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {

        }
        private void StopCapture()
        {
            // Null until the test page has been entered at least once.
            if (_verification != null)
            {
                _verification.StopCapture();
            }
        }

        private void frmBiometricInstallationWizard_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_lockCancel)
            {
                XtraMessageBox.Show(this,
                    "You can not cancel the wizard during the installation phase.\nPlease wait for it to be completed.\nClosing the wizard or ending the task can cause corruption and future installation problems.");
                e.Cancel = true;
            }
            else
            {
                // Cancels any running download; the completion handler sees Cancelled and skips
                // installing.
                if (_webClient != null)
                {
                    _webClient.CancelAsync();
                }
                StopCapture();
            }
        }

        private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
        {
            // The download is cancelled before the lock check, so it is stopped even when the
            // close itself is refused.
            if (_webClient != null)
            {
                if (_webClient.IsBusy)
                {
                    _webClient.CancelAsync();
                }
            }

            if (_lockCancel)
            {
                XtraMessageBox.Show(this,
                    "You can not cancel the wizard during the installation phase.\nPlease wait for it to be completed.\nClosing the wizard or ending the task can cause corruption and future installation problems.");
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// Page order is Welcome, HaveDevice, Purchase, Installation, TestFingerprint, Completion.
        /// Example: with "Install" chosen, Next from HaveDevice targets Purchase, forward, so it is
        /// redirected to Installation.
        /// </summary>
        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            if (e.Page == wizardPagePurchase &&
                e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (radioContinueToConfigure.EditValue.ToString() != "Purchase")
                {
                    e.Page = wizardPageInstallation;
                }
            }
            else if (e.Page == wizardPagePurchase &&
                e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                // Back from Installation would land on Purchase; with "Install" chosen it goes to
                // HaveDevice instead.
                if (radioContinueToConfigure.EditValue.ToString() != "Purchase")
                {
                    e.Page = wizardPageHaveDevice;
                }
            }


            // Forward from Purchase with "Purchase" chosen skips installation and testing and goes
            // straight to the completion page with the purchase message.
            if (e.PrevPage == wizardPagePurchase &&
                e.Direction == DevExpress.XtraWizard.Direction.Forward)
            {
                if (radioContinueToConfigure.EditValue.ToString() == "Purchase")
                {
                    e.Page = completionWizardPage1;
                    memoEditFinishInstallationMessage.Visible = false;
                    memoEditFinishPurchaseMessage.Visible = true;
                }
                else
                {
                    memoEditFinishInstallationMessage.Visible = true;
                    memoEditFinishPurchaseMessage.Visible = false;
                }
            }
            else if (e.PrevPage == completionWizardPage1 &&
                e.Direction == DevExpress.XtraWizard.Direction.Backward)
            {
                // Back from completion returns to Purchase on the purchase path instead of the
                // test page.
                if (radioContinueToConfigure.EditValue.ToString() == "Purchase")
                {
                    e.Page = wizardPagePurchase;
                }
            }
        }

        private void hyperLinkEdit1_Properties_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the configured purchase address with the shell; any failure is reported
                // with a message box showing that address.
                Process.Start(Gl.Get("REGISTRATION.BUYURL"));
            }
            catch (Exception)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Could not open URL " + Gl.Get("REGISTRATION.BUYURL"), "Purchase Biometric Device", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


    }
}
