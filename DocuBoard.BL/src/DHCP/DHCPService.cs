using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using DocuBoard.BL.DHCP.Contracts;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.BL.Bradefen;
using DocuBoard.Logging;

namespace DocuBoard.BL.DHCP
{
    /// <summary>
    /// Reads a DHCP server over WinRM with the DHCP server cmdlets and saves it through the web service.
    /// </summary>
    public class DHCPService : IDHCPService
    {
        private const string ServerScript =
            "$v = Get-DhcpServerVersion; [PSCustomObject]@{ ServerName = [System.Net.Dns]::GetHostEntry($env:COMPUTERNAME).HostName; Version = \"$($v.MajorVersion).$($v.MinorVersion)\" }";

        /// <summary>
        /// Throws when the host cannot be reached or is no DHCP server; the end action shows the message.
        /// </summary>
        public Task<AssetManagementDHCPServerConfigurationDTO> FetchDHCPServerDetails(string IpAddress, string domainName, string userName, string password, IProgress<string> progress, CancellationToken token)
        {
            return Task.Run(() =>
            {
                progress?.Report(IpAddress);
                var output = RemoteScript.Run(IpAddress, domainName, userName, password, ServerScript);
                if (output.IsError)
                {
                    throw new InvalidOperationException(output.Message);
                }
                var server = output.Data.FirstOrDefault() ?? throw new InvalidOperationException($"{IpAddress}: no DHCP server found.");
                return new AssetManagementDHCPServerConfigurationDTO { ServerName = server.Text("ServerName") };
            }, token);
        }

        public async Task<Result<AssetManagementDHCPServerConfigurationDTO>> SaveDHCPServerConfigurationAsync(AssetManagementDHCPServerConfigurationDTO assetManagementDHCPServerConfigurationDto, CancellationToken token)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.CreateOrUpdateAssetManagementDhcpServerConfiguration(assetManagementDHCPServerConfigurationDto.ToRequest()));
            if (!response.Success)
            {
                DocuBoardLogging.DocuBoardBllLogger.Warn($"{nameof(SaveDHCPServerConfigurationAsync)} failed for {assetManagementDHCPServerConfigurationDto.ServerName}");
            }
            return response.ToSingleResult();
        }
    }
}
