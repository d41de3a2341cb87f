/*
 * Contract for reading a DHCP server's configuration by IP address, domain and login, with
 * progress and cancellation, and for saving such a configuration. Only the save call wraps its
 * result in a Result.
 */
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using Bradefen.Data.WebServices.Monitoring;
using System.Threading;
using System;

namespace DocuBoard.BL.DHCP.Contracts
{
    public interface IDHCPService
    {
        Task<AssetManagementDHCPServerConfigurationDTO> FetchDHCPServerDetails(string IpAddress, string domainName, string userName, string password, IProgress<string> progress, CancellationToken token);

        Task<Result<AssetManagementDHCPServerConfigurationDTO>> SaveDHCPServerConfigurationAsync(AssetManagementDHCPServerConfigurationDTO assetManagementDHCPServerConfigurationDto, CancellationToken token);
    }
}
