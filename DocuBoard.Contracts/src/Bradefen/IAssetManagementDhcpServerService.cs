/*
 * Declares asynchronous access to DHCP server data arranged as a hierarchy. Server configurations
 * are read per customer id, subnet infos per server configuration id, and IP ranges, lease infos
 * and reservation host infos per subnet info id. Each level has a save that takes one DTO and
 * returns one DTO in a Result. Filter records and subnet options are only saved through this
 * interface, and the single delete removes a server by id.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementDhcpServerService
    {
        Task<Result<List<AssetManagementDHCPServerConfigurationDTO>>> GetAllAssetManagementDhcpServerConfigurationByCustomer(int customerId);
        Task<Result<AssetManagementDHCPServerConfigurationDTO>> SaveAssetManagementDhcpServerConfiguration(AssetManagementDHCPServerConfigurationDTO assetManagementDhcpServerConfigurationDto);
        Task<Result<AssetManagementDHCPFilterRecordDTO>> SaveAssetManagementDhcpFilterRecord(AssetManagementDHCPFilterRecordDTO assetManagementDhcpFilterRecordDto);
        Task<Result<List<AssetManagementDHCPServerSubnetInfoDTO>>> GetAllAssetManagementDhcpServerSubnetInfoByServerConfiguration(int serverConfigurationId);
        Task<Result<AssetManagementDHCPServerSubnetInfoDTO>> SaveAssetManagementDhcpServerSubnetInfo(AssetManagementDHCPServerSubnetInfoDTO assetManagementDhcpServerSubnetInfoDto);
        Task<Result<List<AssetManagementDHCPServerSubnetIPRangeDTO>>> GetAllAssetManagementDhcpServerSubnetIpRangeByServerSubnetInfo(int subnetInfoId);
        /// <summary>
        /// The only save here with an Async suffix; otherwise its signature matches the other
        /// single-DTO saves.
        /// </summary>
        Task<Result<AssetManagementDHCPServerSubnetIPRangeDTO>> SaveAssetManagementDhcpServerSubnetIpRangeAsync(AssetManagementDHCPServerSubnetIPRangeDTO assetManagementDhcpServerSubnetIpRangeDto);
        Task<Result<List<AssetManagementDHCPServerSubnetLeaseInfoDTO>>> GetAllAssetManagementDhcpServerSubnetLeaseInfoByServerSubnetInfo(int subnetInfoId);
        Task<Result<AssetManagementDHCPServerSubnetLeaseInfoDTO>> SaveAssetManagementDhcpServerSubnetLeaseInfo(AssetManagementDHCPServerSubnetLeaseInfoDTO assetManagementDhcpServerSubnetLeaseInfoDto);
        /// <summary>
        /// The only method in this interface that takes a CancellationToken, so this save is the
        /// one place where callers can pass cancellation.
        /// </summary>
        Task<Result<AssetManagementDHCPServerSubnetOptionDTO>> SaveAssetManagementDhcpServerSubnetOption(AssetManagementDHCPServerSubnetOptionDTO assetManagementDhcpServerSubnetOptionDto, CancellationToken token);
        Task<Result<List<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>>> GetAllAssetManagementDhcpServerSubnetReservationsHostInfoByServerSubnetInfo(int subnetInfoId);
        Task<Result<AssetManagementDHCPServerSubnetReservationsHostInfoDTO>> SaveAssetManagementDhcpServerSubnetReservationsHostInfo(AssetManagementDHCPServerSubnetReservationsHostInfoDTO assetManagementDhcpServerSubnetReservationsHostInfoDto);
        /// <summary>
        /// Returns a bare Result, the only call in this interface without a DTO payload.
        /// </summary>
        Task<Result> DeleteAssetManagementDhcpServerById(int id);
    }
}
