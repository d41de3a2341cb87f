/*
 * Forwards create, read, update and delete calls for monitoring jobs and their per-device results
 * to the Bradefen web service, one remote call per method. Every method builds a Request stamped
 * with TicketManager.Ticket, attaches its filter, list or paging request through SetReqObject, and
 * awaits CallAsync on the shared BradefenWebServiceInstance. Read and save methods return a List
 * built from the response, and the paged query keeps only its first element.
 */
using Bradefen.Data.Lists;
using Bradefen.Host.Messages;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring.Jobs;
using TaldaLia.Bradefen.WebServices.RestRequests.RMMMonitoring;
using Bradefen.Interfaces.RMMMonitoring.Jobs;
using DocuBoard.Common.Extensions;
using DocuBoard.Contracts.Bradefen.Monitoring.Bundle;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class MonJobService : IMonJobService
    {
        /// <summary>
        /// The filter is passed through unchanged, so which jobs match is decided entirely by the
        /// remote call.
        /// </summary>
        public async Task<List<MonJobDTO>> GetMonJobs(MonJobFilter filter)
        {
            // The ticket is read inside the lambda while the Request is built, not cached in this
            // service, so each call carries whatever TicketManager holds then.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.GetMonJobs(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(filter)));
            return response.ToList().ToList();
        }
        /// <summary>
        /// The whole list goes out in a single request, and the returned list is built from the
        /// service's response.
        /// </summary>
        public async Task<List<MonJobDTO>> SaveOrUpdateMonJobs(
            List<SaveMonJobRequest> toSave)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.SaveOrUpdateMonJobs(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(toSave)));
            return response.ToList().ToList();
        }
        public async Task DeleteMonJobs(MonJobFilter filter)
        {
            // Only completion is awaited, and the value CallAsync produces is discarded.
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.DeleteMonJobs(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(filter)));
        }
        public async Task<List<MonJobDeviceResultDTO>> GetMonJobDeviceResults(
            MonJobDeviceResultFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.GetMonJobDeviceResults(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(filter)));
            return response.ToList().ToList();
        }
        public async Task<List<MonJobDeviceResultDTO>> SaveOrUpdateMonJobDeviceResults(
            List<MonJobDeviceResultDTO> toSave)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.SaveOrUpdateMonJobDeviceResults(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(toSave)));
            return response.ToList().ToList();
        }
        public async Task DeleteMonJobDeviceResults(MonJobDeviceResultFilter filter)
        {
            await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                api => api.DeleteMonJobDeviceResults(new Request
                {
                    Ticket = TicketManager.Ticket
                }.SetReqObject(filter)));
        }
        public async Task<PagingList<MonJobDeviceResultDTO>> GetMonJobsPagedResults(
            MonJobResultPagingRequest request)
        {
            var result =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x =>
                    x.GetMonJobsPagedResults(new Request
                    {
                        Ticket = TicketManager.Ticket
                    }.SetReqObject(request)));

            // FirstOrDefault yields the type's default when the response list is empty, so callers
            // must handle a missing page.
            return result.ToList().FirstOrDefault();
        }
    }
}
