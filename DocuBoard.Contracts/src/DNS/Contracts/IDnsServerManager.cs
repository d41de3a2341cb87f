using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.Common.Helper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.DNS.Contracts
{
    /// <summary>
    /// Contract for inventorying DNS servers with explicit credentials.
    /// </summary>
    public interface IDnsServerManager
    {
        /// <summary>
        /// Gets the DNS server in network asynchronously.
        /// </summary>
        /// <param name="progress">The progress.</param>
        /// <param name="token">The token.</param>
        /// <returns>List of <see cref="AssetManagementDNSServerDTO"/></returns>
        Task<Result<IList<AssetManagementDNSServerDTO>>> InventoryDnsServerAsync(string server, string domain, string username, string password, IProgress<string> progress, CancellationToken token);
    }
}
