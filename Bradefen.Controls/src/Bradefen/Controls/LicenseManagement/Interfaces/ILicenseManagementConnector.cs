/*
 * Declares the asynchronous service calls the license management screens use to read, save and
 * delete custom license items, read their categories, and load and save custom property structures
 * and values for modules. Each call returns a Response wrapper. It extends the password manager's
 * account search connector, so an implementation must also supply that interface's members
 * alongside its own paged account search.
 */
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Administration.Customization;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Inventories.LicenseManagement;
using TaldaLia.Bradefen.WebServices.RestRequests;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Accounts;

namespace Bradefen.Controls.LicenseManagement.Interfaces
{
	public interface ILicenseManagementConnector : Bradefen.Controls.PasswordManager.Interfaces.IAccountSearchConnector
	{
		Task<Response<LicenseCustomerCategoryDTO>> GetCustomLicenseCategories(GetCustomLicenseCategoriesRequest request);
		Task<Response<ModuleCustomPropertyDTO>> GetCustomPropertyStructureForModule(CustomPropertyFilter filter);
		Task<Response<LicenseCustomItemDTO>> GetCustomLicenseItems(GetCustomLicenseItemsRequest item);

		Task<Response<LicenseCustomItemDTO>> SaveLicenseItem(LicenseCustomItemDTO item);

		Task<Response> DeleteLicenseCustomItem(LicenseCustomItemDTO item);

		Task<Response<ModuleCustomPropertyValueDTO>> GetCustomPropertyValues(CustomPropertyValueFilter filter);

		Task<Response> SaveCustomPropertyValues(SaveCustomPropertyValuesRequest request);

		Task<Response<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest searchAccountsThroughPagingRequest);
	}
}
