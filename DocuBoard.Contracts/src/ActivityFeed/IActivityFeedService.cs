/*
 * Asynchronous contract for activity feed entries: query by filter, either in full or paged, save
 * or update a batch, and delete by filter. Two further save calls each take a single request.
 * Every call returns a Result, and all the save calls hand back a list of save requests.
 */
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.ActivityFeed;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using Bradefen.Data.Lists;
using System.Collections.Generic;
using System.Threading.Tasks;


namespace DocuBoard.Contracts.ActivityFeed
{
    public interface IActivityFeedService
    {
        Task<Result<List<MonActivityFeedDTO>>> GetFeedsByFilter(MonActivityFeedFilter filter);

        Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveOrUpdateFeeds(List<MonActivityFeedSaveRequestDTO> listToSave);

        Task<Result> DeleteActivityFeedByFilter(MonActivityFeedFilter filter);

        Task<Result<PagingList<MonActivityFeedDTO>>> GetFeedsPagedByFilter(MonActivityFeedPagingRequest request);

        Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveAndCreateSupremoConnectionActivityFeed(MonActivityFeedSaveRequestDTO request);

        Task<Result<List<MonActivityFeedSaveRequestDTO>>> SaveSkriptVerwaltungActivityFeed(MonActivityFeedSaveRequestDTO request);
    }
}
