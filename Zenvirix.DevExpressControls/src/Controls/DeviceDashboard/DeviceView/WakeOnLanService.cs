using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Zenvirix.Controls.Extensions;
using Bradefen.Interfaces.BL;
using Bradefen.Core.Extensions;
namespace Zenvirix.DevExpressControls.Controls.DeviceDashboard.DeviceView
{
    /// <summary>
    /// Computes broadcast addresses and sends Wake-on-LAN magic packets over UDP.
    /// </summary>
    public class WakeOnLanService
    {
        /// <summary>
        /// Throws FormatException when either string is not a valid IP address.
        /// </summary>
        public string GetBroadCastAddress(string ipAddress, string subnetMask)
        {
            IPAddress ipAddr = IPAddress.Parse(ipAddress);
            IPAddress subMask = IPAddress.Parse(subnetMask);
            IPAddress broadCast = ipAddr.GetBroadcastAddress(subMask);
            return broadCast.ToString();
        }

        /// <summary>
        /// Returns an error Result only for a MAC address without six parts. Invalid hex pairs
        /// throw instead.
        /// </summary>
        public Result WakeUp(string macAddress, string broadcastAddress)
        {
            // WOL packet contains a 6-byte header and 16 duplications of the MAC address,
            // creating a payload of 102 bytes.
            UdpClient client = new UdpClient { EnableBroadcast = true }; //class intended for connectionless protocol
            var bytes = new byte[102];

            // Bytes 0 to 5 form the 0xFF header.
            for (int i = 0; i <= 5; i++)
            {
                bytes[i] = 0xFF;
            }
            // Convert MAC address into an array of bytes
            string[] str = null;
            // Accepts either "-" or ":" separated MAC addresses, but not a mix of both.
            if (macAddress.Contains("-"))
            {
                str = macAddress.Split('-');
            }
            else
            {
                str = macAddress.Split(':');
            }

            if(str.Length != 6)
            {
                return Result.AsError("Incorrect MAC address supplied!");
            }
            // Duplicate the MAC address 16 times beneath the header
            int start = 6;
            for (int i = 0; i < 16; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    // Copy i starts at offset 6 + i*6. For example, copy 15 fills bytes 96 to 101,
                    // the end of the 102-byte buffer.
                    bytes[start +
                    i * 6 + j] = (byte)Convert.ToInt32(str[j], 16);
                }
            }
            // Send WOL packet as a broadcast packet on UDP port 3.
            client.Send(bytes, bytes.Length, broadcastAddress, 3);
            return Result.AsSuccess();

        }
    }
}
