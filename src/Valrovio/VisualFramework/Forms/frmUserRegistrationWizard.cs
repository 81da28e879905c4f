/*
 * Keeps the application's registration keys and licensed devices in two database settings, and
 * adds a new key to them, either typed in or returned by the account service. The constructor
 * loads the decoding key from configuration and summarises the stored keys. Both entry paths end
 * in AddKey, which checks the key, merges it with the stored ones through LicenseManager,
 * registers this computer and saves both settings. The dialog closes with OK only when AddKey
 * succeeds, and the online part stays hidden until the caller enables it.
 */
using System;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using Valrovio.Configuration;
using Valrovio.Framework.Configuration;
using Valrovio.Registration;
using Valrovio.VisualFramework.Components;

namespace Valrovio.VisualFramework.Forms
{
    /// <summary>
    /// Registration key entry: adds a typed key, or one got by online registration at the account
    /// service, to the keys kept in DBAppSettings "RegistrationKey" and registers this computer in
    /// "Devices". Closes with OK once a key was added.
    /// </summary>
    public class frmUserRegistrationWizard : Form
    {
        private IGlobalConfiguration m_configuration;
        /// <summary>
        /// Read from the configuration value REGISTRATION.KEY and passed to every decode of keys
        /// and devices.
        /// </summary>
        private byte[] m_keycode;
        private DBAppSettings m_settings;
        private bool m_bInternetRegistration;

        private Label lblCurrent;
        private Label lblKey;
        private TextBox txtKey;
        private Button btnRegisterKey;
        private GroupBox grpOnline;
        private Label lblAccount;
        private TextBox txtAccount;
        private Button btnRegisterOnline;
        private Label lblStatus;
        private Button btnClose;

        public frmUserRegistrationWizard(IGlobalConfiguration configuration)
        {
            m_configuration = configuration;
            m_keycode = (byte[])configuration.Value["REGISTRATION.KEY"];
            m_settings = new DBAppSettings(configuration.ConnectionStringValue);

            InitializeComponent();

            try
            {
                // DescribeKeys traps its own errors, so this catch turns failures reading the
                // setting into FailedConnectionException.
                lblCurrent.Text = DescribeKeys(m_settings.GetSetting("RegistrationKey", ""));
            }
            catch (Exception ex)
            {
                throw new FailedConnectionException(ex.Message, ex);
            }
            // This must follow InitializeComponent, since the setter hides grpOnline.
            EnableInternetRegistration = false;
        }

        /// <summary>Offers online registration at the account service.</summary>
        public bool EnableInternetRegistration
        {
            get { return m_bInternetRegistration; }
            // The field and the group's visibility change together, so the property reads back
            // what is shown.
            set { m_bInternetRegistration = grpOnline.Visible = value; }
        }

        #region Helpers

        /// <summary>
        /// Summarises by the latest expiry among all decoded keys. With one key expired and one
        /// still running, the text says valid until the later date. An expiry no later than today
        /// counts as expired, and any decode error gives the not-valid text.
        /// </summary>
        private string DescribeKeys(string strKeys)
        {
            if (string.IsNullOrEmpty(strKeys))
                return "No registration key is entered.";
            try
            {
                MultiKeyRegistration keys = new MultiKeyRegistration(m_keycode);
                keys.Decode(strKeys);
                DateTime dtLatest = DateTime.MinValue;
                foreach (Valrovio.Registration.Registration registration in keys.RegistrationKeys)
                    if (registration.GetExpirationDate() > dtLatest)
                        dtLatest = registration.GetExpirationDate();
                return string.Format("{0} registration key(s) entered; {1} {2:d}.", keys.RegistrationKeys.Count,
                    dtLatest <= DateTime.Today ? "expired" : "valid until", dtLatest);
            }
            catch (Exception)
            {
                return "The entered registration key is not valid.";
            }
        }

