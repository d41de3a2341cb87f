using System;
using System.DirectoryServices;
using System.Net;
using System.Net.NetworkInformation;

namespace DocuBoard.Common.ServerMonitoring
{
    /// <summary>
    /// This machine's view of the network: the directory entry of the domain it belongs to, and
    /// whether a host answers a ping (with the address that answered).
    /// </summary>
    public class LocalMachine
    {
        /// <summary>
        /// The directory entry of the domain this machine belongs to.
        /// </summary>
        public DirectoryEntry CurrentDomain => System.DirectoryServices.ActiveDirectory.Domain.GetCurrentDomain().GetDirectoryEntry();

        /// <summary>
        /// True and the answering address when <paramref name="hostNameOrAddress"/> answers within
        /// a second; false (and no address) otherwise; null when no name is given.
        /// </summary>
        public Tuple<bool, IPAddress> Ping(string hostNameOrAddress)
        {
            if (string.IsNullOrWhiteSpace(hostNameOrAddress))
            {
                return null;
            }

            try
            {
                using (var ping = new Ping())
                {
                    var reply = ping.Send(hostNameOrAddress, 1000);
                    return reply?.Status == IPStatus.Success
                        ? Tuple.Create(true, reply.Address)
                        : Tuple.Create(false, (IPAddress)null);
                }
            }
            catch (PingException)
            {
                return Tuple.Create(false, (IPAddress)null);
            }
        }
    }
}
