/*
 * Wraps the remote service-mode calls for monitoring: read by filter, save or update a list, and
 * delete by filter. Each method sends a ticket-stamped Request through the shared Bradefen web
 * service instance and converts the response with ToListResult, so callers get a Result wrapper
 * rather than a bare list.
 */
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ServiceMode;
using Bradefen.Interfaces.RMMMonitoring.SerivceMode;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class MonServiceModeService : IMonServiceModeService
    {
        /// <summary>
        /// Filtering is left entirely to the remote call.
        /// </summary>
        public async Task<Result<List<MonServiceModeDTO>>> GetMonServiceMode(
            MonServiceModeFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.GetMonServiceMode(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(filter)));
            return response.ToListResult();
        }
        public async Task<Result<List<MonServiceModeDTO>>> SaveOrUpdateMonServiceMode(
            List<MonServiceModeDTO> serviceModes)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.SaveOrUpdateMonServiceMode(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(serviceModes)));
            return response.ToListResult();
        }
        /// <summary>
        /// Unlike the other two methods, deletion yields a Result over a list of ints rather than
        /// DTOs.
        /// </summary>
        public async Task<Result<List<int>>> DeleteMonServiceMode(
            MonServiceModeFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.DeleteMonServiceMode(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(filter)));
            return response.ToListResult();
        }
    }
}
