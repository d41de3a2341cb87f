/*
 * Adds or updates, reads and deletes network scan hosts and ports through the Bradefen web
 * service. Hosts and ports each get a save, a get and a delete method, and all six follow one
 * path. Each builds a request, attaches the current TicketManager.Ticket, sends it with CallAsync
 * on the shared ConnectionGenericRestfulService instance and converts the response with ToResult.
 * The class keeps no state of its own, so it needs no order of calls.
 */
using TaldaLia.Bradefen.WebServices.Entities.NMap;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.NMap;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.NMap
{
    public class AssetManagementNetworkScanService : IAssetManagementNetworkScanService
    {
        public async Task<Result<List<AssetManagementNetworkScanHostDTO>>> SaveOrUpdateAssetmanagementNSHost(List<AssetManagementNetworkScanHostDTO> data)
        {
            // The reply is typed as a Response of a single host DTO, and ToResult yields the
            // Result of a list of hosts that the method returns.
            Response<AssetManagementNetworkScanHostDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AddAndUpdateAssetManagementNetworkScanHost(new AddAndUpdateAssetManagementNetworkScanHostRequest() { ServerList = data, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementNetworkScanHostDTO>>> GetAssetmanagementNSHost(AssetManagementNetworkScanHostFilter filter)
        {
            // The filter is forwarded unchanged as AssetManagementNetworkScanHostFilter, and no
            // defaults are applied here.
            Response<AssetManagementNetworkScanHostDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementNetworkScanHost(new GetAssetManagementNetworkScanHostRequest() { AssetManagementNetworkScanHostFilter = filter, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result> DeleteAssetmanagementNSHost(List<int> data)
        {
            // The ints are passed as DeleteKeys in one request, and nothing here checks for empty,
            // null or repeated keys.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementNetworkScanHost(new DeleteAssetManagementNetworkScanHostRequest() { DeleteKeys = data, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementNetworkScanPortDTO>>> SaveOrUpdateAssetmanagementNSPort(List<AssetManagementNetworkScanPortDTO> data)
        {
            // The port list is placed in the request's ServerList property, the same property name
            // the host request uses.
            Response<AssetManagementNetworkScanPortDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.AddAndUpdateAssetManagementNetworkScanPort(new AddAndUpdateAssetManagementNetworkScanPortRequest() { ServerList = data, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result<List<AssetManagementNetworkScanPortDTO>>> GetAssetmanagementNSPort(AssetManagementNetworkScanPortFilter filter)
        {
            Response<AssetManagementNetworkScanPortDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetAssetManagementNetworkScanPort(new GetAssetManagementNetworkScanPortRequest() { AssetManagementNetworkScanPortFilter = filter, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result> DeleteAssetmanagementNSPort(List<int> data)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteAssetManagementNetworkScanPort(new DeleteAssetManagementNetworkScanPortRequest() { DeleteKeys = data, Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }
    }
}
