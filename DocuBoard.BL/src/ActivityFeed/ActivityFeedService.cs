/*
 * Relays activity feed reads, saves and deletes to the remote service through the shared
 * connection singleton. Every method builds a Request around its single argument, stamps it with
 * TicketManager.Ticket, awaits CallAsync and maps the response to a Result. The methods share no
 * fields, so they do not depend on one another or on any call order.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Bradefen.Data.Lists;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActivityFeed;

namespace DocuBoard.BL.ActivityFeed
{
    public class ActivityFeedService : IActivityFeedService
    {
        public async Task<Result<List<MonActivityFeedDTO>>> GetFeedsByFilter(MonActivityFeedFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetActivityFeedsFiltered(new Request<MonActivityFeedFilter>(filter) { Ticket = TicketManager.Ticket }));

            // The response maps with ToResult into a typed list result. This differs from the
            // single-object mapping that the paged query uses.
            return response.ToResult();
        }

        public async Task<Result<PagingList<MonActivityFeedDTO>>> GetFeedsPagedByFilter(MonActivityFeedPagingRequest request)
        {
            // Unlike the unpaged query, the answer is the PagingList itself, so callers get the
            // paging wrapper rather than a bare list.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetActivityFeedsPaged(new Request<MonActivityFeedPagingRequest>(request) { Ticket = TicketManager.Ticket }));

            return response.ToSingleResult();
        }

        /// <summary>
        /// The whole list goes in one request, and the typed list in the result is what the service
        /// sends back.
        /// </summary>
        public async Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveOrUpdateFeeds(List<MonActivityFeedSaveRequestDTO> listToSave)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateActivityFeeds(new Request<List<MonActivityFeedSaveRequestDTO>>(listToSave) { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        public async Task<Result> DeleteActivityFeedByFilter(MonActivityFeedFilter filter)
        {
            // Takes the same filter type as GetFeedsByFilter but yields only success or failure,
            // with no data.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteActivityFeedByFilter(new Request<MonActivityFeedFilter>(filter) { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        /// <summary>
        /// Sends a single save request, yet the result is a list taken from the service's answer.
        /// </summary>
        public async Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveAndCreateSupremoConnectionActivityFeed(MonActivityFeedSaveRequestDTO request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveSupremoConnection(new Request<MonActivityFeedSaveRequestDTO>(request) { Ticket = TicketManager.Ticket }));

            return response.ToResult();
        }

        public async Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveSkriptVerwaltungActivityFeed(MonActivityFeedSaveRequestDTO request)
        {
            // This has the same request shape as the remote-session save. Only the called method
            // differs.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveSkriptverwaltungActivity(new Request<MonActivityFeedSaveRequestDTO>(request) { Ticket = TicketManager.Ticket }));

            // Maps the same way as the other saves and gives a typed list result.
            return response.ToResult();
        }
    }
}
