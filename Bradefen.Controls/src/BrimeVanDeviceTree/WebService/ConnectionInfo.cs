/*
 * Keeps one static string, shared process-wide and settable by any caller.
 */
using Bradefen.WebServices.Core;

namespace BrimeVanDeviceTree.WebService
{
    public static class ConnectionInfo
    {
        /// <summary>
        /// Null until first assigned.
        /// </summary>
        public static string Ticket { get; set; }
    }
}
