using System;
using System.Collections.Generic;
using System.Management;
using Valrovio.Encryption;

namespace Valrovio.Registration
{
    /// <summary>
    /// Collection of registered devices
    /// </summary>
    public class Devices
    {
        /// <summary>
        /// Membership uses Device.Equals, so devices are matched by UniqueIdentifier only and
        /// DeviceName is ignored.
        /// </summary>
        List<Device> m_arrDevice = new List<Device>();

        public Devices()
        {
        }

        public void Add(Device Device)
        {
            //check for duplicates
            if (m_arrDevice.Contains(Device))
                throw new Exception("Device duplicated.");

            m_arrDevice.Add(Device);
        }


        /// <summary>
        /// Removes the Device from the list
        /// </summary>
        /// <param name="Device"></param>
        public void Remove(Device Device)
        {
            //check to make sure the device in question exists
            if (!m_arrDevice.Contains(Device))
                throw new Exception("Device does not exist.");

            //Processing call to remove it from Device list.
            m_arrDevice.Remove(Device);
        }

        /// <summary>
        /// Replaces the specific device for a new one
        /// </summary>
        /// <param name="DeviceToOverwrite">The device to overwrite</param>
        /// <param name="DeviceToWrite">The device to write</param>
        public void Swap(Device DeviceToOverwrite, Device DeviceToWrite)
        {
            // If DeviceToOverwrite is absent, IndexOf returns -1 and the indexer throws
            // ArgumentOutOfRangeException.
            m_arrDevice[m_arrDevice.IndexOf(DeviceToOverwrite)] = DeviceToWrite;
        }

        /// <summary>
        /// Decodes the Device collection from a string to an object
        /// </summary>
        /// <param name="strDevices">The device string</param>
        public void Decode(string strDevices)
        {
            // Null or empty input leaves the list unchanged.
            if (string.IsNullOrEmpty(strDevices))
                return;

            // Entries are tab-separated, with name and identifier split by '|'. An entry lacking
            // '|' throws IndexOutOfRangeException. Entries are appended to the existing list
            // without Add's duplicate check.
            string[] arrStrDevices = strDevices.Split('\t');

            foreach (string strDevice in arrStrDevices)
            {
                string[] info = strDevice.Split('|');
                Device device = new Device(info[0], info[1]);
                m_arrDevice.Add(device);
            }
        }

        /// <summary>
        /// Encodes the Device collection from an object to a string
        /// </summary>
        /// <returns>The device string</returns>
        public string Encode()
        {
            string[] arrStrDevices = new string[m_arrDevice.Count];
            int i = 0;
            foreach (Device device in m_arrDevice)
                arrStrDevices[i++] = device.DeviceName + "|" + device.UniqueIdentifier;

            return string.Join("\t", arrStrDevices);
        }

        public List<Device> AllDevices
        {
            // Returns the live list, so callers that add through it bypass the duplicate check.
            get { return m_arrDevice; }
        }
        public int GetTotalNumberofDevices()
        {
            return m_arrDevice.Count;
        }
    }

    public class Device
    {
        string m_strUniqueIdentifier;
        string m_strDeviceName;

        public Device(string DeviceName, string UniqueIdentifier)
        {
            m_strUniqueIdentifier = UniqueIdentifier;
            m_strDeviceName = DeviceName;
        }

        public override string ToString()
        {
            return DeviceName;
        }

        /// <summary>
        /// Gets or sets the Unique Identifier of the Device
        /// </summary>
        public string UniqueIdentifier
        {
            get { return m_strUniqueIdentifier; }
            set { m_strUniqueIdentifier = value; }
        }

        /// <summary>
        /// Gets or sets the device name
        /// </summary>
        public string DeviceName
        {
            get { return m_strDeviceName; }
            set { m_strDeviceName = value; }
        }

        /// <summary>
        /// Generates a UniqueIdentifier-DeviceName object that identifies this device through the
        /// WMI and the Windows API.
        /// </summary>
        /// <returns>UniqueIdentifier-DeviceName object</returns>
        public static Device GenerateLocalDevice()
        {
            // The identifier has the form "MACHINE;processorId;boardProduct"; the machine name
            // appears both as the display name and in the identifier.
            return new Device(System.Environment.MachineName, System.Environment.MachineName + ";" +
                Device.GetManagementValue("Processor", "ProcessorId") + ";" +
                Device.GetManagementValue("BaseBoard", "Product"));
        }

        private static string GetManagementValue(string TableName, string MethodName)
        {
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_" + TableName);
            string readValue = string.Empty;

            // Keeps the first non-empty value: an empty value lets the loop read the next
            // instance. No instances yields an empty string.
            foreach (ManagementObject mo in searcher.Get())
            {
                if (readValue != string.Empty)
                    break;
                readValue = mo.Properties[MethodName].Value.ToString();
            }

            return readValue;
        }

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;
            // Equality depends on UniqueIdentifier alone; two devices with different names but the
            // same identifier are equal.
            if (((Device)obj).UniqueIdentifier == this.UniqueIdentifier)
                return true;
            else
                return false;
        }

    }
}
