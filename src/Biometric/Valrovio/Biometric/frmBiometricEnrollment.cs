using System;
using System.Windows.Forms;

namespace Valrovio.Biometric
{
    /// <summary>
    /// Enrolls one finger: shows each sample and how many are still needed, and closes with OK
    /// once the template is made.
    /// </summary>
    public partial class frmBiometricEnrollment : DevExpress.XtraEditors.XtraForm
    {
        private IEnrollment _enrollment;

        /// <summary>
        /// The enrolled template, or null until one is made.
        /// </summary>
        public byte[] FingerPrintEnrolledTemplate { get; private set; }

        /// <summary>
        /// The enrolled template in Base64, as the employee's biometric template column keeps it.
        /// </summary>
        public string FingerPrintEnrolledTemplateString
        {
            get { return FingerPrintEnrolledTemplate == null ? null : Convert.ToBase64String(FingerPrintEnrolledTemplate); }
        }

        public frmBiometricEnrollment()
        {
            InitializeComponent();
        }

        private void frmBiometricEnrollment_Load(object sender, EventArgs e)
        {
            _enrollment = new DigitalPersonaEnrollment(Priority.Exclusive);
            _enrollment.OnReaderConnected += (s, a) => Post(() => ShowStatus(@"Place your finger on the scanner."));
            _enrollment.OnReaderDisconnected += (s, a) => Post(() => labelControlStatus.Text = @"Please plugin your USB Fingerprint Reader");
            _enrollment.OnFingerPrintTouch += (s, a) => Post(() => labelControlStatus.Text = @"Processing Fingerprint...");
            _enrollment.OnFingerPrintFailedCapture += (s, a) => Post(() => ShowStatus(@"Failed to capture a good fingerprint. Try again."));
            _enrollment.OnFingerPrintSuccessfullyCaptured += (s, a) => Post(() =>
            {
                pictureEditSample.Image = _enrollment.LastSampleBitmap;
                ShowStatus(@"Fingerprint captured.");
            });
            _enrollment.OnFingerPrintEnrollmentFailed += (s, a) => Post(() => ShowStatus(@"The samples did not match. Start again with one finger."));
            _enrollment.OnFingerPrintEnrollmentSucceeded += (s, a) => Post(() =>
            {
                FingerPrintEnrolledTemplate = _enrollment.LastSuccessfulTemplate;
                DialogResult = DialogResult.OK;
                Close();
            });
            _enrollment.StartCapture();
            labelControlNeeded.Text = string.Format(@"Samples needed: {0}", _enrollment.NumberOfSamplesNeeded);
        }

        private void ShowStatus(string strStatus)
        {
            labelControlStatus.Text = strStatus;
            labelControlNeeded.Text = string.Format(@"Samples needed: {0}", _enrollment.NumberOfSamplesNeeded);
        }

        /// <summary>
        /// Runs a reader callback on the form's thread; one that arrives while the form closes is
        /// dropped.
        /// </summary>
        private void Post(MethodInvoker action)
        {
            try
            {
                BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void frmBiometricEnrollment_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_enrollment != null)
            {
                _enrollment.Dispose();
                _enrollment = null;
            }
        }
    }
}
