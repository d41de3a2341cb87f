using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace DocuBoard.Inventory.Implementation.Services.SMNP
{
    /// <summary>
    /// Resolves the MAC address of a device in the local network through an ARP request.
    /// </summary>
    public static class MacHelper
    {
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        private static extern int SendARP(int destinationIp, int sourceIp, byte[] macAddress, ref uint macAddressLength);

        /// <summary>
        /// Returns the address as "AA-BB-CC-DD-EE-FF", or null when the device does not answer
        /// (for example behind a router) or the address is not IPv4.
        /// </summary>
        public static Task<string> GetMacAddress(IPAddress ipAddress)
        {
            if (ipAddress == null || ipAddress.AddressFamily != AddressFamily.InterNetwork)
            {
                return Task.FromResult<string>(null);
            }

            return Task.Run(() =>
            {
                var macAddress = new byte[6];
                uint length = (uint)macAddress.Length;
                int destination = BitConverter.ToInt32(ipAddress.GetAddressBytes(), 0);
                if (SendARP(destination, 0, macAddress, ref length) != 0 || length == 0)
                {
                    return null;
                }
                return string.Join("-", macAddress.Take((int)length).Select(part => part.ToString("X2")));
            });
        }
    }
}
