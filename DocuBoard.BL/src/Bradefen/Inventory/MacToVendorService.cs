/*
 * Passes MAC-to-vendor object queries, saves and deletions to the Bradefen web service and turns
 * each answer into a Result. Each method builds a Request around its argument with the current
 * TicketManager ticket, runs one api endpoint through CallAsync on the shared
 * ConnectionGenericRestfulService instance, and converts the response with ToResult. The class
 * holds no state of its own.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using DocuBoard.Contracts.Bradefen.Inventory;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.Device.AssetManagementMacToVendor;
using System.Linq;
using TaldaLia.Bradefen;

namespace DocuBoard.BL.Bradefen.Inventory
{
    public class MacToVendorService : IMacToVendorService
    {
        /// <summary>
        ///     Returns all <see cref="AssetManagementMacToVendorObjectDTO">MacToVendorObject</see> by a provided filter
        /// </summary>
        /// <param name="filter">Filter to get the corresponding objects</param>
        /// <returns>List of <see cref="AssetManagementMacToVendorObjectDTO">MacToVendorObjects</see></returns>
        public async Task<Result<List<AssetManagementMacToVendorObjectDTO>>> GetAssetManagementMacToVendorObjectsByFilter(AssetManagementMacToVendorObjectFilter filter)
        {
            // The ticket is read when the request is built, not cached in the service.
            var request = new Request<AssetManagementMacToVendorObjectFilter>(filter) { Ticket = TicketManager.Ticket };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementMacToVendorObjectsGet(request));

            return response.ToResult();
        }

        /// <summary>
        ///     Saves or updates the given MacToVendorObjects
        /// </summary>
        /// <param name="macToVendorObjects">Objects to save or update</param>
        /// <returns>Result with appropriate result code and the saved objects</returns>
        public async Task<Result<List<AssetManagementMacToVendorObjectDTO>>> SaveOrUpdateMacToVendorObjects(List<AssetManagementMacToVendorObjectDTO> macToVendorObjects)
        {
            // As with the get call, the saved objects returned to the caller are taken from the
            // service's response.
            var request = new Request<List<AssetManagementMacToVendorObjectDTO>>(macToVendorObjects) { Ticket = TicketManager.Ticket };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementMacToVendorObjectsSaveOrUpdate(request));
            return response.ToResult();

        }
        /// <summary>
        /// Deletion takes a single DTO rather than a filter, so removing several objects needs one
        /// call per object.
        /// </summary>
        public async Task<Result> DeleteMacToVendorObject(AssetManagementMacToVendorObjectDTO vendorObjectDto)
        {
            var request = new Request<AssetManagementMacToVendorObjectDTO>(vendorObjectDto) { Ticket = TicketManager.Ticket };
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.AssetManagementMacToVendorObjectsDelete(request));
            // The untyped response yields a plain Result, so success or failure is all the caller
            // learns.
            return response.ToResult();
        }
    }
}
