/*
 * Declares reads of custom device categories by filter and saves of single categories, as two
 * pairs with identical signatures.
 */
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces.Monitoring.Inventories;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementCustomDeviceService
    {
        Task<Result<List<AssetManagementCustomDeviceCategoryDTO>>> GetCustomDeviceCategories(CustomDeviceCategoryFilter filter);
        /// <summary>
        /// The save returns an int in its Result rather than the saved DTO.
        /// </summary>
        Task<Result<int>> SaveCustomDeviceCategory(AssetManagementCustomDeviceCategoryDTO category);
        /// <summary>
        /// Has the same parameter and return types as the pair above; only the Async suffix on the
        /// name differs.
        /// </summary>
        Task<Result<List<AssetManagementCustomDeviceCategoryDTO>>> GetCustomDeviceCategoriesAsync(CustomDeviceCategoryFilter filter);
        Task<Result<int>> SaveCustomDeviceCategoryAsync(AssetManagementCustomDeviceCategoryDTO category);
    }
}
