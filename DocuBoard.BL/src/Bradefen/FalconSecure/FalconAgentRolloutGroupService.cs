/*
 * Passes falcon rollout group reads, saves and deletes to the Bradefen web service through the
 * shared ConnectionGenericRestfulService instance, attaching TicketManager.Ticket to every request
 * and passing each response through ThrowIfError.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using TaldaLia.Bradefen.WebServices.RestRequests;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.FalconSecure;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.FalconSecure
{
    public class FalconAgentRolloutGroupService : IFalconAgentRolloutGroupService
    {
        public async Task<List<FalconRolloutGroupDTO>> GetFalconRolloutGroups()
        {
            // The request carries only the ticket and no filter, so the service decides which
            // groups come back.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srvc => srvc.GetFalconRolloutGroups(new Request
            {
                Ticket = TicketManager.Ticket
            }));
            return response.ThrowIfError();
        }

        public async Task<List<FalconRolloutGroupDTO>> SaveOrUpdateFalconRolloutGroups(List<SaveFalconRolloutGroupRequest> falconRolloutGroupRequests)
        {
            // The whole list goes out in one request, and the list returned comes from the service
            // response rather than from the input.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srvc => srvc.SaveOrUpdateFalconRolloutGroups(new SaveOrUpdateFalconRolloutsGroupsRequest
            {
                Ticket = TicketManager.Ticket,
                FalconRolloutGroupRequests = falconRolloutGroupRequests
            }));
            return response.ThrowIfError();
        }

        public async Task DeleteFalconRolloutGroup(int falconRolloutGroupI3D)
        {
            // The id travels as a separate argument beside a request holding only the ticket, and
            // the payload is discarded after ThrowIfError.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(srvc => srvc.DeleteFalconRolloutGroup(new Request
            {
                Ticket = TicketManager.Ticket
            }, falconRolloutGroupI3D));
            response.ThrowIfError();
        }
    }
}
