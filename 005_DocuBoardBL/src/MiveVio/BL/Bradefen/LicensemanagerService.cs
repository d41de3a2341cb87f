using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Core;
using TaldaLia.Bradefen.WebServices.Entities.Misc;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Common;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.DeviceInventory;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.VendorDatabase;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    public partial class LicensemanagerService : ILicensemanagerService
    {
        /// <summary>
        /// Saves a category through the web service and wraps the answer in a Result. Every method
        /// here follows the same pattern: call with the session token, then convert.
        /// </summary>
        public async Task<Result<LicenseCustomerCategoryDTO>> SaveLicenseCategory(LicenseCustomerCategoryDTO data)
        {
            var response = await WithClient(c => c.LicensemanagerService.SaveLicenseCategory(data, Token));
            // The web-service entity is named in full to keep it apart from the short-named type
            // used as the target and return type.
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement.LicenseCustomerCategoryDTO, LicenseCustomerCategoryDTO>();

            return result;

        }

        public async Task<Result<List<LicenseCustomerCategoryDTO>>> GetCustomLicenseCategories(GetCustomLicenseCategoriesRequest data)
        {
            var response = await WithClient(c => c.LicensemanagerService.GetCustomLicenseCategories(data, Token));
            // Uses the same conversion pair as a single save, although this method returns a list
            // of categories.
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement.LicenseCustomerCategoryDTO, LicenseCustomerCategoryDTO>();

            return result;
        }

        public async Task<Result<LicenseCustomItemDTO>> SaveLicenseItem(LicenseCustomItemDTO data)
        {
            var response = await WithClient(c => c.LicensemanagerService.SaveLicenseItem(data, Token));
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement.LicenseCustomItemDTO, LicenseCustomItemDTO>();

            return result;
        }

        public async Task<Result<List<LicenseCustomItemDTO>>> GetCustomLicenseItems(GetCustomLicenseItemsRequest data)
        {
            var response = await WithClient(c => c.LicensemanagerService.GetCustomLicenseItems(data, Token));
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement.LicenseCustomItemDTO, LicenseCustomItemDTO>();

            return result;
        }

        /// <summary>
        /// A delete gives no payload, so the untyped check is used and only success or failure
        /// comes back.
        /// </summary>
        public async Task<Result> DeleteCustomLicenseItem(LicenseCustomItemDTO data)
        {
            var response = await WithClient(c => c.LicensemanagerService.DeleteCustomLicenseItem(data, Token));
            var result = response.CheckResponseMessage();

            return result;
        }

        /// <summary>
        /// The answer's item is converted to the contract type, the same way as a saved item.
        /// </summary>
        public async Task<Result<LicenseCustomItemDTO>> LockLicenseCustomItem(LicenseCustomItemDTO data)
        {
            var response = await WithClient(c => c.LicensemanagerService.LockLicenseCustomItem(data, Token));
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement.LicenseCustomItemDTO, LicenseCustomItemDTO>();

            return result;
        }

        /// <summary>
        /// Sends the same item shape as locking, and the answer is converted the same way.
        /// </summary>
        public async Task<Result<LicenseCustomItemDTO>> ForceUnlockCustomItem(LicenseCustomItemDTO data)
        {
            var response = await WithClient(c => c.LicensemanagerService.ForceUnlockCustomItem(data, Token));
            var result = response.CheckResponseMessage<TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement.LicenseCustomItemDTO, LicenseCustomItemDTO>();

            return result;
        }
    }
 }
