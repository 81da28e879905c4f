using System;
using System.Management;
using Valrovio.Encryption;

namespace Valrovio.Registration
{
    /// <summary>
    /// Simple registration using key-based system 
    /// with multiple registration keys and a number of licenses per key
    /// </summary>
    public class LicenseManager
    {
        private Devices m_Devices;
        private MultiKeyRegistration m_MultiKeyRegistration;

        public LicenseManager(byte[] KeyCode)
        {
            m_Devices = new Devices();
            m_MultiKeyRegistration = new MultiKeyRegistration(KeyCode);
        }
        public LicenseManager(Devices devices, MultiKeyRegistration MultiKeyRegistration)
        {
            m_Devices = devices;
            m_MultiKeyRegistration = MultiKeyRegistration;
        }
        public LicenseManager(string Devices, string RegistrationKeys, byte[] KeyCode)
        {
            m_Devices = new Devices();
            // Devices.Decode and MultiKeyRegistration.Decode throw on malformed input, so
            // construction fails rather than yielding a partial manager.
            m_Devices.Decode(Devices);
            m_MultiKeyRegistration = new MultiKeyRegistration(KeyCode);
            m_MultiKeyRegistration.Decode(RegistrationKeys);
        }

        /// <summary>
        /// Check if the Device is currently registered or not
        /// </summary>
        /// <param name="device">Device to check against registered devices</param>
        /// <returns>True if device is registered. False if device is not registered.</returns>
        public bool DeviceRegistered(Device device)
        {
            //No registered devices
            if (m_Devices.AllDevices.Count == 0)
                return false;

            int count = m_Devices.AllDevices.Count;
            // IndexOf relies on Device.Equals, so a match means the same UniqueIdentifier.
            if (m_Devices.AllDevices.IndexOf(device, 0, count) == -1)
                return false;
            return true;
        }


        /// <summary>
        /// Attempts to register the device to the machine
        /// </summary>
        /// <param name="device">The device object</param>
        /// <returns>If succeesful the device is added to the registered devices</returns>
        public bool RegisterDevice(Device device)
        {
            // Remaining licenses are computed first, but an already registered device returns true
            // without consuming one.
            int remaininnglicenses = GetRemainingLicenses();
            if (DeviceRegistered(device))
            {
                return true;
            }
            // -10000 and -10001 are the unlimited and site-license markers and always allow
            // registration; otherwise at least one free license is required.
            if (remaininnglicenses == -10000 || remaininnglicenses == -10001 || remaininnglicenses > 0)
            {
                m_Devices.Add(device);
                return true;
            }
            else
                return false;
        }

        public bool ValidLicense()
        {
            // Counts only unexpired keys and ignores registered devices, so this can be true even
            // when no license remains free.
            int numlicenses = m_MultiKeyRegistration.GetTotalNumberofLicenses(true);

            if (numlicenses == -10000 || numlicenses == -10001 || numlicenses > 0)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Gets the number of remaining licenses for registration
        /// </summary>
        /// <returns>Returns the number of remaining licenses</returns>
        public int GetRemainingLicenses()
        {
            int numlicenses = m_MultiKeyRegistration.GetTotalNumberofLicenses(true);
            int numdevices = m_Devices.GetTotalNumberofDevices();

            // Marker values pass through unchanged instead of having the device count subtracted.
            if (numlicenses == -10000)
                return -10000;
            else if (numlicenses == -10001)
                return -10001;

            // 5 licenses with 3 devices gives 2. Once keys expire the result can be negative, e.g.
            // 2 licenses with 3 devices gives -1, which RegisterDevice treats as no room.
            return numlicenses - numdevices;
        }

        public Valrovio.Registration.Devices Devices
        {
            get { return m_Devices; }
        }


        public MultiKeyRegistration MultiKeyRegistration
        {
            get { return m_MultiKeyRegistration; }
        }

    }
}