        /// <summary>
        /// Adds the key to the stored keys and registers this computer. Returns false, with the
        /// reason in lblStatus, when the key is refused.
        /// </summary>
        private bool AddKey(string strKey)
        {
            // The steps run in order: decode and expiry check, load stored keys and devices,
            // refuse a duplicate, add the key, register this computer, then save keys and devices.
            Valrovio.Registration.Registration registration;
            try
            {
                // Any exception from decoding or from the expiry check means the text is not a
                // usable key.
                registration = new Valrovio.Registration.Registration(m_keycode, strKey);
                if (registration.IsExpired())
                {
                    lblStatus.Text = "This registration key has expired.";
                    return false;
                }
            }
            catch (Exception)
            {
                lblStatus.Text = "This registration key is not valid. Please check that you entered it correctly.";
                return false;
            }

            try
            {
                string strDevices = m_settings.GetSetting("Devices", "");
                LicenseManager licenseManager;
                try
                {
                    licenseManager = new LicenseManager(strDevices, m_settings.GetSetting("RegistrationKey", ""), m_keycode);
                }
                catch (Exception)
                {
                    // stored keys that no longer decode are replaced by the new one
                    licenseManager = new LicenseManager(strDevices, "", m_keycode);
                }

                // A key already stored is refused, and nothing is saved.
                if (licenseManager.MultiKeyRegistration.RegistrationKeys.Contains(registration))
                {
                    lblStatus.Text = "This registration key is already entered.";
                    return false;
                }
                licenseManager.MultiKeyRegistration.Add(registration);
                licenseManager.RegisterDevice(Device.GenerateLocalDevice());

                // Only SqlException is caught here; other failures while loading or saving
                // propagate to the click handler.
                m_settings.SaveSetting("RegistrationKey", licenseManager.MultiKeyRegistration.Encode());
                m_settings.SaveSetting("Devices", licenseManager.Devices.Encode());
            }
            catch (SqlException ex)
            {
                lblStatus.Text = "The registration could not be saved: " + ex.Message;
                return false;
            }

            lblStatus.Text = "The registration key was entered.";
            return true;
        }

        #endregion

        #region Events

        private void btnRegisterKey_Click(object sender, EventArgs e)
        {
            if (txtKey.Text.Trim() == "")
            {
                lblStatus.Text = "Please enter your registration key.";
                return;
            }
            if (AddKey(txtKey.Text.Trim()))
                DialogResult = DialogResult.OK;
        }

        private void btnRegisterOnline_Click(object sender, EventArgs e)
        {
            NameValueCollection values = new NameValueCollection();
            // The service is sent the account name and this computer's identifier. The body of an
            // OK reply, trimmed, is taken as the key and goes through the same AddKey checks.
            values.Add("account", txtAccount.Text.Trim());
            values.Add("device", Device.GenerateLocalDevice().UniqueIdentifier);

            Cursor = Cursors.WaitCursor;
            try
            {
                string strReply;
                HttpStatusCode status = AccountService.Post("license", values, out strReply);
                // Any other status shows the reply text and keeps the dialog open.
                if (status != HttpStatusCode.OK)
                    lblStatus.Text = "Online registration was refused: " + strReply;
                else if (AddKey(strReply.Trim()))
                    DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Catches network errors, and also any non-SQL exception raised inside AddKey.
                lblStatus.Text = "The registration service could not be reached: " + ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion

        private void InitializeComponent()
        {
            lblCurrent = new Label { Name = "lblCurrent", Location = new Point(12, 12), Size = new Size(400, 20) };
            lblKey = new Label { Name = "lblKey", Text = "Registration key:", Location = new Point(12, 42), AutoSize = true };
            txtKey = new TextBox { Name = "txtKey", Location = new Point(120, 39), Width = 292, TabIndex = 0 };
            btnRegisterKey = new Button { Name = "btnRegisterKey", Text = "Enter key", Location = new Point(317, 66), Width = 95, TabIndex = 1 };
            grpOnline = new GroupBox { Name = "grpOnline", Text = "Register online", Location = new Point(12, 100), Size = new Size(400, 80) };
            lblAccount = new Label { Name = "lblAccount", Text = "Account name:", Location = new Point(10, 25), AutoSize = true };
            txtAccount = new TextBox { Name = "txtAccount", Location = new Point(108, 22), Width = 280, TabIndex = 2 };
            btnRegisterOnline = new Button { Name = "btnRegisterOnline", Text = "Register", Location = new Point(293, 49), Width = 95, TabIndex = 3 };
            lblStatus = new Label { Name = "lblStatus", Location = new Point(12, 190), Size = new Size(400, 40) };
            btnClose = new Button { Name = "btnClose", Text = "Close", Location = new Point(337, 235), TabIndex = 4, DialogResult = DialogResult.Cancel };
            btnRegisterKey.Click += btnRegisterKey_Click;
            btnRegisterOnline.Click += btnRegisterOnline_Click;

            grpOnline.Controls.AddRange(new Control[] { lblAccount, txtAccount, btnRegisterOnline });
            Controls.AddRange(new Control[] { lblCurrent, lblKey, txtKey, btnRegisterKey, grpOnline, lblStatus, btnClose });
            AcceptButton = btnRegisterKey;
            CancelButton = btnClose;
            ClientSize = new Size(424, 270);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmUserRegistrationWizard";
            Text = "Registration";
        }
    }
}
