using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Bradefen.Data.Lists;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using Bradefen.Hm;
using Bradefen.Helper;
using Bradefen.Host.Messages;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ActivityFeed;

namespace DocuBoard.BL.ActivityFeed
{
    /// <summary>
    /// Client for the activity-feed endpoints. Each method only shapes the request and hands back
    /// the web API result as it comes.
    /// </summary>
    public class ActivityFeedService : IActivityFeedService
    {
        public async Task<Result<List<MonActivityFeedDTO>>> GetFeedsByFilter(MonActivityFeedFilter filter)
        {
            var response = await PerformRequestExtendedResult<MonActivityFeedDTO, List<MonActivityFeedDTO>, MonActivityFeedFilter>(filter,
                (f, data) =>
                {
                    // The path is GetActivityFeeds followed by GetActivityFeedsFiltered, and the
                    // whole filter object is sent as the request parameters.
                    return new GetRequest<List<MonActivityFeedDTO>>(new RequestParametersPath2<MonActivityFeedDTO>(Host.API.GetActivityFeeds, Host.API.GetActivityFeedsFiltered))
                    {
                        Parameters = f,
                    };
                });

            return response;
        }

        public async Task<Result<PagingList<MonActivityFeedDTO>>> GetFeedsPagedByFilter(MonActivityFeedPagingRequest request)
        {
            // Unlike the unpaged query, the first type argument is the PagingList itself, so
            // callers get the paging wrapper rather than a bare list.
            var response = await PerformRequestExtendedResult<PagingList<MonActivityFeedDTO>, PagingList<MonActivityFeedDTO>, MonActivityFeedPagingRequest>(request,
                (f, data) =>
                {
                    return new GetRequest<PagingList<MonActivityFeedDTO>>(new RequestParametersPath2<PagingList<MonActivityFeedDTO>>(Host.API.GetActivityFeeds, Host.API.GetActivityFeedsPaged))
                    {
                        Parameters = f,
                    };
                });

            return response;
        }

        public async Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveOrUpdateFeeds(List<MonActivityFeedSaveRequestDTO> listToSave)
        {
            // Both the patch and the post paths are handed to the request. A second factory is
            // also passed.
            var response = await PerformRequestExtendedResult<MonActivityFeedSaveRequestDTO, List<MonActivityFeedSaveRequestDTO>, List<MonActivityFeedSaveRequestDTO>>(listToSave,
               (f, data) =>
               {
                   return new PostOrPutRequest<List<MonActivityFeedSaveRequestDTO>>(new RequestParametersPath2<MonActivityFeedSaveRequestDTO>(Host.API.PatchActivityFeeds, Host.API.PostActivityFeeds))
                   {
                       Parameters = f
                   };
               },
               (o, data) =>
               {
                   // The second factory always builds a POST message from data, whatever paths the
                   // first one set.
                   return new HttpRequestMessage(HttpMethod.Post, data);
               });

            return response;
        }

        public async Task<Result> DeleteActivityFeedByFilter(MonActivityFeedFilter filter)
        {
            // The typed result is returned through the plain Result signature, so callers see only
            // the outcome and no payload.
            var response = await PerformRequestExtendedResult<MonActivityFeedFilter, object, MonActivityFeedFilter>(filter,
                (f, data) =>
                {
                    return new DeleteRequest<Response>(new RequestParametersPath1<MonActivityFeedFilter>(Host.API.DeleteActivityFeedByFilter))
                    {
                        Parameters = f
                    };
                });

            return response;
        }

        public async Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveAndCreateSupremoConnectionActivityFeed(MonActivityFeedSaveRequestDTO request)
        {
            // One entry goes in and a list comes back; the response type is a list even for a
            // single remote-session record.
            var response = await PerformRequestExtendedResult<MonActivityFeedSaveRequestDTO, List<MonActivityFeedSaveRequestDTO>, MonActivityFeedSaveRequestDTO>(request,
               (f, data) =>
               {
                   return new PostRequest<List<MonActivityFeedSaveRequestDTO>>(new RequestParametersPath1<MonActivityFeedSaveRequestDTO>(Host.API.SaveSupremoConnection))
                   {
                       Parameters = f,
                   };
               });

            return response;
        }

        public async Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveSkriptVerwaltungActivityFeed(MonActivityFeedSaveRequestDTO request)
        {
            // This has the same request shape as the remote-session save. Only the endpoint path
            // differs.
            var response = await PerformRequestExtendedResult<MonActivityFeedSaveRequestDTO, List<MonActivityFeedSaveRequestDTO>, MonActivityFeedSaveRequestDTO>(request,
               (f, data) =>
               {
                   return new PostRequest<List<MonActivityFeedSaveRequestDTO>>(new RequestParametersPath1<MonActivityFeedSaveRequestDTO>(Host.API.SaveSkriptverwaltungActivity))
                   {
                       Parameters = f,
                   };
               });

            return response;
        }
    }
}
