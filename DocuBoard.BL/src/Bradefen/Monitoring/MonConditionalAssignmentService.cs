/*
 * Forwards conditional-assignment queries, saves and assigned-device lookups to the Bradefen web
 * service and returns the result lists. The class keeps no state of its own. Each call builds a
 * new Request that carries the current TicketManager ticket and the caller's object as its
 * payload. It hands that request to the shared web service instance.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ConditionalAssignment;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Interfaces.RMMMonitoring.ConditionalAssignment;
using DocuBoard.Contracts.Bradefen.Monitoring;
using System.Collections.Generic;
using System.Threading.Tasks;
using static TaldaLia.Bradefen.WebServices.Entities.Monitoring.AssetManagementDeviceTreeInformationDTO;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    /// <summary>
    /// Each method makes one web service call and passes the response through
    /// ThrowIfError, so callers only get the result after that check.
    /// </summary>
    public class MonConditionalAssignmentService : IMonConditionalAssignmentService
    {
        /// <summary>
        /// The filter is sent to the service as the request object; nothing is filtered locally.
        /// </summary>
        public async Task<List<MonConditionalAssignmentDTO>> GetMonConditionalAssignments(MonConditionalAssignmentFilter filter)
        {
            // TicketManager.Ticket is read inside the lambda, so the ticket used is whichever one
            // is current when CallAsync invokes it.
            Response<MonConditionalAssignmentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonConditionalAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            return response.ThrowIfError();
        }

        /// <summary>
        /// The whole list goes out in one request. The method returns the list from the service
        /// response, not the input list.
        /// </summary>
        public async Task<List<MonConditionalAssignmentDTO>> SaveOrUpdateMonConditionalAssignments(List<MonConditionalAssignmentDTO> assignments)
        {
            Response<MonConditionalAssignmentDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateMonConditionalAssignments(new Request { Ticket = TicketManager.Ticket }.SetReqObject(assignments)));
            return response.ThrowIfError();
        }

        /// <summary>
        /// The whole assignment DTO is sent as the payload. The result is the list of device tree
        /// entries from the response.
        /// </summary>
        public async Task<List<AssetManagementDeviceTreeInformationDTO>> GetAssignedDevicesByConditionalAssignment(MonConditionalAssignmentDTO assignment)
        {
            Response<AssetManagementDeviceTreeInformationDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetAssignedDevicesByConditionalAssignment(new Request { Ticket = TicketManager.Ticket }.SetReqObject(assignment)));
            return response.ThrowIfError();
        }
    }
}
