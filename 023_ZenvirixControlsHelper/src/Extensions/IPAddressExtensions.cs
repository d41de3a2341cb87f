using System;
using System.Net;

namespace Zenvirix.Controls.Extensions
{
    /// <summary>
    /// Network calculations on IPv4 addresses.
    /// </summary>
    public static class IPAddressExtensions
    {
        /// <summary>
        /// Returns the broadcast address of the network the address lies in: every bit that the
        /// subnet mask leaves open is set.
        /// </summary>
        /// <param name="address">An address of the network.</param>
        /// <param name="subnetMask">The subnet mask of the network.</param>
        /// <returns>The broadcast address.</returns>
        /// <exception cref="ArgumentException">The address and the mask differ in length.</exception>
        public static IPAddress GetBroadcastAddress(this IPAddress address, IPAddress subnetMask)
        {
            var addressBytes = address.GetAddressBytes();
            var maskBytes = subnetMask.GetAddressBytes();

            if (addressBytes.Length != maskBytes.Length)
                throw new ArgumentException("Lengths of IP address and subnet mask do not match.");

            var broadcastBytes = new byte[addressBytes.Length];
            for (var i = 0; i < broadcastBytes.Length; i++)
            {
                broadcastBytes[i] = (byte)(addressBytes[i] | (maskBytes[i] ^ 255));
            }

            return new IPAddress(broadcastBytes);
        }
    }
}
