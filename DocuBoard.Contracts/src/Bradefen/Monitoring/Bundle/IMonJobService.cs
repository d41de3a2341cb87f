/*
 * Async storage for monitoring jobs and their per-device results: a filter picks what to read or
 * delete, and save-or-update takes a batch and returns the stored objects. Nothing is wrapped in
 * Result, so callers get no error value to inspect.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.Lists;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;

namespace DocuBoard.Contracts.Bradefen.Monitoring.Bundle
{
    public interface IMonJobService
    {
        Task<List<MonJobDTO>> GetMonJobs(MonJobFilter filter);

        Task<List<MonJobDTO>> SaveOrUpdateMonJobs(List<SaveMonJobRequest> toSave);

        Task DeleteMonJobs(MonJobFilter filter);

        Task<List<MonJobDeviceResultDTO>> GetMonJobDeviceResults(MonJobDeviceResultFilter filter);

        Task<List<MonJobDeviceResultDTO>> SaveOrUpdateMonJobDeviceResults(List<MonJobDeviceResultDTO> toSave);

        Task DeleteMonJobDeviceResults(MonJobDeviceResultFilter filter);

        /// <summary>
        /// Paged form of GetMonJobDeviceResults; the request object carries the selection.
        /// </summary>
        Task<PagingList<MonJobDeviceResultDTO>> GetMonJobsPagedResults(MonJobResultPagingRequest request);
    }
}
