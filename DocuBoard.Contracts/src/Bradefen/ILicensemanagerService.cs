/*
 * Declares operations on custom licence categories and items: saving and reading categories, and
 * saving, reading, deleting, locking and force-unlocking items. Reads take request objects, while
 * writes take and return the DTO itself.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    public interface ILicensemanagerService
    {
        Task<Result<LicenseCustomerCategoryDTO>> SaveLicenseCategory(LicenseCustomerCategoryDTO data);

        Task<Result<List<LicenseCustomerCategoryDTO>>> GetCustomLicenseCategories(GetCustomLicenseCategoriesRequest data);

        Task<Result<LicenseCustomItemDTO>> SaveLicenseItem(LicenseCustomItemDTO data);

        Task<Result<List<LicenseCustomItemDTO>>> GetCustomLicenseItems(GetCustomLicenseItemsRequest data);

        /// <summary>
        /// Deletes by the whole item DTO rather than by an id.
        /// </summary>
        Task<Result> DeleteCustomLicenseItem(LicenseCustomItemDTO data);

        /// <summary>
        /// Locking and force-unlocking both take and return the item DTO, so the caller receives
        /// the item as it stands after the change.
        /// </summary>
        Task<Result<LicenseCustomItemDTO>> LockLicenseCustomItem(LicenseCustomItemDTO data);

        Task<Result<LicenseCustomItemDTO>> ForceUnlockCustomItem(LicenseCustomItemDTO data);
    }
}
