using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.DNS.Contracts
{
    /// <summary>
    /// Contract for finding and scanning DNS servers.
    /// </summary>
    public interface IDnsServerService
    {
        /// <summary>
        /// Gets the dns server in this network.
        /// </summary>
        /// <returns>List of <see cref="AssetManagementDNSServerDTO"/></returns>
        Task<IList<AssetManagementDNSServerDTO>> GetDnsServerInNetwork(CancellationToken token);

        /// <summary>
        /// Scans the dns server.
        /// </summary>
        /// <param name="hostOrIp">The host name or IP address of the server.</param>
        /// <returns><see cref="AssetManagementDNSServerDTO"/></returns>
        Result<AssetManagementDNSServerDTO> ScanDnsServer(string hostOrIp, string domain, string username, string password);

        /// <summary>
        /// A hybrid method to get the DNS server details from a server
        /// </summary>
        /// <param name="server">The name of the server</param>
        /// <param name="domain">The domain name that the server belongs to</param>
        /// <param name="username">The username to use when accessing the server</param>
        /// <param name="password">The password to use when accessing the server</param>
        /// <param name="progress">Progress object to report progress back to the users</param>
        /// <param name="token">cancellation token to prevent infinite loading</param>
        Task<Result<AssetManagementDNSServerDTO>> GetDNSServerDetailsAsync(string server, string domain, string username, string password, IProgress<string> progress, CancellationToken token);
    }
}
