using TaldaLia.Bradefen.WebServices.Entities.NMap;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.NMap
{
    /// <summary>
    /// Contract for the hosts and ports found by an asset-management network scan.
    /// </summary>
    public interface IAssetManagementNetworkScanService
    {
        #region AssetmanagementNSHost Methods
        /// <summary>
        ///  Updates or creates a AM-Network-Scan Host
        /// </summary>
        /// <param name="data">List of AM-Network Scan Hosts to be saved/updated</param>
        /// <returns>List of saved/updated AM-Network Scan Hosts</returns>
        Task<Result<List<AssetManagementNetworkScanHostDTO>>> SaveOrUpdateAssetmanagementNSHost(List<AssetManagementNetworkScanHostDTO> data);

        /// <summary>
        ///  GET List of AM-Network-Scan Host
        /// </summary>
        /// <returns>List of AM-Network-Scan Host </returns>
        Task<Result<List<AssetManagementNetworkScanHostDTO>>> GetAssetmanagementNSHost(AssetManagementNetworkScanHostFilter filter);

        /// <summary>
        ///  Deletes AM-Network-Scan Hosts
        /// </summary>
        /// <param name="data">List of AM-Network Scan Host ids to be deleted</param>
        Task<Result> DeleteAssetmanagementNSHost(List<int> data);

        #endregion AssetmanagementNSHost Methods

        #region AssetmanagementNSPort Methods

        /// <summary>
        /// Updates or creates a AM-Network-Scan Port
        /// </summary>
        /// <param name="data">List of AM-Network Scan Ports to be saved/updated</param>
        /// <returns>List of saved/updated AM-Network Scan Ports</returns>
        Task<Result<List<AssetManagementNetworkScanPortDTO>>> SaveOrUpdateAssetmanagementNSPort(List<AssetManagementNetworkScanPortDTO> data);

        /// <summary>
        ///  Get List of AM-Network-Scan Port
        /// </summary>
        /// <returns>List of AM-Network-Scan Port </returns>
        Task<Result<List<AssetManagementNetworkScanPortDTO>>> GetAssetmanagementNSPort(AssetManagementNetworkScanPortFilter filter);

        /// <summary>
        ///  Deletes AM-Network-Scan Ports
        /// </summary>
        /// <param name="data">List of AM-Network Scan Port ids to be deleted</param>
        Task<Result> DeleteAssetmanagementNSPort(List<int> data);
        #endregion AssetmanagementNSPort Methods
    }
}
