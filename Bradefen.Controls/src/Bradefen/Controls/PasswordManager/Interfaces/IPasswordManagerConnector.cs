/*
 * Defines the asynchronous service contract behind the password manager. It covers access logs,
 * PIN checks, settings, guidelines and their excluded customers, customer categories, VPN
 * accesses, external applications, custom hotline categories and items, custom properties,
 * accounts, employees, mail and customer access data export. It extends IAccountSearchConnector,
 * so an implementer must also provide that interface's members. Results come back in three shapes:
 * Response or Response<T>, Result or Result<T> for the account and rights calls, and bare int? or
 * bool values, and callers must handle each shape on its own terms.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Accounts.HotlineArea;
using Bradefen.Data.WebServices.Administration.Customization;
using Bradefen.Data.WebServices.Administration.Employees;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.EmployeeArea;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Accounts;
using Bradefen.Interfaces.Administration.Customization;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.Accounts;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager;
using TaldaLia.Bradefen.WebServices.Entities.PasswordManager.Guideline;
using TaldaLia.Bradefen.WebServices.RestRequests;
using TaldaLia.Bradefen.WebServices.RestRequests.PasswordManager;

namespace Bradefen.Controls.PasswordManager.Interfaces
{
    public interface IPasswordManagerConnector : Bradefen.Controls.PasswordManager.Interfaces.IAccountSearchConnector
    {
        Task<Response<PasswordManagerLogDTO>> GetPasswordManagerLogs(PasswordManagerLogFilter filter);

        Task<Response<PasswordManagerLogDTO>> SavePasswordManagerLog(PasswordManagerLogDTO log);

        /// <summary>
        /// Returns a plain Response with no payload, so whether the PIN was accepted can only be
        /// read from the response itself.
        /// </summary>
        Task<Response> ValidateAuthenticationPin(string authenticationPin);

        Task<Response<PasswordManagerCustomerEmployeesRightsDTO>> GetPasswordManagerCustomersEmployeesRights(GetPasswordManagerCustomersEmployeesRightsRequest getPasswordManagerCustomersEmployeesRightsRequest);

        Task<Response<PasswordManagerPropertyValueSealInformationDTO>> GetPasswordManagerPropertyValueSealInformations(PasswordManagerPropertyValueSealInformationFilter filter);

        Task<Response<PasswordManagerSettingsDTO>> GetPasswordManagerSettings();

        Task<Response> UpdatePasswordManagerSettings(PasswordManagerSettingsDTO settings);

        /// <summary>
        /// Guidelines are read through a filter and saved as a whole DTO, and the saved guideline
        /// comes back in the response. Deletion at 42 needs only the guideline's I3D.
        /// </summary>
        Task<Response<PasswordManagerGuidelineDTO>>GetPasswordManagerGuidelines(PasswordManagerGuidelineFilter filter);
        Task<Response<PasswordManagerGuidelineDTO>> SavePasswordManagerGuideline(PasswordManagerGuidelineDTO guideline);
        Task<Response> DeletePasswordManagerGuideline(int guidelineI3D);
        Task<Response<PasswordManagerCustomerCategoryDTO>> GetPasswordManagerCustomerCategories(int customerI3D);
        Task<Response> SaveOrUpdatePasswordManagerCustomerCategories(SaveOrUpdatePasswordManagerCustomerCategoriesRequest saveOrUpdatePasswordManagerCustomerCategoriesRequest);

        /// <summary>
        /// VPN accesses are read per account I3D but written through a request object, so a caller
        /// builds SaveAccountVPNAccessesRequest rather than passing the DTOs directly.
        /// </summary>
        Task<Response<AccountVPNAccessDTO>> GetAccountVPNAccesses(int accountI3D);

        Task<Response> SaveAccountVPNAccesses(SaveAccountVPNAccessesRequest saveAccountVPNAccessesRequest);

        Task<Response<ExternalApplicationDTO>> GetPasswordManagerExternalApplications(int categoryI3D);

        Task<Response> SavePasswordManagerExternalApplications(SavePasswordManagerExternalApplicationsRequest savePasswordManagerExternalApplicationsRequest);

        Task<Response<HotlineCustomCategoryDTO>> GetCustomHotlineCategories(GetCustomHotlineCategoriesRequest getCustomHotlineCategoriesRequest);

        Task<Response<HotlineCustomCategoryDTO>> SaveHotlineCustomCategory(HotlineCustomCategoryDTO customCategory);

        Task<Response<ModuleCustomPropertyDTO>> GetCustomPropertyStructureForModule(CustomPropertyFilter filter);

        Task<Response> SaveCustomPropertyStructure(SaveCustomPropertyStructureRequest saveCustomPropertyStructureRequest);

        Task<Response<ModuleCustomPropertyValueDTO>> GetCustomPropertyValues(CustomPropertyValueFilter filter);

        Task<Response> SaveCustomPropertyValues(SaveCustomPropertyValuesRequest saveCustomPropertyValuesRequest);

        Task<Response<HotlineCustomItemDTO>> GetCustomHotlineItems(GetCustomHotlineItemsRequest getCustomHotlineItemsRequest);

        Task<Response<HotlineCustomItemDTO>> SaveHotlineItem(HotlineCustomItemDTO customItem);

        /// <summary>
        /// Unlike DeletePasswordManagerGuideline, which takes an int, this delete takes the whole
        /// item DTO.
        /// </summary>
        Task<Response> DeleteCustomhotlineItem(HotlineCustomItemDTO customItem);

        Task<Response<Data.WebServices.Administration.Employees.EmployeeDepartmentDTO>> GetEmployeeDepartments();

        Task<Response<EmployeeDTO>> GetAllActiveEmployees();

        /// <summary>
        /// Uses Result&lt;IList&lt;T&gt;&gt; instead of the Response wrapper, so success and data
        /// are checked through Result here.
        /// </summary>
        Task<Result<IList<Data.WebServices.Administration.AppRightPreviewDTO>>> GetRightsFromCurrentUserAsync();

        Task<Response<Data.WebServices.Administration.AppUserDTO>> GetFilteredListAppUserWithoutPassword(AppUserFilter filter);
        Task<Response<EmployeePreviewDTO>> GetLoggedInUser();
        Task<Response<Data.WebServices.Monitoring.AssetManagementNetworkAdapterDTO>> GetAllAssetManagementNetworkAdapter(int deviceI3D);
        Task<Response> AuthenticateLogin(AuthenticateLoginRequest authenticateLoginRequest);

        Task<Response<AccountSearchItemDTO>> SearchAccounts(SearchAccountsThroughPagingRequest searchAccountsThroughPagingRequest);

        /// <summary>
        /// The account calls return Result, not Response. They share a mixMode flag that is passed
        /// through unchanged.
        /// </summary>
        Task<Result> DeleteAccountAsync(int accountI3D, bool mixMode);
        Task<Result<AccountDTO>> SaveAccountAsync(AccountDTO account, bool mixMode, bool isDataImport);
        Task<Result<AccountDTO>> GetAccountAsync(AccountFilter filter);
        /// <summary>
        /// Both type arguments are nullable, so a caller may pass null for either the account type
        /// I3D or the default account type kind.
        /// </summary>
        Task<Result<AccountDTO>> CreateNewAccountAsync(int? accountTypeI3D, AccountTypeKind? defaultAccountType, bool mixMode);

        Task<Response> SendMail(SendMailRequest sendMailRequest);

        Task<Response<EmployeeDTO>> GetEmployeesByFilter(EmployeeDTOFilter filter);

        Task<Response<PasswordManagerGuidelineExcludedCustomerDTO>> GetPasswordManagerGuidelineExcludedCustomers(PasswordManagerGuidelineExcludedCustomersFilter filter);

        Task<Response<PasswordManagerGuidelineExcludedCustomerDTO>> SavePasswordManagerGuidelineExcludedCustomer(PasswordManagerGuidelineExcludedCustomerDTO excludedCustomer);

        Task<Response> DeletePasswordManagerGuidelineExcludedCustomer(PasswordManagerGuidelineExcludedCustomerDTO excludedCustomer);

        /// <summary>
        /// Returns the available categories as a Result-wrapped list, unlike the Response-wrapped
        /// GetCustomHotlineCategories at 54.
        /// </summary>
        Task<Result<IList<HotlineCustomCategoryDTO>>> PasswordManagerGetAvailableCategoriesForCustomerFromEmployee(PasswordManagerGetAvailableCategoriesForCustomerFromEmployeeFilter filter);

        /// <summary>
        /// Returns a bare nullable int with no wrapper, so callers must handle null themselves.
        /// </summary>
        Task<int?> GetOwnMandatorCustomerI3D();

        /// <summary>
        /// The export is chosen by customer I3D and export type. exportFileAndImageData decides
        /// whether file and image data are included.
        /// </summary>
        Task<Response<CustomerAccessDataExportDTO>> GetCustomerAccessDataForExport(int customerI3D,CustomerAccessDataExportType type,bool exportFileAndImageData);

        Task<Response<AccountSearchItemDTO>> GetAllCustomerAccountsWithAccessData();
        /// <summary>
        /// Both checks return a plain bool with no error details, unlike the Response-based calls.
        /// </summary>
        Task<bool> CheckForExportLicense();
        Task<bool> CheckForExportUserRight();
    }
}
