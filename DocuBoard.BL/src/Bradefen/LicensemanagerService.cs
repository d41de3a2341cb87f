/*
 * Forwards license category and custom license item operations to the Bradefen web service, one
 * remote call per method. Each method wraps its argument with
 * ConnectionGenericRestfulService.GetRequestBody and invokes the matching operation through
 * CallAsync on the shared ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. It
 * then converts the response into a Result. Methods that return one DTO use ToSingleResult, while
 * the list-returning methods and the delete use ToResult.
 */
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
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public partial class LicensemanagerService : ILicensemanagerService
    {
        public async Task<Result<LicenseCustomerCategoryDTO>> SaveLicenseCategory(LicenseCustomerCategoryDTO data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveLicenseCategory(ConnectionGenericRestfulService.GetRequestBody(data)));
            // ToSingleResult is chosen because the return type is one saved category,
            // Result<LicenseCustomerCategoryDTO>, not a list.
            var result = response.ToSingleResult();

            return result;

        }

        public async Task<Result<List<LicenseCustomerCategoryDTO>>> GetCustomLicenseCategories(GetCustomLicenseCategoriesRequest data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetCustomLicenseCategories(ConnectionGenericRestfulService.GetRequestBody(data)));
            // ToResult here produces the Result<List<LicenseCustomerCategoryDTO>> that the method
            // signature declares.
            var result = response.ToResult();

            return result;
        }

        public async Task<Result<LicenseCustomItemDTO>> SaveLicenseItem(LicenseCustomItemDTO data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveLicenseItem(ConnectionGenericRestfulService.GetRequestBody(data)));
            var result = response.ToSingleResult();

            return result;
        }

        public async Task<Result<List<LicenseCustomItemDTO>>> GetCustomLicenseItems(GetCustomLicenseItemsRequest data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetCustomLicenseItems(ConnectionGenericRestfulService.GetRequestBody(data)));
            var result = response.ToResult();

            return result;
        }

        /// <summary>
        /// The whole item DTO is sent as the request body rather than only an identifier. The
        /// method returns a plain Result with no payload.
        /// </summary>
        public async Task<Result> DeleteCustomLicenseItem(LicenseCustomItemDTO data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.DeleteCustomLicenseItem(ConnectionGenericRestfulService.GetRequestBody(data)));
            var result = response.ToResult();

            return result;
        }

        /// <summary>
        /// Sends the item to the service's lock operation and returns the item from the response,
        /// converted with ToSingleResult.
        /// </summary>
        public async Task<Result<LicenseCustomItemDTO>> LockLicenseCustomItem(LicenseCustomItemDTO data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.LockLicenseCustomItem(ConnectionGenericRestfulService.GetRequestBody(data)));
            var result = response.ToSingleResult();

            return result;
        }

        /// <summary>
        /// Uses the same request shape as LockLicenseCustomItem, but calls the service's
        /// force-unlock operation instead.
        /// </summary>
        public async Task<Result<LicenseCustomItemDTO>> ForceUnlockCustomItem(LicenseCustomItemDTO data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.ForceUnlockCustomItem(ConnectionGenericRestfulService.GetRequestBody(data)));
            var result = response.ToSingleResult();

            return result;
        }
    }
 }
