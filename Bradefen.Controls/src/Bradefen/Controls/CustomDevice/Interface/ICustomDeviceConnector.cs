using Bradefen.BusinessLogic;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Administration.Customization;
using Bradefen.Interfaces.Monitoring.Inventories;
using System.Collections.Generic;
using TaldaLia.Bradefen.WebServices.Entities.Accounts.ExtendedFilters;
using Bradefen.Data.WebServices.Accounts;
using System.Threading.Tasks;

namespace Bradefen.Controls.CustomDevice.Interface
{
    /// <summary>
    /// Back-end contract for custom devices and their inventories. Every call is asynchronous and
    /// wraps its payload in a Response, so callers must check that response for errors before
    /// reading the items. The custom property structure and its values are fetched separately. A
    /// grid therefore needs the structure for the module before values can be matched to their
    /// columns. Saving values reports only success or failure and returns no items to rebind.
    /// </summary>
    public interface ICustomDeviceConnector : Bradefen.Controls.PasswordManager.Interfaces.IAccountSearchConnector
    {
        /// <summary>
        /// The get categories.
        /// </summary>
        /// <param name="filter">The filter.</param>
        Task<Response<AssetManagementCustomDeviceCategoryDTO>> GetCustomDeviceCategories(CustomDeviceCategoryFilter filter);

        /// <summary>
        /// Gets custom property structure for module.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of custom property structures.</returns>
        Task<Response<ModuleCustomPropertyDTO>> GetCustomPropertyStructureForModule(CustomPropertyFilter filter);

        /// <summary>
        /// Gets custom inventories.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>List of custom inventories.</returns>
        Task<Response<AssetManagementCustomInventoryDTO>> GetCustomInventories(GetCustomInventoriesRequest request);

        /// <summary>
        /// Saves custom inventory.
        /// </summary>
        /// <param name="inventory">The inventory.</param>
        /// <returns>Saved inventory.</returns>
        Task<Response<AssetManagementCustomInventoryDTO>> SaveCustomInventory(AssetManagementCustomInventoryDTO inventory);

        /// <summary>
        /// Gets custom properties.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>List of values.</returns>
        Task<Response<ModuleCustomPropertyValueDTO>> GetCustomPropertyValues(CustomPropertyValueFilter filter);

        /// <summary>
        /// Saves custom properties.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Set values.</returns>
        Task<Response> SaveCustomPropertyValues(SaveCustomPropertyValuesRequest request);

        /// <summary>
        /// Searches the accounts.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Search result and binding information.</returns>
        Task<Response<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest request);
    }
}
