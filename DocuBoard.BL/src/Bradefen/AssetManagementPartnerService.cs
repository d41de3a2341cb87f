/*
 * Sends partner lookups, saves and deletes to the remote monitoring web service and returns each
 * reply as a Result. Each method wraps the current TicketManager.Ticket in a new Request, calls
 * through the shared BradefenWebServiceInstance with CallAsync and awaits with
 * ConfigureAwait(false). It then uses ToResult for list or data-less replies and ToSingleResult
 * for single objects.
 */
using TaldaLia.Bradefen.WebServices.Connections;
using Bradefen.Data.WebServices.Monitoring.Partners;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;



namespace DocuBoard.BL.Bradefen
{
    public class AssetManagementPartnerService : IAssetManagementPartnerService
    {
        public async Task<Result<List<AssetManagementPartnerDTO>>> GetPartnersFromCustomerAsync(int customerId)
        {
            Response<AssetManagementPartnerDTO> response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                        service.GetPartnersFromCustomerAsync(new Request { Ticket = TicketManager.Ticket },
                            customerId)).ConfigureAwait(false);
            // The Response<AssetManagementPartnerDTO> is converted by ToResult into
            // Result<List<AssetManagementPartnerDTO>>, the list of partners the service returns
            // for this customer.
            return response.ToResult();
        }

        public async Task<Result<AssetManagementPartnerItemsDTO>> GetPartnerItemsAsync(int partnerId)
        {
            Response<AssetManagementPartnerItemsDTO> response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                        service.GetPartnerItemsAsync(new Request { Ticket = TicketManager.Ticket },
                            partnerId)).ConfigureAwait(false);
            // The items of one partner arrive as a single AssetManagementPartnerItemsDTO, hence
            // ToSingleResult.
            return response.ToSingleResult();
        }

        public async Task<Result<AssetManagementPartnerDTO>> SavePartnerAsync(AssetManagementPartnerDTO assetManagementPartnerDto)
        {
            Response<AssetManagementPartnerDTO> response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                        service.SavePartnerAsync(new Request { Ticket = TicketManager.Ticket },
                            assetManagementPartnerDto)).ConfigureAwait(false);
            // The returned DTO is built from the service reply, so callers should use it rather
            // than the object they passed in.
            return response.ToSingleResult();
        }

        public async Task<Result> DeletePartnerAsync(int partnerId)
        {
            Response response = await
                ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(service =>
                        service.DeletePartnerAsync(new Request { Ticket = TicketManager.Ticket },
                            partnerId)).ConfigureAwait(false);
            // The non-generic Result reports only the outcome, and no partner data comes back from
            // the delete.
            return response.ToResult();
        }
    }
}
