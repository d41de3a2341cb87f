using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using DocuBoard.Common.Helper;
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
            // The remote service is looked up again on every call and is not kept in a field.
            var assetManagementCustomDeviceService = ServiceRegistration.GetService(BradefenInterfaces.IAssetManagementCustomDeviceService);

            var result = await assetManagementCustomDeviceService.GetAssetManagementCustomDeviceCategories(filter);

            // A null reply from the remote service becomes a failed result, so callers always get
            // a Result object and never null.
            if (result == null)
            {
                return new Result<List<AssetManagementCustomDeviceCategoryDTO>>(false, "");
            }

            // The success flag, error message and category list are passed on from the reply as
            // they are; nothing is mapped or filtered here.
            return new Result<List<AssetManagementCustomDeviceCategoryDTO>>(result.Success, result.ErrorMessage)
            {
                Value = result.Value
            };
        }

        /// <summary>
        /// Gets a list of custom device category by filter.
        /// </summary>
        /// <param name="filter">The filter to request the category.</param>
        /// <returns>Return a list of category for custom device</returns>
        public async Task<Result<List<AssetManagementCustomDeviceCategoryDTO>>> GetCustomDeviceCategoriesAsync(CustomDeviceCategoryFilter filter)
        {
            // Looks up the service, calls it and handles a null reply in the same way as
            // GetCustomDeviceCategories.
            var assetManagementCustomDeviceService = ServiceRegistration.GetService(BradefenInterfaces.IAssetManagementCustomDeviceService);

            var result = await assetManagementCustomDeviceService.GetAssetManagementCustomDeviceCategories(filter);

            if (result == null)
            {
                return new Result<List<AssetManagementCustomDeviceCategoryDTO>>(false, "");
            }

            return new Result<List<AssetManagementCustomDeviceCategoryDTO>>(result.Success, result.ErrorMessage)
            {
                Value = result.Value
            };
        }

        /// <summary>
        /// Saves the specified category.
        /// </summary>
        public async Task<Result<int>> SaveCustomDeviceCategory(AssetManagementCustomDeviceCategoryDTO category)
        {
            var assetManagementCustomDeviceService = ServiceRegistration.GetService(BradefenInterfaces.IAssetManagementCustomDeviceService);

            var result = await assetManagementCustomDeviceService.SaveAssetManagementCustomDeviceCategory(category);

            // A null reply counts as a failed save, and Value is not filled from the service.
            if (result == null)
            {
                return new Result<int>(false, "");
            }

            // The service's own Success and ErrorMessage are kept, so a save the service rejects
            // also fails here. Value is the int the service returned.
            return new Result<int>(result.Success, result.ErrorMessage)
            {
                Value = result.Value
            };
        }

        /// <summary>
        /// Saves the specified category.
        /// </summary>
        public async Task<Result<int>> SaveCustomDeviceCategoryAsync(AssetManagementCustomDeviceCategoryDTO category)
        {
            // Follows the same steps as SaveCustomDeviceCategory.
            var assetManagementCustomDeviceService = ServiceRegistration.GetService(BradefenInterfaces.IAssetManagementCustomDeviceService);

            var result = await assetManagementCustomDeviceService.SaveAssetManagementCustomDeviceCategory(category);

            if (result == null)
            {
                return new Result<int>(false, "");
            }

            return new Result<int>(result.Success, result.ErrorMessage)
            {
                Value = result.Value
            };
        }
    }
}
