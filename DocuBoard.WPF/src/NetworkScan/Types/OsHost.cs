using System.Linq;
using Simple.DotNMap;

namespace DocuBoard.WPF.Views.NetworkScan.Types
{
    /// <summary>
    /// A scanned host with nmap's best operating system match (null when nmap guessed none).
    /// </summary>
    public class OsHost
    {
        public OsHost(host host)
        {
            Host = host;
            Os = host.Items?.OfType<os>().FirstOrDefault()?.osmatch?.FirstOrDefault();
        }

        public host Host { get; }

        public osmatch Os { get; }
    }
}
