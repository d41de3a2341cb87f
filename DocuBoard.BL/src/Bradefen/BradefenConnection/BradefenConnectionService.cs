/*
 * These methods fetch helpdesk types, categories, statuses and priorities from a remote web
 * service, and ask that service to synchronise customers. Every method follows one pattern: build
 * a Request carrying the current ticket, attach a filter with SetReqObject where there is one, and
 * await CallAsync on the shared ConnectionGenericRestfulService singleton client. The outcome
 * becomes a Result: error, success or exception, each with the shared CAPTION_ERROR_MESSAGE
 * caption. The methods share no state except that client and the ticket, so they can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using Bradefen.Host.Messages;
using DocuBoard.Contracts.Bradefen.BradefenConnection;
using TaldaLia.Bradefen.WebServices.Core.WebClients;
 using Bradefen.Host.Client;
using TaldaLia.Bradefen.WebServices.Entities.Core.Filter;
using TaldaLia.Bradefen.WebServices.Entities.RiverDivo;

namespace DocuBoard.BL.Bradefen.BradefenConnection
{
    public partial class BradefenConnectionService : IBradefenConnectionService
    {
        /// <summary>
        /// Passes the caller's filter to the web service unchanged, so any narrowing is the
        /// caller's responsibility.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskTypeDTO>>> GetHelpdeskTypes(BradefenConnectionHelpdeskTypeFilter filter)
        {
            try
            {
                // TicketManager.Ticket is read when the request is built, so each call sends
                // whatever ticket is current at that moment rather than one captured earlier.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetBradefenConnectionHelpdeskTypes(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                // A null response and a response flagged as failed both map to the same error
                // result, so callers cannot tell them apart.
                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<BradefenConnectionHelpdeskTypeDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }

                // The method does not check response.Value for null, so an empty or null list from
                // the service reaches the caller as a success.
                return Result<List<BradefenConnectionHelpdeskTypeDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                // Exceptions from the call become a result instead of being rethrown, so callers
                // must inspect the result rather than catch.
                return Result<List<BradefenConnectionHelpdeskTypeDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }

        /// <summary>
        /// The categories, statuses and priorities lookups that follow differ from GetHelpdeskTypes
        /// only in the endpoint, the DTO type and a filter built here instead of taken from the
        /// caller.
        /// </summary>
        public async Task<Result<List<BradefenConnectionHelpdeskCategoryDTO>>> GetActiveHelpdeskCategories()
        {
            try
            {
                // Only enabled categories are requested; disabled ones never reach the caller from
                // this method.
                var filter = new BradefenConnectionHelpdeskCategoryFilter()
                {
                    Enabled = true,
                };

                // The filter built above is the request payload, so callers cannot widen this
                // query to include disabled categories.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetBradefenConnectionCategories(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<BradefenConnectionHelpdeskCategoryDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }

                // A successful call with no enabled categories still returns a success result,
                // whatever list the service sends back.
                return Result<List<BradefenConnectionHelpdeskCategoryDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<BradefenConnectionHelpdeskCategoryDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }

        public async Task<Result<List<BradefenConnectionHelpdeskStatusDTO>>> GetHelpdesksStates()
        {
            try
            {
                // Unlike the category and priority queries, this filter sets nothing, so no
                // Enabled restriction is applied to statuses.
                var filter = new BradefenConnectionHelpdeskStatusFilter();
                // The empty filter is still attached as the request object, so the service
                // receives a filter with default values rather than no payload at all.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetBradefenConnectionStatus(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<BradefenConnectionHelpdeskStatusDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }

                // This method does not filter the returned statuses further; whatever the service
                // sends is passed on.
                return Result<List<BradefenConnectionHelpdeskStatusDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<BradefenConnectionHelpdeskStatusDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }

        public async Task<Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>> GetActiveHelpdeskPriorities()
        {
            try
            {
                // Only enabled priorities are requested, matching the category query.
                var filter = new BradefenConnectionHelpdeskPrioritiesFilter()
                {
                    Enabled = true,
                };

                // Aside from the endpoint and filter type, this call has the same shape as the
                // category request.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetBradefenConnectionPriorities(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

                if (response == null || response.IsCallSuccess == false)
                {
                    return Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }

                return Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>.GetSuccessResult(response.Value);
            }
            catch (Exception exception)
            {
                return Result<List<BradefenConnectionHelpdeskPrioritiesDTO>>.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }

        /// <summary>
        /// This method takes no arguments and, unlike the lookups, returns a plain Result with no
        /// data.
        /// </summary>
        public async Task<Result> SyncBradefenCustomers()
        {
            try
            {
                // No request object is set here, so the request carries only the ticket, and the
                // service decides which customers to synchronise.
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SyncBradefenCustomers(new Request { Ticket = TicketManager.Ticket }));

                if (response == null || response.IsCallSuccess == false)
                {
                    // The error caption is the same one the lookups use, so a failed sync shows
                    // the same message as a failed query.
                    return Result.GetErrorResult(CAPTION_ERROR_MESSAGE);
                }

                // The response value is never read; a successful call only reports this fixed info
                // message.
                return Result.GetSuccessResultWithInfoMessage("Die Kunden wurden erfolgreich synchronisiert.");
            }
            catch (Exception exception)
            {
                // A failed sync, whether reported by the service or thrown, never produces the
                // success info message.
                return Result.GetExceptionResult(exception, CAPTION_ERROR_MESSAGE);
            }
        }
    }
}
