using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for organisational units. Units are read per customer, and items are added to or
    /// removed from a unit by request. GetItemsFromOrgUnit gathers the items of the unit tree that
    /// starts at the given unit id.
    /// </summary>
    public interface IAssetMangementOrgUnitServerService
    {
        /// <summary>
        /// Service call wrapper to get all org unit items from backend
        /// </summary>
        /// <param name="customerId">Id of customer to filter for</param>
        /// <returns></returns>
        Task<Result<List<AssetManagementOrgUnitDTO>>> GetAllOrgUnitsFromCustomer(int customerId);
        /// <summary>
        /// Service call wrapper to save all org unit items from backend
        /// </summary>
        /// <param name="request"><see cref="SaveOrUpdateAssetManagementOrgUnitRequest"/></param>
        /// <returns></returns>
        Task<Result<AssetManagementOrgUnitDTO>> SaveOrUpdateAssetManagementOrgUnit(SaveOrUpdateAssetManagementOrgUnitRequest request);
        /// <summary>
        /// Service call wrapper to delete all org unit items from backend
        /// </summary>
        /// <param name="unitId">Id of the org unit to delete</param>
        /// <returns></returns>
        Task<Result> DeleteAssetManagementOrgUnit(int unitId);
        /// <summary>
        /// Service call wrapper to get all items from a org unit tree by given org unit Id 
        /// </summary>
        /// <param name="unitId">Id of unit to get items from</param>
        /// <returns></returns>
        Task<Result<AssetManagementOrgUnitItemsDTO>> GetItemsFromOrgUnit(int unitId);
        /// <summary>
        /// Service call wrapper to remove items from a org unit tree by given org unit Id 
        /// </summary>
        /// <param name="request"><see cref="RemoveItemsFromUnitRequest"/></param>
        /// <returns></returns>
        Task<Result> RemoveItemsFromUnit(RemoveItemsFromUnitRequest request);
        /// <summary>
        /// Wrapper method for AddItemToUnitRequest service call
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        Task<Result> AddItemToUnit(AddItemToUnitRequest items);
    }
}
