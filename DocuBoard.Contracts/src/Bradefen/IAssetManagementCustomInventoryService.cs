/*
 * Declares reading custom inventories either through a request object or through a filter, both
 * returning lists, and saving one custom inventory that comes back as a DTO, each wrapped in a
 * Result.
 */
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementCustomInventoryService
    {
        Task<Result<List<AssetManagementCustomInventoryDTO>>> GetCustomInventoriesAsync(GetCustomInventoriesRequest request);
        Task<Result<List<AssetManagementCustomInventoryDTO>>> GetCustomInventoriesByFilter(AssetManagementCustomInventoryFilter filter);
        Task<Result<AssetManagementCustomInventoryDTO>> SaveCustomInventoryAsync(AssetManagementCustomInventoryDTO customInventory);
    }
}
