// Stand-in for the framework's System.Management (WMI), which throws NotImplementedException
// under Mono. It answers the two WMI queries Valrovio.Registration.Device reads
// (Win32_Processor.ProcessorId, Win32_BaseBoard.Product) from /proc/cpuinfo and /sys/class/dmi/id.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private string m_strQuery;

        public ManagementObjectSearcher(string queryString)
        {
            m_strQuery = queryString;
        }

        /// <summary>
        /// Unlike WMI, this stub does not run the query: it takes only the word after the query's
        /// last space as the class name and always returns exactly one object, which has no
        /// properties for any other class. WMI returns one object per instance, such as one per
        /// processor.
        /// </summary>
        public List<ManagementObject> Get()
        {
            string strTable = m_strQuery.Substring(m_strQuery.LastIndexOf(' ') + 1);
            ManagementObject mo = new ManagementObject();
            if (strTable.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
                mo.Properties.Add("ProcessorId", ReadProcessorId());
            else if (strTable.Equals("Win32_BaseBoard", StringComparison.OrdinalIgnoreCase))
                mo.Properties.Add("Product", ReadFirst("/sys/class/dmi/id/board_name", "/sys/class/dmi/id/product_name", "/etc/machine-id"));
            return new List<ManagementObject> { mo };
        }

        private static string ReadProcessorId()
        {
            // Windows builds ProcessorId from the CPUID signature and feature flags; Linux shows
            // the same facts in /proc/cpuinfo on x86 (elsewhere the machine id stands for them).
            if (!File.Exists("/proc/cpuinfo"))
                return ReadFirst("/etc/machine-id");
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "flags" };
            string strFacts = string.Join(";", File.ReadAllLines("/proc/cpuinfo").TakeWhile(l => l.Trim().Length > 0)
                .Where(l => keys.Contains(l.Split(':')[0].Trim())));
            if (strFacts.Length == 0)
                return ReadFirst("/etc/machine-id");
            using (SHA1 sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(strFacts)), 0, 8).Replace("-", "");
        }

        private static string ReadFirst(params string[] paths)
        {
            foreach (string path in paths)
            {
                try
                {
                    string strValue = File.ReadAllText(path).Trim();
                    if (strValue.Length > 0)
                        return strValue;
                }
                catch (IOException) { }
                catch (UnauthorizedAccessException) { }
            }
            return Environment.MachineName;
        }
    }

    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();
    }

    public class PropertyDataCollection
    {
        private Dictionary<string, PropertyData> m_dict = new Dictionary<string, PropertyData>();

        public PropertyData this[string propertyName]
        {
            get { return m_dict[propertyName]; }
        }

        internal void Add(string propertyName, object value)
        {
            m_dict[propertyName] = new PropertyData { Value = value };
        }
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }
}
