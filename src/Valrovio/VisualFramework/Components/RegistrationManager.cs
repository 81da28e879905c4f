using System;
using System.ComponentModel;
using System.Windows.Forms;
using Valrovio.Configuration;
using Valrovio.Framework.Configuration;
using Valrovio.Registration;
using LicenseManager = Valrovio.Registration.LicenseManager;
using Valrovio.VisualFramework.Forms;

namespace Valrovio.VisualFramework.Components
{
    /// <summary>
    /// Checks the application's stored registration keys on this computer (LicenseManager with the
    /// configuration's REGISTRATION.KEY) and tells the application the outcome through its events.
    /// </summary>
    [DesignerCategory("Component")]
    public class RegistrationManager : Component
    {
        #region Constructors

        public RegistrationManager()
        {
        }

        public RegistrationManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        #endregion

        #region Events

        /// <summary>No key is stored yet: the application may make its trial key in LicenseManager.</summary>
        public event EventHandler<RegistrationEventArgs> RegistrationNotFound;

        /// <summary>A valid key covers this computer.</summary>
        public event EventHandler<RegistrationEventArgs> RegistrationVerified;

        /// <summary>The keys are expired or invalid, or no licence is left for this computer.</summary>
        public event EventHandler<RegistrationEventArgs> RegistrationFailed;

        #endregion

        #region Properties

        /// <summary>The key entry offers online registration at the account service.</summary>
        [DefaultValue(false)]
        public bool EnableInternetRegistration { get; set; }

        /// <summary>The licences and devices of the last Verify.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LicenseManager LicenseManager { get; private set; }

        #endregion

        /// <summary>
        /// Verifies the stored devices and keys (as DBAppSettings "Devices" and "RegistrationKey"
        /// hold them) and raises RegistrationNotFound, RegistrationVerified or RegistrationFailed.
        /// With showForm the key entry is shown first and what it stores is verified.
        /// </summary>
        public void Verify(IGlobalConfiguration configuration, string devices, string keys, bool showForm)
        {
            byte[] keycode = (byte[])configuration.Value["REGISTRATION.KEY"];

            if (showForm)
            {
                using (frmUserRegistrationWizard frm = new frmUserRegistrationWizard(configuration))
                {
                    frm.EnableInternetRegistration = EnableInternetRegistration;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DBAppSettings settings = new DBAppSettings(configuration.ConnectionStringValue);
                        devices = settings.GetSetting("Devices", "");
                        keys = settings.GetSetting("RegistrationKey", "");
                    }
                }
            }

            if (string.IsNullOrEmpty(keys))
            {
                LicenseManager = new LicenseManager(devices, "", keycode);
                if (RegistrationNotFound != null)
                    RegistrationNotFound(this, new RegistrationEventArgs(LicenseManager, "No registration key is stored."));
                return;
            }

            string strMessage = null;
            int nDevices = 0;
            try
            {
                LicenseManager = new LicenseManager(devices, keys, keycode);
                nDevices = LicenseManager.Devices.GetTotalNumberofDevices();
                if (!LicenseManager.ValidLicense())
                    strMessage = "The registration key has expired.";
                else if (!LicenseManager.RegisterDevice(Device.GenerateLocalDevice()))
                    strMessage = "No licence of the registration key is left for this computer.";
            }
            catch (Exception ex)
            {
                LicenseManager = new LicenseManager(keycode);
                strMessage = ex.Message;
            }

            if (strMessage != null)
            {
                if (RegistrationFailed != null)
                    RegistrationFailed(this, new RegistrationEventArgs(LicenseManager, strMessage));
                return;
            }

            if (LicenseManager.Devices.GetTotalNumberofDevices() != nDevices)
            {
                try
                {
                    new DBAppSettings(configuration.ConnectionStringValue).SaveSetting("Devices", LicenseManager.Devices.Encode());
                }
                catch (Exception ex)
                {
                    throw new FailedConnectionException(ex.Message, ex);
                }
            }

            if (RegistrationVerified != null)
                RegistrationVerified(this, new RegistrationEventArgs(LicenseManager, "The registration key is valid."));
        }
    }

    /// <summary>
    /// Arguments of the RegistrationManager events.
    /// </summary>
    public class RegistrationEventArgs : EventArgs
    {
        public RegistrationEventArgs(LicenseManager licenseManager, string message)
        {
            LicenseManager = licenseManager;
            Message = message;
        }

        public LicenseManager LicenseManager { get; private set; }

        public string Message { get; private set; }
    }
}
