using System;
using System.Net;

namespace Valrovio.Network
{
    /// <summary>
    /// Helper class for buiding IP address strings from bytes or strings
    /// </summary>
    public static class IPHelper
    {
        public static string getFullIpByNumeric(Byte bOne, Byte bTwo, Byte bThree, Byte bFour)
        {
            if (bOne > 255 || bTwo > 255 || bThree > 255 || bFour > 255)
                return null;
            else
                return bOne.ToString() + "." + bTwo.ToString() + "." + bThree.ToString() + "." + bFour.ToString();
        }

        /// <summary>
        /// Parts are joined as given, with no check that they are numbers. Any null part gives
        /// null.
        /// </summary>
        public static string getFullIpByString(string strOne, string strTwo, string strThree, string strFour)
        {
            if (strOne == null || strTwo == null || strThree == null || strFour == null)
                return null;
            else
                return strOne + "." + strTwo + "." + strThree + "." + strFour;
        }
    }


    /// <summary>
    /// Helper class for conversion from hostname to ip numeric and viceversa
    /// </summary>
    public class DnsHelper
    {
        /// <summary>
        /// Uses the first IPv4 address that the machine's own name resolves to. Returns null when
        /// there is none.
        /// </summary>
        public static string getLocalMachineFirstIP()
        {
            Byte[] address = DnsHelper.getIPAddress(Environment.MachineName);
            if (address == null)
                return null;
            return IPHelper.getFullIpByNumeric(address[0], address[1], address[2], address[3]);
        }

        /// <summary>
        /// Any lookup failure, including bad input, gives null.
        /// </summary>
        public static string getHostByIp(string strIPString)
        {
            try
            {
                return System.Net.Dns.GetHostEntry(strIPString).HostName;
            }
            catch (Exception)
            {//return null if any exception
                return null;
            }

        }
        /// <summary>
        /// Get IPV4 for a hostname
        /// </summary>
        public static Byte[] getIPAddress(string strHostName)
        {
            try
            {
                foreach (IPAddress address in System.Net.Dns.GetHostEntry(strHostName).AddressList)
                {
                    //ipv6 addresses are 128 bit wide. 
                    //IPv4 addresses are 32 bits wide.
                    if (address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        return address.GetAddressBytes();
                }

                return null;
            }
            catch (System.Net.Sockets.SocketException)
            { //return null if any exception
                return null;
            }
        }
    }
}
