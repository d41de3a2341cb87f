/*
 * Forwards a customer's org-unit operations to the remote web service and turns each reply into
 * the application's Result type. Every method builds a new Request that carries the current
 * TicketManager.Ticket. It hands a delegate to the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance through CallAsync, awaits
 * with ConfigureAwait(false) and converts the response. The class keeps no state of its own and
 * needs no particular order of calls.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Host.Messages;
using Bradefen.Host.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Has no fields, so each call reads the shared connection and the ticket at the moment it
    /// runs, and a ticket that changes between calls is used by the next call.
    /// </summary>
    public class AssetManagementOrgUnitService : IAssetMangementOrgUnitServerService
    {
        public async Task<Result<List<AssetManagementOrgUnitDTO>>> GetAllOrgUnitsFromCustomer(
            int customerId)
        {
            // The ticket is read inside the lambda, so its value is taken when CallAsync runs the
            // delegate, not when this method is entered.
            var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                    service.GetOrgUnitExCustomerId(new Request { Ticket = TicketManager.Ticket },
                        customerId)).ConfigureAwait(false);
            // ToResult produces the list-shaped Result<List<AssetManagementOrgUnitDTO>>, while the
            // single-object methods below use ToSingleResult.
            return response.ToResult();
        }

        public async Task<Result<AssetManagementOrgUnitDTO>> SaveOrUpdateAssetManagementOrgUnit
            (SaveOrUpdateAssetManagementOrgUnitRequest request)
        {
            var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                    service.SaveOrUpdateOrgUnit(new Request { Ticket = TicketManager.Ticket },
                        request)).ConfigureAwait(false);
            // ToSingleResult yields a Result holding one AssetManagementOrgUnitDTO built from the
            // service reply rather than a list, so callers should read the returned unit instead
            // of relying on the request.
            return response.ToSingleResult();
        }

        public async Task<Result> DeleteAssetManagementOrgUnit(int unitId)
        {
            var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                    service.DeleteOrgUnit(new Request
                    {
                        Ticket = TicketManager.Ticket
                    }, unitId)).ConfigureAwait(false);
            // The return type is the non-generic Result, so callers learn the outcome of the
            // delete but receive no data.
            return response.ToResult();
        }

        public async Task<Result<AssetManagementOrgUnitItemsDTO>> GetItemsFromOrgUnit(int unitId)
        {
            var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                    service.GetItemsFromOrgUnit(new Request { Ticket = TicketManager.Ticket },
                        unitId)).ConfigureAwait(false);
            return response.ToSingleResult();
        }

        public async Task<Result> RemoveItemsFromUnit(RemoveItemsFromUnitRequest request)
        {
            // The request object is passed through unchanged, and this layer does no checking of
            // the item list before sending it.
            var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                    service.RemoveItemsFromUnitRequest(new Request { Ticket = TicketManager.Ticket },
                        request)).ConfigureAwait(false);
            return response.ToResult();
        }

        public async Task<Result> AddItemToUnit(AddItemToUnitRequest items)
        {
            var response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                    service.AddItemToUnit(new Request { Ticket = TicketManager.Ticket },
                        items)).ConfigureAwait(false);
            return response.ToResult();
        }
    }
}
