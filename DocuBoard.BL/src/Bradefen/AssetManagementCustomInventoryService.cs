using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Host.RestRequests;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Service for handling asset management custom inventories.
    /// </summary>
    /// <seealso cref="IAssetManagementCustomInventoryService" />
    public class AssetManagementCustomInventoryService : IAssetManagementCustomInventoryService
    {
        /// <summary>
        /// Asynchronously retrieves custom inventories based on the specified request criteria.
        /// </summary>
        /// <param name="request">The request object containing the criteria for retrieving inventories.</param>
        /// <returns>A task representing the asynchronous operation, with a result containing the retrieved custom inventories.</returns>
        public async Task<Result<List<AssetManagementCustomInventoryDTO>>> GetCustomInventoriesAsync(GetCustomInventoriesRequest request)
        {
            // The request goes to the remote service as it is; this method makes no checks on its
            // criteria.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetCustomInventories(request.ToRequest()));

            // A null reply is turned into a failed result, so callers never get null instead of a
            // Result.
            if (result == null)
            {
                return new Result<List<AssetManagementCustomInventoryDTO>>(false, "");
            }

            return result.ToResult();
        }

        /// <summary>
        /// Gets the custom inventories by filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns></returns>
        public async Task<Result<List<AssetManagementCustomInventoryDTO>>> GetCustomInventoriesByFilter(AssetManagementCustomInventoryFilter filter)
        {
            // This calls the same remote method name as GetCustomInventoriesAsync, but with a
            // filter argument, so the filter overload handles it.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetCustomInventories(filter.ToRequest()));

            if (result == null)
            {
                return new Result<List<AssetManagementCustomInventoryDTO>>(false, "");
            }

            return result.ToResult();
        }

        /// <summary>
        /// Saves or updates the custom inventory.
        /// </summary>
        /// <param name="customInventory">The custom inventory.</param>
        /// <returns></returns>
        public async Task<Result<AssetManagementCustomInventoryDTO>> SaveCustomInventoryAsync(AssetManagementCustomInventoryDTO customInventory)
        {
            // On success, Value holds the inventory object from the service's reply, not the
            // customInventory instance passed in.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementCustomInventory(customInventory.ToRequest()));

            if (result == null)
            {
                // A null reply is reported as a failed save.
                return new Result<AssetManagementCustomInventoryDTO>(false, "");
            }

            // The service's Success and Message pass through unchanged alongside the saved
            // inventory.
            return result.ToSingleResult();
        }
    }
}
