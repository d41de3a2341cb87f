/*
 * Declares asynchronous read, list save-or-update and filter-based delete for network discovery
 * objects, plus three single-field setters. SetCustomName, SetCustomType and SetNote each take a
 * full AssetManagementNetworkDiscoveryObjectDTO, all named newCustomNamedObject, and return a
 * payload-free Result. The caller therefore sends the whole object even when one field changes.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Inventory
{
    public interface IAssetManagementNetworkDiscoveryObjectService
    {
        Task<Result<List<AssetManagementNetworkDiscoveryObjectDTO>>> GetAssetManagementNetworkDiscoveryObjectsByFilter(AssetManagementNetworkDiscoveryObjectFilter filter);

        Task<Result<List<AssetManagementNetworkDiscoveryObjectDTO>>> SaveOrUpdateAssetManagementNetworkDiscoveryObjects(List<AssetManagementNetworkDiscoveryObjectDTO> assignments);

        Task<Result> DeleteAssetManagementNetworkDiscoveryObjectsByFilter(AssetManagementNetworkDiscoveryObjectFilter filter);

        Task<Result> SetCustomName(AssetManagementNetworkDiscoveryObjectDTO newCustomNamedObject);

        Task<Result> SetCustomType(AssetManagementNetworkDiscoveryObjectDTO newCustomNamedObject);

        Task<Result> SetNote(AssetManagementNetworkDiscoveryObjectDTO newCustomNamedObject);
    }
}
