using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen;
using Bradefen.Interfaces.Monitoring.Inventories;
using Bradefen.Host.RestRequests;
namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Service to manage custom category for Device.
    /// </summary>
    /// <see cref="IAssetManagementCustomDeviceService"/> 
    public class AssetManagementCustomDeviceService : IAssetManagementCustomDeviceService
    {
        /// <summary>
        /// Gets a list of custom device category by filter.
        /// </summary>
        /// <param name="filter">The filter to request the category.</param>
        /// <returns>Return a list of category for custom device</returns>
        public async Task<Result<List<AssetManagementCustomDeviceCategoryDTO>>> GetCustomDeviceCategories(CustomDeviceCategoryFilter filter)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementCustomDeviceCategories(filter.ToRequest()));

            // A null reply from the remote service becomes a failed result, so callers always get
            // a Result object and never null.
            if (result == null)
            {
                return new Result<List<AssetManagementCustomDeviceCategoryDTO>>(false, "");
            }

            // The success flag, error message and category list are passed on from the reply as
            // they are; nothing is mapped or filtered here.
            return result.ToResult();
        }

        /// <summary>
        /// Gets a list of custom device category by filter.
        /// </summary>
        /// <param name="filter">The filter to request the category.</param>
        /// <returns>Return a list of category for custom device</returns>
        public async Task<Result<List<AssetManagementCustomDeviceCategoryDTO>>> GetCustomDeviceCategoriesAsync(CustomDeviceCategoryFilter filter)
        {
            // Calls the service and handles a null reply in the same way as
            // GetCustomDeviceCategories.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementCustomDeviceCategories(filter.ToRequest()));

            if (result == null)
            {
                return new Result<List<AssetManagementCustomDeviceCategoryDTO>>(false, "");
            }

            return result.ToResult();
        }

        /// <summary>
        /// Saves the specified category.
        /// </summary>
        public async Task<Result<int>> SaveCustomDeviceCategory(AssetManagementCustomDeviceCategoryDTO category)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementCustomDeviceCategory(category.ToRequest()));

            // A null reply counts as a failed save, and Value is not filled from the service.
            if (result == null)
            {
                return new Result<int>(false, "");
            }

            // The service's own Success and Message are kept, so a save the service rejects
            // also fails here. Value is the int the service returned.
            return result.ToSingleResult();
        }

        /// <summary>
        /// Saves the specified category.
        /// </summary>
        public async Task<Result<int>> SaveCustomDeviceCategoryAsync(AssetManagementCustomDeviceCategoryDTO category)
        {
            // Follows the same steps as SaveCustomDeviceCategory.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAssetManagementCustomDeviceCategory(category.ToRequest()));

            if (result == null)
            {
                return new Result<int>(false, "");
            }

            return result.ToSingleResult();
        }
    }
}
