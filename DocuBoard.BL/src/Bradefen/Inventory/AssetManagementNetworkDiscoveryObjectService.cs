/*
 * Forwards network discovery object reads, saves, deletes and per-object edits to the Bradefen web
 * service. Every method follows the same path: it wraps its argument in a Request carrying the
 * ticket read from TicketManager at call time, hands a lambda naming one api endpoint to CallAsync
 * on the shared ConnectionGenericRestfulService instance, and converts the response with ToResult.
 * The class keeps no fields, so its methods can be called in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.NetworkDiscovery;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen.Inventory;
namespace DocuBoard.BL.Bradefen.Inventory
{
    public class AssetManagementNetworkDiscoveryObjectService : IAssetManagementNetworkDiscoveryObjectService
    {
        public async Task<Result<List<AssetManagementNetworkDiscoveryObjectDTO>>> GetAssetManagementNetworkDiscoveryObjectsByFilter(AssetManagementNetworkDiscoveryObjectFilter filter)
        {
            // The ticket is read on each call, so a ticket that changes in TicketManager between
            // calls is picked up by the next request without recreating this service.
            Request<AssetManagementNetworkDiscoveryObjectFilter> request = new Request<AssetManagementNetworkDiscoveryObjectFilter>(filter) { Ticket = TicketManager.Ticket };
            // The lambda only selects the endpoint, and it captures the request rather than the
            // request being passed to CallAsync directly.
            Response<AssetManagementNetworkDiscoveryObjectDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementNetworkDiscoveryObjectGet(request));
            // A Response typed on a single DTO becomes a Result holding a list of those DTOs,
            // matching the declared return type.
            return result.ToResult();
        }

        public async Task<Result<List<AssetManagementNetworkDiscoveryObjectDTO>>> SaveOrUpdateAssetManagementNetworkDiscoveryObjects(List<AssetManagementNetworkDiscoveryObjectDTO> assignments)
        {
            Request<List<AssetManagementNetworkDiscoveryObjectDTO>> request = new Request<List<AssetManagementNetworkDiscoveryObjectDTO>>(assignments) { Ticket = TicketManager.Ticket };
            // The save endpoint returns the same typed response as the get call, so the objects in
            // the Result come from the service's answer, not from assignments.
            Response<AssetManagementNetworkDiscoveryObjectDTO> result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementNetworkDiscoveryObjectSaveOrUpdate(request));
            return result.ToResult();
        }

        public async Task<Result> DeleteAssetManagementNetworkDiscoveryObjectsByFilter(AssetManagementNetworkDiscoveryObjectFilter filter)
        {
            Request<AssetManagementNetworkDiscoveryObjectFilter> request = new Request<AssetManagementNetworkDiscoveryObjectFilter>(filter) { Ticket = TicketManager.Ticket };
            // Unlike get and save, delete gets an untyped Response, so the Result carries only the
            // outcome and no list of removed objects.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementNetworkDiscoveryObjectDelete(request));
            return response.ToResult();
        }

        public async Task<Result> SetCustomName(AssetManagementNetworkDiscoveryObjectDTO newCustomNamedObject)
        {
            // SetCustomName, SetCustomType and SetNote all send the whole DTO as the payload and
            // differ only in the api endpoint the lambda selects.
            Request<AssetManagementNetworkDiscoveryObjectDTO> request = new Request<AssetManagementNetworkDiscoveryObjectDTO>(newCustomNamedObject) { Ticket = TicketManager.Ticket };
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementChangeCustomName(request));
            return response.ToResult();
        }

        public async Task<Result> SetCustomType(AssetManagementNetworkDiscoveryObjectDTO newCustomTypeForObject)
        {
            Request<AssetManagementNetworkDiscoveryObjectDTO> request = new Request<AssetManagementNetworkDiscoveryObjectDTO>(newCustomTypeForObject) { Ticket = TicketManager.Ticket };
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementChangeCustomType(request));
            return response.ToResult();
        }

        public async Task<Result> SetNote(AssetManagementNetworkDiscoveryObjectDTO newNoteForObject)
        {
            Request<AssetManagementNetworkDiscoveryObjectDTO> request = new Request<AssetManagementNetworkDiscoveryObjectDTO>(newNoteForObject) { Ticket = TicketManager.Ticket };
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementChangeObjectNote(request));
            return response.ToResult();
        }
    }
}
