/*
 * Loads customer-scoped inventory data from services resolved through IoC and turns each data set
 * into a Result<List<object>>: network discovery objects, AD users, groups, computers,
 * organizational units, contacts and domain controllers. Most loaders follow one pattern: a
 * service error is passed on as an error with its message, null data becomes an empty success, and
 * otherwise the items are cast to object. Users and computers are first turned into
 * ExpandoObjects, so that extra display values can be attached: a Site name for both, and a
 * comma-joined Groups string for users. The methods share no state and resolve their services on
 * every call.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Threading.Tasks;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.CustomerArea;
using Bradefen.Controls.Documentation;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Interfaces.BL;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DocuBoard.Contracts.ActiveDirectory.Contracts;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Inventory;
using DocuBoard.WPF.Resources;
using Zenvirix.MVVM.Util.Util.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;

namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    public sealed partial class DocumentationPageLogic : IDocumentationPageLogic
    {
        private async Task<Result<List<object>>> GetNetworkScanResult(int customerI3D)
        {
            // The discovery query is limited to this customer through the CustomerI3Ds filter.
            DocuBoard.Common.Helper.Result<List<AssetManagementNetworkDiscoveryObjectDTO>> result = await IoC.Get<IAssetManagementNetworkDiscoveryObjectService>()
                .GetAssetManagementNetworkDiscoveryObjectsByFilter(new AssetManagementNetworkDiscoveryObjectFilter
                {
                    CustomerI3Ds = customerI3D.ObjectToList()
                });

            if (result.IsError)
            {
                return Result<List<object>>.AsError(result.Message);
            }

            // A missing data list gives an empty success, so callers can handle an empty result
            // the same way whether or not the service returned a list.
            return result.Data is null
                ? Result<List<object>>.AsSuccess(new List<object>())
                : Result<List<object>>.AsSuccess(result.Data.Cast<object>().ToList());
        }
        
        private async Task<Result<List<object>>> GetAdUsers(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementADUserDTO>> result = await IoC.Get<IAssetManagementAdServerService>()
                .GetAllAssetManagementAdUserByCustomer(customerI3D);
            
            if (result.IsError)
            {
                return Result<List<object>>.AsError(result.Message);
            }

            if (result.Data is null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            // Users are held as ExpandoObjects because the DTO type has no Site or Groups members
            // to receive the display values added below.
            List<ExpandoObject> userListExpando = new();

            // One batched site lookup covers every site id that appears on the users. Users
            // without a site id add nothing to the filter and later get the fallback text. The
            // Result is not checked for IsError, so when the lookup returns no data, every user
            // falls back to the no-site text.
            DocuBoard.Common.Helper.Result<List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>> customerSiteInfo =
                await IoC.Get<ICustomerSiteService>()
                    .GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter
                    {
                        SiteI3Ds = result.Data.Where(x => x.CustomerSiteI3D.HasValue)
                            .Select(x => x.CustomerSiteI3D.Value).ToList()
                    });

            foreach (var user in result.Data)
            {
                List<string> groupsWithUser = new();

                // The user-to-group links are requested separately for each user, so the number of
                // service calls grows with the number of users.
                DocuBoard.Common.Helper.Result<List<TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagementADUserToGroupDTO>> userGroupLinks =
                    await IoC.Get<IAssetManagementAdServerService>().GetAdUserToGroupList(
                        new ADUserToGroupFilter
                        {
                            UserI3Ds = user.I3D.ObjectToList()
                        });

                // The customer's full group list is loaded on each pass of the loop. It maps the
                // GroupI3D of each link to a group name.
                DocuBoard.Common.Helper.Result<List<AssetManagementADGroupDTO>> groups = await IoC.Get<IAssetManagementAdServerService>()
                    .GetAllAssetManagementAdGroupByCustomer(customerI3D);

                // When a user's link lookup has no data, nothing is added here, and that user's
                // Groups value ends up as an empty string.
                foreach (var groupLink in userGroupLinks.Data.EmptyIfNull())
                {
                    // A link whose GroupI3D matches no loaded group shows the localized no-group
                    // text. For example, links to groups 5 and 9 where only 5 is known give "<name
                    // of 5>, <no-group text>".
                    string groupName = groups.Data?.FirstOrDefault(x => x.I3D == groupLink.GroupI3D)?.GroupName ??
                                  LocalizedStrings.DocumentationPageLogic_GetAdUsers_Ohne_Gruppe;
                    groupsWithUser.Add(groupName);
                }
                
                // The expando is typed dynamic so that Site and Groups can be set as new members
                // on it.
                dynamic expandoUser = user.ToExpandoObject();
                expandoUser.Site = customerSiteInfo.Data?.FirstOrDefault(x => x.I3D == user.CustomerSiteI3D)?.Name ??
                                   LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryComputer_Ohne_Standort;
                // string.Join with no group names yields an empty string, not null.
                expandoUser.Groups = string.Join(", ", groupsWithUser);
                
                userListExpando.Add(expandoUser);
            }
            return Result<List<object>>.AsSuccess(userListExpando.Cast<object>().ToList());
        }
        
        private async Task<Result<List<object>>> GetActiveDirectoryGroups(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementADGroupDTO>> result = await IoC.Get<IAssetManagementAdServerService>()
                .GetAllAssetManagementAdGroupByCustomer(customerI3D);
            
            if (result.IsError)
            {
                return Result<List<object>>.AsError(result.Message);
            }

            return result.Data is null
                ? Result<List<object>>.AsSuccess(new List<object>())
                : Result<List<object>>.AsSuccess(result.Data.Cast<object>().ToList());
        }

        private async Task<Result<List<object>>> GetActiveDirectoryComputer(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementADComputerDTO>> result = await IoC.Get<IAssetManagementAdServerService>()
                .GetAllAssetManagementAdComputerByCustomer(customerI3D);

            if (result.IsError)
            {
                return Result<List<object>>.AsError(result.Message);
            }

            if (result.Data is null)
            {
                return Result<List<object>>.AsSuccess(new List<object>());
            }

            List<ExpandoObject> deviceListExpando = new();

            DocuBoard.Common.Helper.Result<List<TaldaLia.Bradefen.WebServices.Entities.Sales.Customers.CustomerSiteDTO>> customerSiteInfo =
                await IoC.Get<ICustomerSiteService>()
                    .GetCustomerSites(new TaldaLia.Bradefen.WebServices.Entities.CustomerArea.CustomerSiteFilter
                    {
                        SiteI3Ds = result.Data.Where(x => x.CustomerSiteI3D.HasValue)
                            .Select(x => x.CustomerSiteI3D.Value).ToList()
                    });

            // Each computer is converted to an ExpandoObject so it can carry a Site member that
            // the DTO lacks.
            foreach (Bradefen.Data.WebServices.Monitoring.AssetManagementADComputerDTO device in result.Data)
            {
                dynamic expandoDevice = device.ToExpandoObject();
                // The site name is matched on CustomerSiteI3D. A computer with no site id, or one
                // whose site is missing from the batch lookup, gets the localized no-site text.
                expandoDevice.Site = customerSiteInfo.Data?.FirstOrDefault(x => x.I3D == device.CustomerSiteI3D)?.Name ??
                    LocalizedStrings.DocumentationPageLogic_GetActiveDirectoryComputer_Ohne_Standort;
                deviceListExpando.Add(expandoDevice);
            }
            return Result<List<object>>.AsSuccess(deviceListExpando.Cast<object>().ToList());
        }

        private async Task<Result<List<object>>> GetActiveDirectoryOus(int customerI3D)
        {
            // Task.Run runs the organizational unit call on the thread pool, and its Result is
            // then awaited.
            DocuBoard.Common.Helper.Result<AssetManagementADOrganizationalUnitResponseDTO> result = await Task.Run(()
                => IoC.Get<IAssetManagementAdServerService>()
                .GetAllAssetManagementAdOrganizationalUnitsByCustomer(customerI3D));

            // The null check comes before IsError so that a missing response returns an empty list
            // instead of being dereferenced.
            if (result == null)
                return Result<List<object>>.AsSuccess(new List<object>());
            if (result.IsError)
                return Result<List<object>>.AsError(result.Message);
            if (result.Data?.Result == null)
                return Result<List<object>>.AsSuccess(new List<object>());
            

            // Service errors are passed on with their message; a null result or missing data gives
            // an empty list, otherwise the OU list is read from Data.Result.
            return Result<List<object>>.AsSuccess(result.Data.Result.Cast<object>().ToList());
        }
        
        private async Task<Result<List<object>>> GetActiveDirectoryContacts(int customerI3D)
        {
            DocuBoard.Common.Helper.Result<List<AssetManagementADContactDTO>> result = await IoC.Get<IAssetManagementAdServerService>()
                .GetAllAssetManagementAdContactByCustomer(customerI3D);
            
            if (result.IsError)
            {
                return Result<List<object>>.AsError(result.Message);
            }

            return result.Data is null
                ? Result<List<object>>.AsSuccess(new List<object>())
                : Result<List<object>>.AsSuccess(result.Data.Cast<object>().ToList());
        }
        
        private async Task<Result<List<object>>> GetActiveDirectoryDomainController(int customerI3D)
        {
            // Domains are loaded for all customers and narrowed down to this customer afterwards.
            DocuBoard.Common.Helper.Result<List<AssetManagementDomainDTO>> domains =
                await IoC.Get<IAssetManagementAdServerService>().GetAssetManagementDomains();

            if (domains.IsError)
                return Result<List<object>>.AsError(domains.Message);
            // Only the ids of this customer's domains are kept. For example, domains with
            // CustomerI3D values 4, 7 and 4, queried for customer 4, give two ids.
            List<int> domainI3Ds = domains.Data.Where(x => x.CustomerI3D == customerI3D).Select(y => y.I3D).ToList();
            // Unlike the other loaders, a customer with no domain gets a localized error instead
            // of an empty list.
            if (domainI3Ds.Count == 0)
                return Result<List<object>>.AsError(LocalizedStrings
                    .DocumentationPageLogic_GetActiveDirectoryDomainController_FehlerBeimLadenDerDomains);

            List<AssetManagementDomainDTO> domainDtos = new();
            foreach (int domainI3D in domainI3Ds)
            {
                // Each domain is loaded in full, one call at a time, so that its forest hierarchy
                // is available. A domain whose full load returns no data is skipped, and its error
                // is not reported.
                DocuBoard.Common.Helper.Result<AssetManagementDomainDTO> fullDomain =
                    await IoC.Get<IActiveDirectoryDomainService>().GetFullDomain(domainI3D);
                if (fullDomain.Data is not null)
                    domainDtos.Add(fullDomain.Data);
            }

            // The nesting Forests, then Domains, then DomainControllers is flattened. For example,
            // one domain with two forests, each holding one domain with three controllers, gives
            // six controllers.
            var domainControllers = domainDtos
                .SelectMany(x => x.Forests
                    .SelectMany(y => y.Domains
                        .SelectMany(z => z.DomainControllers)));

            // The lazy SelectMany query is run only here, when ToList materializes the
            // controllers.
            return Result<List<object>>.AsSuccess(domainControllers.Cast<object>().ToList());
        }
    }
}
