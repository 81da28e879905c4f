/*
 * Shows a fingerprint login dialog that matches a scanned finger against the templates passed to
 * the constructor and, on a match, exposes the matched employee id through EmployeeId with
 * DialogResult OK. The constructor builds a logger and, when the scanner driver check passes,
 * creates one verification object, wires its events and loads the templates. Load then starts
 * capture, and both CloseForm and FormClosed stop it. Every verification handler routes its
 * control updates through Invoke so they run on the UI thread, and a 4-second timer resets the
 * status text and clears the image after touches, captures and failures.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;

using Valrovio.Diagnostics;
using Valrovio.VisualFramework.Components;
using Valrovio.Biometric;

namespace PunchIn
{
    public partial class frmEmployeeBiometricLogin : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Texts for the image placeholder and the status label; the connect, disconnect and timer
        /// handlers switch between them.
        /// </summary>
        private static string s_readystatement = "Ready.";
        private static string s_notreadystatement = "Not Ready. No Scanner Found.";
        private static string s_statementforstatuslabelwhenready = "Place your Finger on Scanner.";
        private static string s_statementwhenscannerisnotpluggedin = "Kindly Plug in your Fingerprint Scanner";

        private Logger logger;
        /// <summary>
        /// Stays 0 until the success handler sets it from LastVerifiedRepresentedObject, so a
        /// cancelled dialog reports 0.
        /// </summary>
        private int _employeeid = 0;

        public int EmployeeId
        {
            get { return _employeeid; }
        }

        /// <summary>
        /// If the driver check fails, no verification object exists, so Load starts nothing and the
        /// status label keeps its designer text, "Detecting fingerprint scanner...".
        /// </summary>
        public frmEmployeeBiometricLogin(List<Valrovio.Biometric.TemplateMapping<int>> biometrictemplates) : base()
        {
            InitializeComponent();

            // Instantiate Logger
            logger = new Logger(Assembly.GetExecutingAssembly().GetModules()[0].Name,
                                Globals.ERRORLOGGER.SMTPSERVER,
                                Globals.ERRORLOGGER.REPORTTOEMAIL,
                                Globals.ERRORLOGGER.REPORTFROMEMAIL,
                                Valrovio.Diagnostics.LogType.Both);

            InitializeDigitalPersonaDevices(biometrictemplates);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The verification object is not in the components container, so it is disposed
            // separately here.
            if (disposing && (_verification != null))
            {
                _verification.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Overridden Members and Event Handlers

        /// <summary>
        /// Reads the stored password column for the current _employeeid and compares it with the
        /// given text. It returns false when no row exists or the text differs, and turns any
        /// failure while opening the connection or reading into FailedConnectionException.
        /// </summary>
        private bool VerifyPassword(string strPassword)
        {
            SqlConnection conn = new SqlConnection(Globals.Gl.ConnectionString);
            SqlCommand Cmd = new SqlCommand("SELECT employee_employeepassword " +
                                            "FROM employee where employee_employee_id = @employeeid", conn);
            Cmd.Parameters.AddWithValue("@employeeid", _employeeid);

            try { conn.Open(); }
            catch (Exception)
            {
                throw new FailedConnectionException();
            }

            try
            {
                SqlDataReader rdr = Cmd.ExecuteReader(CommandBehavior.CloseConnection);

                // Only the first row is read, and the comparison is exact, case-sensitive string
                // equality.
                if (rdr.Read())
                    return strPassword == rdr["employee_employeepassword"].ToString();

                rdr.Close();
            }
            catch (Exception)
            {
                throw new FailedConnectionException();
            }
            finally
            {
                conn.Close();
            }

            return false;
        }

        private void ProcessBiometricSuccessfulLogin()
        {

        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set before closing so that ShowDialog returns Cancel to the caller.
            DialogResult = DialogResult.Cancel;
            CloseForm();
        }

        private void frmEmployeeBiometricLogin_Load(object sender, EventArgs e)
        {
            // _verification is null when the driver check failed, and in that case no capture
            // starts.
            if (_verification != null)
            {
                _verification.StartCapture();
            }
        }

        private void frmEmployeeBiometricLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close path, including the window's close box; a close through
            // CloseForm therefore calls StopCapture twice.
            StopCapture();
        }
        #endregion Overridden Members and Event Handler

        private void InitializeDigitalPersonaDevices(List<TemplateMapping<int>> templates)
        {
            if (DigitalPersonaDeviceManager.VerifyDriversFor4500Installed())
            {
                // The null check keeps repeated calls from creating a second object and
                // subscribing the handlers twice; the templates are still replaced on each call.
                if (_verification == null)
                {
                    _verification = new DigitalPersonaVerification<int>(Valrovio.Biometric.Priority.High);
                    _verification.OnFingerPrintVerificationSucceeded += new OnFingerPrintVerificationSucceededEventHandler(_verification_OnFingerPrintVerificationSucceeded);
                    _verification.OnFingerPrintVerificationFailed += new OnFingerPrintVerificationFailedEventHandler(_verification_OnFingerPrintVerificationFailed);
                    _verification.OnFingerPrintTouch += new OnFingerPrintTouchEventHandler(_verification_OnFingerPrintTouch);
                    _verification.OnFingerPrintSuccessfullyCaptured += new OnFingerPrintSuccessfullyCapturedEventHandler(_verification_OnFingerPrintSuccessfullyCaptured);
                    _verification.OnFingerPrintFailedCapture += new OnFingerPrintFailedCaptureEventHandler(_verification_OnFingerPrintFailedCapture);
                    _verification.OnReaderConnected += new OnReaderConnectedEventHandler(_verification_OnReaderConnected);
                    _verification.OnReaderDisconnected += new OnReaderDisconnectedEventHandler(_verification_OnReaderDisconnected);
                }
                _verification.SetTemplates(templates);
            }
        }

        private void _verification_OnReaderDisconnected(object sender, BiometricEventArgs e)
        {
            // Invoke blocks the calling thread until the UI thread has applied the change.
            // Stopping the timer keeps a pending tick from overwriting the "plug in" message with
            // the ready prompt.
            this.Invoke(new MethodInvoker(() =>
                {
                    labelControlStatus.Text = s_statementwhenscannerisnotpluggedin;
                    pictureEditBiometric.Properties.NullText = s_notreadystatement;
                    timerFingerprintImageEraser.Stop();
                }
            ));
        }

        private void _verification_OnReaderConnected(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                labelControlStatus.Text = s_statementforstatuslabelwhenready;
                pictureEditBiometric.Properties.NullText = s_readystatement;
            }
            ));
        }

        private void _verification_OnFingerPrintFailedCapture(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // The red failure text stays until the timer tick resets it 4000 ms later.
                labelControlStatus.ForeColor = System.Drawing.Color.Red;
                labelControlStatus.Text = "Failed to Capture a Good Fingerprint";
                timerFingerprintImageEraser.Start();
            }
            ));
        }

        private void _verification_OnFingerPrintSuccessfullyCaptured(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // If reading or showing the bitmap throws, the exception is discarded and the
                // timer is not started, so the label and image are not reset by a tick.
                try
                {
                    pictureEditBiometric.Image = _verification.LastSampleBitmap;
                    timerFingerprintImageEraser.Start();
                }
                catch (Exception) { }
            }
            ));
        }

        private void _verification_OnFingerPrintTouch(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                labelControlStatus.Text = "Processing Fingerprint...";
                labelControlStatus.ForeColor = System.Drawing.Color.Olive;
                timerFingerprintImageEraser.Start();
            }
            ));
        }

        private void _verification_OnFingerPrintVerificationFailed(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                labelControlStatus.ForeColor = System.Drawing.Color.Red;
                labelControlStatus.Text = "Failed to Verify Fingerprint.";
                timerFingerprintImageEraser.Start();
            }
            ));
        }

        private void _verification_OnFingerPrintVerificationSucceeded(object sender, BiometricEventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // The matched mapping's int value becomes EmployeeId. DialogResult is set to OK
                // before closing so the caller sees the match.
                _employeeid = _verification.LastVerifiedRepresentedObject;
                DialogResult = DialogResult.OK;
                pictureEditBiometric.Image = _verification.LastSampleBitmap;
                labelControlStatus.Text = "Successfully Verified Fingerprint.";
                // Refresh repaints at once, so the sample image and success text stay visible
                // during the one-second Sleep, which holds the UI thread before the form closes.
                Refresh();
                System.Threading.Thread.Sleep(1000);
                CloseForm();
            }
            ));
        }

        private void StartCapture()
        {
            _verification.StartCapture();
        }

        private void StopCapture()
        {
            if (_verification != null)
            {
                _verification.StopCapture();
            }
        }

        private void CloseForm()
        {
            // Capture is stopped before Close, so no further verification events are handled while
            // the form shuts down.
            StopCapture();
            Close();
        }

        /// <summary>
        /// Restores the ready prompt in HotTrack colour and clears the image so the placeholder
        /// text shows again. The timer then stops itself, so it fires only once after each Start.
        /// </summary>
        private void timerFingerprintImageEraser_Tick(object sender, EventArgs e)
        {
            labelControlStatus.ForeColor = SystemColors.HotTrack;
            labelControlStatus.Text = s_statementforstatuslabelwhenready;
            pictureEditBiometric.Image = null;
            timerFingerprintImageEraser.Stop();
        }
    }
}
