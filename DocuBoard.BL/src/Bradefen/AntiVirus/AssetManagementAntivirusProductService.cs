/*
 * Forwards antivirus asset-management operations to a remote web service and converts each reply
 * into the shape its caller expects. The operations cover products, policies, device configuration
 * assignments, threats, policy deactivations, scans and web-content whitelist requests. Every
 * method follows one pattern: fetch the shared connection singleton, call CallAsync with a
 * delegate that builds a request holding the caller's argument as PayLoad plus the current ticket
 * from TicketManager, await the reply, then pass it to one conversion extension. The class has no
 * fields, so its only shared state is that singleton and the ticket, and the methods need no
 * particular call order. Methods typed as Result hand back a wrapper for the caller to inspect,
 * while those typed as a bare value or list return what their conversion extension yields
 * directly.
 */
using Bradefen.Data.WebServices.DocuBoard.AntiVirus;
using Bradefen.Interfaces.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Connections.Serializer;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.AntiVirus;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.AntiVirus;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.AntiVirus
{
    /// <summary>
    /// Holds no state of its own, so instances are interchangeable; each method reads the
    /// connection singleton and the ticket afresh on every call.
    /// </summary>
    public class AssetManagementAntivirusProductService : IAssetManagementAntivirusProductService
    {
        /// <summary>
        /// No filtering or validation happens locally: the filter object is sent exactly as given,
        /// and a null filter is not checked here.
        /// </summary>
        public async Task<Result<List<AssetManagementAntivirusProductDTO>>> GetAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter)
        {
            // The request type is written with global:: because this file sits inside the
            // DocuBoard.BL.Bradefen namespace, where a bare "Bradefen" would resolve to
            // DocuBoard.BL.Bradefen instead of the root Bradefen namespace.
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAssetManagementAntivirusProducts(new global::Bradefen.Host.Messages.Request
                    {
                        // The request, including the ticket read on the next line, is built inside
                        // the delegate, so it is created only when CallAsync invokes the delegate
                        // and carries whatever ticket is current at that moment.
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            // No post-processing happens here; the Result produced by ToResult goes straight back
            // to the caller.
            return response.ToResult();
        }

        /// <summary>
        /// All products travel in a single request, and the list returned comes from the service
        /// reply, not from the list passed in.
        /// </summary>
        public async Task<Result<List<AssetManagementAntivirusProductDTO>>> SaveOrUpdateAssetManagementAntivirusProducts(List<AssetManagementAntivirusProductDTO> products)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.SaveOrUpdateAssetManagementAntivirusProducts(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = products,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Deletion is driven by a filter rather than by ids. The integer list in the result is
        /// taken from the reply, and nothing here stops a broad or empty filter from being sent.
        /// </summary>
        public async Task<Result<List<int>>> DeleteAssetManagementAntivirusProducts(AssetManagementAntivirusProductFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.DeleteAssetManagementAntivirusProducts(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Takes no argument, so the request carries only the ticket. The service operation is
        /// spelled GetAssetManagementAntivirusPolicys, which differs from this method's name,
        /// something to keep in mind when tracing calls into the service contract.
        /// </summary>
        public async Task<Result<List<AssetManagementAntivirusPolicyDTO>>> GetAssetManagementAntivirusPolicies()
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAssetManagementAntivirusPolicys(new global::Bradefen.Host.Messages.Request
                    {
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Fetches the policy for one device. ToSingleResult shapes the reply as a Result holding
        /// one DTO instead of a list.
        /// </summary>
        public async Task<Result<AssetManagementAntivirusPolicyDTO>> GetAssetManagementAntivirusPolicyByDeviceI3D(int deviceI3D)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAssetManagementAntivirusPolicyByDeviceI3D(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = deviceI3D,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Calls the same service operation, GetAntivirusDeviceConfigurationAssignmentsByFilter,
        /// and applies the same ToResult conversion as the method of that name further down, so the
        /// two behave alike for the same filter.
        /// </summary>
        public async Task<Result<List<AntivirusDeviceConfigurationAssignmentDTO>>> GetAntivirusPolicyAssignmentsByFilter(AntivirusDeviceConfigurationAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAntivirusDeviceConfigurationAssignmentsByFilter(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Unlike the Result-typed methods, this returns the saved policy DTO itself. Callers get
        /// no Result to inspect, and SingleThrowIfError alone decides what happens when the reply
        /// does not carry a policy.
        /// </summary>
        public async Task<AssetManagementAntivirusPolicyDTO> SaveOrUpdateAssetManagementAntivirusPolicy(AssetManagementAntivirusPolicyDTO policy)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.SaveOrUpdateAssetManagementAntivirusPolicy(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = policy,
                        Ticket = TicketManager.Ticket
                    }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Deletes one policy by its I3D value; the non-generic Result carries no data back.
        /// </summary>
        public async Task<Result> DeleteAssetManagementAntivirusPolicy(int policyI3D)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.DeleteAssetManagementAntivirusPolicy(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = policyI3D,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Sends the whole list of assignments in one request and returns the list taken from the
        /// reply.
        /// </summary>
        public async Task<Result<List<AntivirusDeviceConfigurationAssignmentDTO>>> SaveOrUpdateAntivirusDeviceConfigurationAssignments(List<AntivirusDeviceConfigurationAssignmentDTO> assignments)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.SaveOrUpdateAntivirusDeviceConfigurationAssignments(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = assignments,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// The device's I3D is sent as the entire payload, and ToSingleResult reduces the reply to
        /// at most one assignment inside the Result.
        /// </summary>
        public async Task<Result<AntivirusDeviceConfigurationAssignmentDTO>> GetAntivirusDeviceConfigurationAssignmentByDevice(int deviceI3D)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAntivirusDeviceConfigurationAssignmentByDevice(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = deviceI3D,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// Calls the service's list-returning filter operation and narrows the reply to one DTO
        /// through ToSingleResult. How several matching assignments are reduced to one is therefore
        /// decided by that extension, not by this method.
        /// </summary>
        public async Task<Result<AntivirusDeviceConfigurationAssignmentDTO>> GeAntivirusDeviceConfigurationAssignmentByFilter(AntivirusDeviceConfigurationAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAntivirusDeviceConfigurationAssignmentsByFilter(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// List counterpart of GeAntivirusDeviceConfigurationAssignmentByFilter: it calls the same
        /// service operation, but ToResult keeps every assignment in the reply.
        /// </summary>
        public async Task<Result<List<AntivirusDeviceConfigurationAssignmentDTO>>> GetAntivirusDeviceConfigurationAssignmentsByFilter(AntivirusDeviceConfigurationAssignmentFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAntivirusDeviceConfigurationAssignmentsByFilter(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Removes a single assignment identified by its I3D; only a data-less Result comes back.
        /// </summary>
        public async Task<Result> DeleteAntivirusDeviceConfigurationAssignmentByI3D(int assignmentI3D)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.DeleteAntivirusDeviceConfigurationAssignmentByI3D(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = assignmentI3D,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Threat lookups pass their own filter type, AntivirusThreatFilter, which is also the type
        /// used by the delete method below.
        /// </summary>
        public async Task<Result<List<AntivirusThreatDTO>>> GetAntivirusThreatsByFilter(AntivirusThreatFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAntivirusThreatsByFilter(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// The list returned comes from the service reply, so any values the service fills in
        /// appear there and not in listToSave.
        /// </summary>
        public async Task<Result<List<AntivirusThreatDTO>>> SaveOrUpdateAntivirusThreats(List<AntivirusThreatDTO> listToSave)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.SaveOrUpdateAntivirusThreats(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = listToSave,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Deletes every threat the filter matches in one call and returns the non-generic Result,
        /// so no list of removed entries is handed back.
        /// </summary>
        public async Task<Result> DeleteAntivirusThreatsByFilter(AntivirusThreatFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.DeleteAntivirusThreatsByFilter(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// The service operation carries the AssetManagement prefix that this method's name leaves
        /// out.
        /// </summary>
        public async Task<Result<List<AssetManagementAntivirusPolicyDeactivationDTO>>> GetAntivirusPolicyDeactivations(AssetManagementAntivirusPolicyDeactivationFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAssetManagementAntivirusPolicyDeactivations(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// This calls SaveOrUpdateAntivirusPolicyDeactivations on the service, while the read above
        /// calls GetAssetManagementAntivirusPolicyDeactivations, so the two sides of the same data
        /// sit under differently prefixed names in the service contract.
        /// </summary>
        public async Task<Result<List<AssetManagementAntivirusPolicyDeactivationDTO>>> SaveOrUpdateAntivirusPolicyDeactivations(List<AssetManagementAntivirusPolicyDeactivationDTO> listToSave)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.SaveOrUpdateAntivirusPolicyDeactivations(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = listToSave,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// Deletion goes by the same filter type used for reading, so any filter that selects
        /// deactivations for reading can be passed here unchanged.
        /// </summary>
        public async Task<Result> DeleteAntivirusPolicyDeactivations(AssetManagementAntivirusPolicyDeactivationFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.DeleteAntivirusPolicyDeactivations(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToResult();
        }

        /// <summary>
        /// No payload is sent, only the ticket. The count comes back as a plain int unwrapped by
        /// SingleThrowIfError, with no Result around it.
        /// </summary>
        public async Task<int> GetGDataOpenActionsCount()
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetGDataOpenActionsCount(new global::Bradefen.Host.Messages.Request
                    {
                        Ticket = TicketManager.Ticket
                    }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Returns the bare list rather than a Result. The service operation name is singular,
        /// GetGDataWebContentControlWhitelistRequest, even though a list comes back.
        /// </summary>
        public async Task<List<GDataWebContentControlWhitelistRequestDTO>> GetWebContentControlWhitelistRequests(GDataWebContentControlWhitelistRequestFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetGDataWebContentControlWhitelistRequest(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            // ToListThrowIfError hands the list over directly, as do the remaining methods below,
            // so none of them gives the caller a Result to check.
            return response.ToListThrowIfError();
        }

        /// <summary>
        /// Saves all whitelist requests in one call and returns the list taken from the reply
        /// rather than the toSave argument.
        /// </summary>
        public async Task<List<GDataWebContentControlWhitelistRequestDTO>> SaveOrUpdateWebContentControlWhitelistRequests(List<GDataWebContentControlWhitelistRequestDTO> toSave)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.SaveOrUpdateGDataWebContentControlWhitelistRequest(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = toSave,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToListThrowIfError();
        }

        /// <summary>
        /// Scan results and scans (next method) are separate data sets, each with its own DTO,
        /// filter type and service operation.
        /// </summary>
        public async Task<List<AssetManagementAntivirusPolicyScanResultDTO>> GetAntivirusPolicyScanResults(AssetManagementAntivirusPolicyScanResultFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAssetManagementAntivirusPolicyScanResults(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToListThrowIfError();
        }

        /// <summary>
        /// Same pattern as the scan-results query, but for the scans themselves; the result is
        /// again a bare list unwrapped by ToListThrowIfError.
        /// </summary>
        public async Task<List<AssetManagementAntivirusPolicyScanDTO>> GetAntivirusPolicyScans(AssetManagementAntivirusPolicyScanFilter filter)
        {
            var response = await ConnectionGenericRestfulService
                    .Instance
                    .BradefenWebServiceInstance
                    .CallAsync(service => service.GetAssetManagementAntivirusPolicyScans(new global::Bradefen.Host.Messages.Request
                    {
                        PayLoad = filter,
                        Ticket = TicketManager.Ticket
                    }));

            return response.ToListThrowIfError();
        }
    }
}
