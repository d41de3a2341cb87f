/*
 * Forwards scheduled-task reads, saves and deletes to a remote web service through the shared
 * ConnectionGenericRestfulService instance, making one call per method. Each request wraps the
 * caller's filter or task list together with TicketManager.Ticket, so a ticket must be set before
 * any method is used. These methods keep no state of their own; each awaits its single call and
 * converts the response.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Host.Messages;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Inventory
{
    public partial class ScheduledTaskService : IScheduledTaskService
    {
        /// <summary>
        /// Every method here has the same shape. The web service call carries the session ticket,
        /// and its response is turned into a Result.
        /// </summary>
        public async Task<Result<List<StoredScheduledTaskPreviewDTO>>> GetScheduledTaskPreviews(StoredScheduledTaskFilter filter)
        {
            // The request, ticket included, is built inside the lambda passed to CallAsync, so
            // TicketManager.Ticket is read when CallAsync runs that lambda rather than at this
            // line.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetScheduledTaskPreviews(new Request<StoredScheduledTaskFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            // On success, the response's list is the data. An error or invalid-ticket response
            // becomes an error Result carrying the response's message.
            return response.ToResult();
        }

        /// <summary>
        /// Takes the same filter type as the preview query, but its result list holds
        /// StoredScheduledTaskDTO items instead of preview DTOs.
        /// </summary>
        public async Task<Result<List<StoredScheduledTaskDTO>>> GetScheduledTasks(StoredScheduledTaskFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.GetScheduledTasks(new Request<StoredScheduledTaskFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }

        /// <summary>
        /// The whole list goes in one request, and the returned list is whatever the service sends
        /// back, not the input list.
        /// </summary>
        public async Task<Result<List<StoredScheduledTaskPreviewDTO>>> SaveOrUpdateScheduledTaskPreviews(List<StoredScheduledTaskPreviewDTO> tasks)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateScheduledTaskPreviews(new Request<List<StoredScheduledTaskPreviewDTO>> { Ticket = TicketManager.Ticket, Data = tasks }));

            return response.ToResult();
        }


        public async Task<Result<List<StoredScheduledTaskDTO>>> SaveOrUpdateScheduledTasks(List<StoredScheduledTaskDTO> tasks)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.SaveOrUpdateScheduledTasks(new Request<List<StoredScheduledTaskDTO>> { Ticket = TicketManager.Ticket, Data = tasks }));

            return response.ToResult();
        }

        /// <summary>
        /// Selects the tasks to delete by filter rather than by a task list, and its result holds
        /// ints instead of DTOs.
        /// </summary>
        public async Task<Result<List<int>>> DeleteScheduledTasks(StoredScheduledTaskFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                .CallAsync(x => x.DeleteScheduledTasks(new Request<StoredScheduledTaskFilter> { Ticket = TicketManager.Ticket, Data = filter }));

            return response.ToResult();
        }
    }
}
