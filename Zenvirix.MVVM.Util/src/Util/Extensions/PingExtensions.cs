using System;
using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Zenvirix.MVVM.Util.Util.Extensions
{
    /// <summary>
    /// Pings that answer with true or false instead of throwing.
    /// </summary>
    public static class PingExtensions
    {
        /// <summary>
        /// Pings the host once. An unknown or empty host name, or any failure of the ping, gives
        /// false; with logErrors the failure is written to the trace.
        /// </summary>
        /// <param name="ping">The ping.</param>
        /// <param name="hostNameOrAddress">The host name or address.</param>
        /// <param name="logErrors">Writes failures to the trace.</param>
        /// <returns>true when the host answered.</returns>
        public static async Task<bool> TryPingAsync(this Ping ping, string hostNameOrAddress, bool logErrors = true)
        {
            if (string.IsNullOrWhiteSpace(hostNameOrAddress))
                return false;

            try
            {
                var reply = await ping.SendPingAsync(hostNameOrAddress);
                return reply.Status == IPStatus.Success;
            }
            catch (Exception exception)
            {
                if (logErrors)
                    Trace.TraceWarning("Ping to {0} failed: {1}", hostNameOrAddress, exception.Message);

                return false;
            }
        }
    }
}
