/*
 * Wraps calls to the Bradefen web service for customers, accounts, logos, salutations and customer
 * inventory, passing each request through the shared connection singleton and turning the reply
 * into a Result. Most methods are a single pass-through call. The customer search keeps the full
 * preview list in an instance cache, guarded by a static semaphore so only one search loads or
 * reads it at a time. Saving a customer and deleting a customer's inventory both clear that cache,
 * so the next search fetches fresh data.
 */
using System;
using RMM.Agent.Shared.Entities;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Connections;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Entities;
using TaldaLia.Bradefen.WebServices.Entities.Logos;
using Bradefen.Data.WebServices.Accounts;
using Bradefen.Data.WebServices.Administration.Login;
using Bradefen.Data.WebServices.Sales.Customers;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DataObjects.Entities;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using LogoDTO = TaldaLia.Bradefen.WebServices.Entities.Logos.LogoDTO;
using Relationships = TaldaLia.Bradefen.WebServices.Entities.Relationships;
using Bradefen.Data.WebServices.CustomerArea;

namespace DocuBoard.BL.Bradefen
{
    public class CustomerService : ICustomerService
    {
        /// <summary>
        /// Initial and maximum count of 1 make this a lock. Because it is static, it is shared by
        /// every CustomerService instance.
        /// </summary>
        private static SemaphoreSlim _semaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Holds the last successful unfiltered customer preview load. Null means the next search
        /// must call the web service.
        /// </summary>
        private CachedObject<Result<List<CustomerPreviewDTO>>> _cachedCustomers = null;

        public async Task<Result<LoggedInUserInformationDTO>> GetCommonLoginInformations()
        {
            // The ticket from TicketManager is read at call time, so the request uses whichever
            // ticket is current.
            var request = new Request
            {
                Ticket = TicketManager.Ticket,
            };
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.GetCommonLoginInformations(request));
            return result.ToSingleResult();
        }

