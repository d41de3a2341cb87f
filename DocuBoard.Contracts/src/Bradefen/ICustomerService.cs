/*
 * Declares customer-related operations: login information, paged account search, customer save and
 * load, salutations, addresses, logos, inventory deletion, asset-management searches and checks,
 * and an overview by filter. All members are asynchronous except the cache reset, which pairs with
 * the asset-management customer search.
 */
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Data.WebServices.Administration.MasterData;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Helper;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.CustomerArea;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using System.Collections.Generic;
using AddressDTO = Bradefen.Data.WebServices.Sales.Customers.AddressDTO;

namespace DocuBoard.Contracts.Bradefen
{
    public interface ICustomerService
    {
        Task<Result<LoggedInUserInformationDTO>> GetCommonLoginInformations();
        Task<Result<AccountSearchItemDTOPagingDTO>> SearchAccountsThroughPaging(SearchAccountsThroughPagingRequest data);
        Task<Result<SaveCustomerDTO>> SaveCustomer(CustomerDTO data);
        Task<Result<List<ContactSalutationDTO>>> GetContactSalutations();
        Task<Result> DeleteInventoryByCustomer(int customerI3D);
        Task<Result<List<AddressDTO>>> GetAddressesFromCustomerId(GetAddressesFromCustomerRequest request);
        Task<Result<List<LogoDTO>>> GetLogos(GetLogosFilter filter);
        Task<Result<int>> SaveLogo(LogoDTO logo);
        Task<Result> DeleteLogo(int logoI3D);

        Task<Result<CustomerDTO>> GetCustomerByI3D(int customerId);

        /// <summary>
        /// The searchText parameter defaults to null, so callers may omit it.
        /// </summary>
        Task<Result<List<CustomerPreviewDTO>>> SearchCustomersWithAssetManagementEntrys(string searchText = null);

        /// <summary>
        /// Each tuple pairs a customer I3D with a flag telling whether that customer has entries,
        /// so one call answers for the whole input list.
        /// </summary>
        Task<Result<List<(int customerI3D, bool hasEntries)>>> CheckCustomerForAssetManagementEntries(List<int> customerI3Ds);

        Task<Result<CustomerOverviewResponseDTO>> GetCustomerOverviewByFilter(
            CustomerOverviewFilter customerOverviewFilter);
        /// <summary>
        /// This is the only synchronous member of the interface and returns nothing; it is named
        /// after SearchCustomersWithAssetManagementEntrys.
        /// </summary>
        void ResetCacheForSearchCustomersWithAssetManagementEntrys();
    }
}
