/*
 * Forwards Active Directory asset-management reads, filtered queries, deletions, saves and domain
 * matching to a remote Bradefen web service, and keeps no state of its own. Nearly every method
 * follows one path. It builds a request object, stamps it with the current TicketManager.Ticket,
 * and hands CallAsync on the shared ConnectionGenericRestfulService singleton a lambda that calls
 * the matching service operation. The awaited response then becomes the returned Result: ToResult
 * is used for lists and for plain outcomes, and ToSingleResult when one object or value comes
 * back. MatchDomainWithCustomer is the exception, forwarding the caller's request object
 * unchanged. No method here depends on another having run first.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Inventories;
using Bradefen.Data.WebServices.Monitoring.Helper;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Result = DocuBoard.Common.Helper.Result;
using DocuBoard.Logging;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Implements IAssetManagementAdServerService as a thin proxy with no fields, so every result
    /// comes only from the service response and nothing is cached between calls.
    /// </summary>
    public class AssetManagementAdServerService : IAssetManagementAdServerService
    {
        #region Domain
        /// <summary>
        /// Sends a generic Request typed with the computer DTO that carries only the ticket and the
        /// customer id; no computer data goes out, and the type argument only selects the request
        /// shape. Every GetAll...ByCustomer method below repeats this pattern with its own DTO
        /// type.
        /// </summary>
        public async Task<Result<List<AssetManagementADComputerDTO>>> GetAllAssetManagementAdComputerByCustomer(int customerId)
        {
            // TicketManager.Ticket is read inside the lambda, so its value is taken when CallAsync
            // invokes the delegate, not when this method is entered.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdComputerByCustomer(new Request<AssetManagementADComputerDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            // ToResult produces the list-shaped Result here; the filtered queries below use
            // ToSingleResult instead because they get back one response object.
            return response.ToResult();
        }

        /// <summary>
        /// Passes the caller's filter into a computer-specific request unchanged; no field of it is
        /// checked or defaulted here, and a null filter is assigned as is.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdComputerByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdComputerByFilter(new AssetManagementAdComputerRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            // ToSingleResult wraps the one AssetManagementADChildResponseDTO the service returns;
            // the same child response type comes back from every ...ByFilter query in this class.
            return response.ToSingleResult();
        }

        /// <summary>
        /// Same customer-scoped request shape as the computer list, typed with the built-in domain
        /// DTO so the service operation of the same name receives it.
        /// </summary>
        public async Task<Result<List<AssetManagementADBuiltInDomainDTO>>> GetAllAssetManagementAdBuiltInDomainByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdBuiltInDomainByCustomer(new Request<AssetManagementADBuiltInDomainDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Wraps the filter in an AssetManagementAdBuiltInDomainRequest; apart from the request
        /// class and operation, it is identical to the computer filter query.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdBuiltInDomainByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdBuiltInDomainByFilter(new AssetManagementAdBuiltInDomainRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Customer-scoped contact list; only the ticket and customer id are sent.
        /// </summary>
        public async Task<Result<List<AssetManagementADContactDTO>>> GetAllAssetManagementAdContactByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdContactByCustomer(new Request<AssetManagementADContactDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Filtered contact query; the caller's filter is sent unchanged inside an
        /// AssetManagementAdContactRequest.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdContactByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdContactByFilter(new AssetManagementAdContactRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Customer-scoped list of foreign security principals, built the same way as the other
        /// GetAll...ByCustomer calls.
        /// </summary>
        public async Task<Result<List<AssetManagementADForeignSecurityPrincipalDTO>>> GetAllAssetManagementAdForeignSecurityPrincipalByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdForeignSecurityPrincipalByCustomer(new Request<AssetManagementADForeignSecurityPrincipalDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Although its name drops the "Filter" suffix used by its siblings, this is the filtered
        /// query for foreign security principals and calls the service operation of the same name.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdForeignSecurityPrincipalBy(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdForeignSecurityPrincipalBy(new AssetManagementAdSecurityPrincipalRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Customer-scoped inetOrgPerson list; as elsewhere, the DTO type argument carries no data
        /// and only the ticket and customer id are set.
        /// </summary>
        public async Task<Result<List<AssetManagementADInetOrgPersonDTO>>> GetAllAssetManagementAdInetOrgPersonByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdInetOrgPersonByCustomer(new Request<AssetManagementADInetOrgPersonDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Filtered inetOrgPerson query returning the shared child response DTO through
        /// ToSingleResult.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdInetOrgPersonByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdInetOrgPersonByFilter(new AssetManagementAdSecurityPrincipalRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Customer-scoped volume list, same request shape as the other list calls.
        /// </summary>
        public async Task<Result<List<AssetManagementADVolumeDTO>>> GetAllAssetManagementAdVolumeByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdVolumeByCustomer(new Request<AssetManagementADVolumeDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Filtered volume query; the filter is wrapped in an AssetManagementAdVolumeRequest and
        /// passed through unchanged.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdVolumeByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdVolumeByFilter(new AssetManagementAdVolumeRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Deletes by id: the non-generic Request carries only the ticket and the Id, and ToResult
        /// gives a Result without a payload, so callers learn only whether the call succeeded.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdComputerById(int id)
        {
            // No check is made on id here; zero or negative values are sent as given and any
            // rejection has to come back through the response.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdComputerById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Group deletion by id, same request and result handling as the computer deletion.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdGroupById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdGroupById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// User deletion by id; only the ticket and Id are sent.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdUserById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdUserById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Contact deletion by id, built like the other ...ById deletions.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdContactById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdContactById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Built-in domain deletion by id.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdBuiltInDomainById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdBuiltInDomainById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Security principal deletion by id; the request shape is the same plain Request used by
        /// every deletion here.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdSecurityPrincipalById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdSecurityPrincipalById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Volume deletion by id.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdVolumeById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdVolumeById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// inetOrgPerson deletion by id, calling the service operation whose name matches this
        /// method exactly.
        /// </summary>
        public async Task<Result> DeleteAssetManagemnetAdInetOrgPersonById(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagemnetAdInetOrgPersonById(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// The ...FromCustomer variants send exactly the same Request shape, ticket plus Id, as the
        /// ...ById ones. Which removal happens is decided only by the service operation invoked, so
        /// calling the wrong family cannot be detected in this class.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdComputerFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdComputerFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Group variant of the ...FromCustomer removals, returning a payload-free Result.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdGroupFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdGroupFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// User variant of the ...FromCustomer removals.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdUserFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdUserFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Contact variant of the ...FromCustomer removals.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdContactFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdContactFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Built-in domain variant of the ...FromCustomer removals.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdBuiltInDomainFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdBuiltInDomainFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Security principal variant of the ...FromCustomer removals.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdSecurityPrincipalFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdSecurityPrincipalFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// Volume variant of the ...FromCustomer removals.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdVolumeFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdVolumeFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        /// <summary>
        /// inetOrgPerson variant of the ...FromCustomer removals.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdInetOrgPersonFromCustomer(int id)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.DeleteAssetManagementAdInetOrgPersonFromCustomer(new Request {Ticket = TicketManager.Ticket, Id = id}));
            return response.ToResult();
        }

        #endregion

        #region Organizational Unit

        /// <summary>
        /// Organizational-unit queries wrap their filter in
        /// AssetManagementAdOrganizationalUnitInboundDTO instead of the generic Request used by the
        /// domain methods, and get back an organizational-unit response DTO.
        /// </summary>
        public async Task<Result<AssetManagementADOrganizationalUnitResponseDTO>> GetAssetManagementAdOrganizationalUnitByFilter(
            AssetManagementADOrganizationalUnitFilter assetManagementAdOrganizationalUnitFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service =>
                    service.GetAssetManagementAdOrganizationalUnitByFilter(new AssetManagementAdOrganizationalUnitInboundDTO
                    {
                        Ticket = TicketManager.Ticket,
                        AssetManagementAdOrganizationalUnitFilter = assetManagementAdOrganizationalUnitFilter
                    }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Builds a fresh filter holding only CustomerI3D; for example, customerId 42 becomes a
        /// filter with CustomerI3D 42 and every other field left at its default. Despite the GetAll
        /// name, the service returns one response DTO, so ToSingleResult is used.
        /// </summary>
        public async Task<Result<AssetManagementADOrganizationalUnitResponseDTO>> GetAllAssetManagementAdOrganizationalUnitsByCustomer(
            int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdOrganizationalUnitsByCustomer(new AssetManagementAdOrganizationalUnitInboundDTO
                {
                    Ticket = TicketManager.Ticket,
                    AssetManagementAdOrganizationalUnitFilter = new AssetManagementADOrganizationalUnitFilter { CustomerI3D = customerId },
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Sends the DTO in the Data property of a generic Request; the Result carries whatever
        /// organizational-unit DTO the service returns, so callers should take values filled in by
        /// the service from it, not from the argument.
        /// </summary>
        public async Task<Result<AssetManagementADOrganizationalUnitDTO>> SaveAssetManagementAdOrganizationalUnit(AssetManagementADOrganizationalUnitDTO assetManagementAdOrganizationalUnitDto)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.SaveAssetManagementAdOrganizationalUnit(new Request<AssetManagementADOrganizationalUnitDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    Data = assetManagementAdOrganizationalUnitDto
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// The Result carries the
        /// AssetManagementADSaveFilterDTO returned by the service, not the instance passed in.
        /// </summary>
        public async Task<Result<AssetManagementADSaveFilterDTO>> SaveAssetManagementAdOrganizationalUnitStructure(AssetManagementADSaveFilterDTO assetManagementAdSaveFilterDto)
        {
            // Built the same way as the single organizational-unit save, with the filter DTO sent
            // in Data.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.SaveAssetManagementAdOrganizationalUnitStructure(new Request<AssetManagementADSaveFilterDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    Data = assetManagementAdSaveFilterDto
                }));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Uses the same inbound DTO as GetAssetManagementAdOrganizationalUnitByFilter, so the same
        /// filter object can be passed to both; the result has no payload.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAdOrganizationalUnitByFilter(AssetManagementADOrganizationalUnitFilter assetManagementAdOrganizationalUnitFilter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service =>
                    service.DeleteAssetManagementAdOrganizationalUnitByFilter(new AssetManagementAdOrganizationalUnitInboundDTO
                    {
                        Ticket = TicketManager.Ticket,
                        AssetManagementAdOrganizationalUnitFilter = assetManagementAdOrganizationalUnitFilter
                    }));
            return response.ToResult();
        }

        #endregion

        #region User

        /// <summary>
        /// Customer-scoped user list, built like the domain list calls.
        /// </summary>
        public async Task<Result<List<AssetManagementADUserDTO>>> GetAllAssetManagementAdUserByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdUserByCustomer(new Request<AssetManagementADUserDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Calls the service operation AssetManagementAdUserToGroupListGet, whose name differs from
        /// this method's. The ADUserToGroupFilter is passed through unchanged and the list comes
        /// back through ToResult.
        /// </summary>
        public async Task<Result<List<AssetManagementADUserToGroupDTO>>> GetAdUserToGroupList(ADUserToGroupFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.AssetManagementAdUserToGroupListGet(new AssetManagementADUserToGroupDTORequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Sends the given id list as is inside an AssetManagementADUserToGroupRequest; an empty or
        /// null list is not short-circuited here and still produces a service call.
        /// </summary>
        public async Task<Result> RefreshADUserGroupAssignments(IList<int> assignments)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.RefreshADUserToGroupAssignments(new AssetManagementADUserToGroupRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Assignments = assignments
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Group-to-group counterpart of RefreshADUserGroupAssignments, with the same pass-through
        /// handling of the id list.
        /// </summary>
        public async Task<Result> RefreshADGroupGroupAssignments(IList<int> assignments)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.RefreshADGroupToGroupAssignments(new AssetManagementADGroupToGroupRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Assignments = assignments
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Filtered user query returning the shared child response DTO.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdUserByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdUserByFilter(new AssetManagementAdUserRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        #endregion

        #region Group

        /// <summary>
        /// Customer-scoped group list.
        /// </summary>
        public async Task<Result<List<AssetManagementADGroupDTO>>> GetAllAssetManagementAdGroupByCustomer(int customerId)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAllAssetManagementAdGroupByCustomer(new Request<AssetManagementADGroupDTO>()
                {
                    Ticket = TicketManager.Ticket,
                    CustomerI3D = customerId,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Calls AssetManagementAdGroupToGroupListGet with the filter unchanged and returns the
        /// membership list through ToResult.
        /// </summary>
        public async Task<Result<List<AssetManagementADGroupToGroupDTO>>> GetAdGroupToGroupList(ADGroupToGroupFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.AssetManagementAdGroupToGroupListGet(new AssetManagementADGroupToGroupDTORequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Filtered group query, built like the other ...ByFilter calls.
        /// </summary>
        public async Task<Result<AssetManagementADChildResponseDTO>> GetAssetManagementAdGroupByFilter(AssetManagementADChildFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementAdGroupByFilter(new AssetManagementAdGroupRequest()
                {
                    Ticket = TicketManager.Ticket,
                    Filter = filter,
                }));
            return response.ToSingleResult();
        }

        #endregion

        #region Match

        /// <summary>
        /// The only method that builds no request itself: the caller's
        /// MatchDomainWithCustomerRequest is forwarded unchanged, and no ticket is set here, so the
        /// service receives exactly what the caller filled in.
        /// </summary>
        public async Task<Result<bool>> MatchDomainWithCustomer(MatchDomainWithCustomerRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.MatchAssetManagementAdDomainWithCustomer(request));
            // ToSingleResult turns the service's boolean answer into Result<bool>.
            return response.ToSingleResult();
        }

        /// <summary>
        /// Sends a request holding only the ticket, with no customer id, so nothing in the request
        /// limits the domain list to one customer.
        /// </summary>
        public async Task<Result<List<AssetManagementDomainDTO>>> GetAssetManagementDomains()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(service => service.GetAssetManagementDomains(new Request<AssetManagementDomainDTO>()
                {
                    Ticket = TicketManager.Ticket
                }));
            return response.ToResult();
        }

        #endregion
    }
}
