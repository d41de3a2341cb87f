using System.Linq;
using Simple.DotNMap;

namespace DocuBoard.WPF.Views.NetworkScan.Types
{
    /// <summary>
    /// A host of an nmap run with nmap's best operating system match.
    /// </summary>
    public class OsHost
    {
        public OsHost(host host)
        {
            Host = host;
            Os = host.Items?.OfType<os>().FirstOrDefault()?.osmatch?.FirstOrDefault();
        }

        public host Host { get; }

        /// <summary>
        /// Null when nmap made no operating system guess.
        /// </summary>
        public osmatch Os { get; }
    }
}