        /// <summary>
        ///     Method to query accounts
        /// </summary>
        /// <param name="data">SearchAccounts request</param>
        /// <returns></returns>
        public async Task<Result<AccountSearchItemDTOPagingDTO>> SearchAccountsThroughPaging(SearchAccountsThroughPagingRequest data)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.SearchAccountsThroughPaging(data));
            return result.ToSingleResult() ?? null;
        }

        public async Task<Result<SaveCustomerDTO>> SaveCustomer(CustomerDTO data)
        {
            // A category id of 0 is sent as null rather than 0. For example, CustomerCategoryId =
            // 0 becomes null, while 5 is sent unchanged.
            if (data.CustomerCategoryId.HasValue && data.CustomerCategoryId == 0)
            {
                data.CustomerCategoryId = null;
            }
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.SaveCustomer(data));
            // The cache is cleared right after the call returns, whether or not the save
            // succeeded, so a later search cannot show the pre-save list.
            ResetCacheForSearchCustomersWithAssetManagementEntrys();
            var customerResult = result.ToSingleResult();
            return customerResult ?? null;
        }

        public async Task<Result<List<ContactSalutationDTO>>> GetContactSalutations()
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.GetContactSalutations(new Request<int> { Ticket = TicketManager.Ticket }));
            return result.ToResult();
        }

        public async Task<Result> DeleteInventoryByCustomer(int customerI3D)
        {
            var request = new Request<int>();
            request.Data = customerI3D;
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.DeleteCustomerInventory(request));
            // Cleared for the same reason as in SaveCustomer, because inventory changes affect
            // which customers a search returns.
            ResetCacheForSearchCustomersWithAssetManagementEntrys();
            return result.ToResult();
        }

        public async Task<Result<List<AddressDTO>>> GetAddressesFromCustomerId(GetAddressesFromCustomerRequest request)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.GetAddressesFromCustomerId(request));
            return result.ToResult();
        }

        public async Task<Result<List<LogoDTO>>> GetLogos(GetLogosFilter filter)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.GetLogos(filter));
            return result.ToResult();
        }

        public async Task<Result<int>> SaveLogo(LogoDTO logo)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.SaveLogo(logo));

            return result.ToSingleResult();
        }

        public async Task<Result> DeleteLogo(int logoI3D)
        {
            // The service deletes through a request object, so the single id is wrapped in
            // DeleteLogosRequest.
            var request = new DeleteLogosRequest() { LogoI3D = logoI3D };
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.DeleteLogos(request));
            return result.ToResult();
        }

        public async Task<Result<CustomerDTO>> GetCustomerByI3D(int customerId)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.GetCustomerByI3D(new GetCustomerByI3D() { CustomerI3D = customerId }));
            return result.ToSingleResult();
        }

        public async Task<Result<List<CustomerPreviewDTO>>> SearchCustomersWithAssetManagementEntrys(string searchText)
        {
            // Waiting here serializes the stale check, the reload and the filtering, so two
            // callers cannot load the list at the same time.
            await _semaphore.WaitAsync(); // Wait until the semaphore is available

            try
            {
                // If the cache is null, the lifted comparison is false and this branch is skipped.
                // The null check below then triggers the load.
                if (_cachedCustomers?.StaleAt < DateTime.Now)
                {
                    _cachedCustomers = null;
                }

                if (_cachedCustomers == null)
                {
                    var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws =>
                        cws.Search(new GetCustomerPreviewDTOsRequest()));

                    // A failed load returns the error and leaves the cache null, so the next
                    // search tries again instead of serving a cached failure.
                    if (result.HasErrors)
                    {
                        return result.ToResult();
                    }

                    // Each successful load is kept for 10 seconds, so repeated searches within
                    // that window filter the same list without calling the web service.
                    _cachedCustomers = new CachedObject<Result<List<CustomerPreviewDTO>>>(result.ToResult(), TimeSpan.FromSeconds(10));
                }

                // Null or empty text returns the cached Result object itself, holding the full
                // unfiltered list.
                if (string.IsNullOrEmpty(searchText))
                {
                    return _cachedCustomers.Data;
                }

                // A customer matches if its Name or Matchcode contains the text, ignoring case, or
                // if the digits of I3D contain it. For example, "12" matches I3D 3120 and the name
                // "Lab12". A null Matchcode simply does not match.
                var searchResult = _cachedCustomers.Data.Data.Where(x => x.Name.IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) >= 0 || x.I3D.ToString().Contains(searchText) || x.Matchcode?.IndexOf(searchText, StringComparison.InvariantCultureIgnoreCase) >= 0).ToList();
                // The filtered list is converted to a Result on return. The cached list itself is
                // not changed.
                return searchResult;
            }
            finally
            {
                _semaphore.Release(); // Release the semaphore so others can proceed
            }
        }

        public async Task<Result<List<(int, bool)>>> CheckCustomerForAssetManagementEntries(List<int> customerI3Ds)
        {
            var response = new List<(int, bool)>();
            // The ids are checked one at a time, awaiting each call before sending the next. An
            // empty input list returns an empty successful result.
            foreach (var c in customerI3Ds)
            {
                var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.CheckCustomerForAssetManagementEntries(new IdRequest { Id = c }));
                if (result.HasErrors)
                {
                    // The first failure stops the loop and throws away the pairs gathered so far.
                    // The caller gets only a fixed message, without the service's error details.
                    return new Result<List<(int, bool)>>("Es ist ein unerwarteter Fehler aufgetreten!");
                }

                response.Add(result.Entity);
            }

            return response;
        }

        public async Task<Result<CustomerOverviewResponseDTO>> GetCustomerOverviewByFilter(CustomerOverviewFilter customerOverviewFilter)
        {
            // This overwrites the caller's page size on the passed filter object itself, so each
            // request asks for pages of 4 whatever the caller set.
            customerOverviewFilter.PageSize = 4;
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(cws => cws.GetCustomerOverviewByFilter(customerOverviewFilter));
            return result.ToSingleResult();
        }

        public void ResetCacheForSearchCustomersWithAssetManagementEntrys()
        {
            // This is not done under the semaphore. A search already in progress keeps the list it
            // holds, and the next search reloads.
            _cachedCustomers = null;
        }
    }
}
