/*
 * Wraps the server's documentation-page operations into Result objects for callers. Each method
 * builds a Request that carries TicketManager.Ticket and the method's argument through
 * SetReqObject, then sends it through the shared client
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance. The reply's data, or its
 * error code, message and error object, is copied into a new Result. Saving and importing also
 * publish events through the IEventAggregator taken from IoC, so UI listeners learn of changed
 * pages. The class holds no state of its own, and the ticket is read again on every call.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Caliburn.Micro;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation;
using TaldaLia.Bradefen.WebServices.RestRequests.Monitoring;
using Bradefen.Host.Messages;
using DocuBoard.BL.Events.Documentation;
using DocuBoard.BL.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.Contracts.Bradefen.Documentation;

namespace DocuBoard.BL.Bradefen.Documentation
{
    /// <summary>
    /// provides access to the documentation pages on the server
    /// </summary>
    /// <seealso cref="DocuBoard.Contracts.Bradefen.Documentation.IDocumentationService" />
    public class DocumentationService : IDocumentationService
    {
        /// <summary>
        /// Fetches the overview entries that match the filter; the filter is passed through
        /// unchanged as the request object.
        /// </summary>
        public async Task<Result<List<DocumentationPageOverviewDTO>>> GetDocumentationPageOverviews(DocumentationPageFilter filter)
        {
            // A new Result is made per call. IsSuccessfull is only ever set on the success path,
            // so a failed call leaves it at the Result default.
            var result = new Result<List<DocumentationPageOverviewDTO>>();

            // All calls go through the shared web service client.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetDocumentationPageOverviews(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            // On success, only Value and IsSuccessfull are filled and the error fields stay
            // untouched. On failure, Value is never assigned.
            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;
                return result;
            }

            // The failure path copies the server's error details one to one, so callers can show
            // response.Message as ErrorMessage.
            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Same request and Result pattern as the overview call, but it returns full page objects
        /// for the filter.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> GetDocumentationPages(DocumentationPageFilter filter)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetDocumentationPages(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Returns the earlier versions of pages that match the filter, using the same Result
        /// pattern and without publishing events.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> GetDocumentationPageOldVersions(DocumentationPageFilter filter)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetDocumentationPageOldVersions(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Sends the whole list in one request, so the server does the saving and the deleting for
        /// all the pages together.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> SaveOrUpdateDocumentationPages(List<DocumentationPageDTO> pages)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateDocumentationPages(new Request { Ticket = TicketManager.Ticket }.SetReqObject(pages)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;

                // Each page the server returns is mapped from the web-service entity type to the
                // control-layer DocumentationPage with an AutoMapper configuration that has only
                // that one map. The mapped list goes out as a single OnDocumentationPagesSaved
                // event. The publish task is not awaited, so the method can return before UI
                // handlers run.
                IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new OnDocumentationPagesSaved(response.Data.Select(p => new MapperConfiguration(cfg => cfg.CreateMap<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPage, global::Bradefen.Controls.Documentation.Entities.DocumentationPage>()).CreateMapper().Map<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPage, global::Bradefen.Controls.Documentation.Entities.DocumentationPage>(p)).ToList()));
                // Deleted pages are read from the caller's input list, not from the server reply,
                // by casting each one to DocumentationPageOverviewDTO to read IsDeleted. For
                // example, with three pages sent and one flagged, one OnDocumentationPageDeleted
                // event is published after the saved event, wrapping a control page built straight
                // from that DTO.
                pages.Where(x =>
                    ((DocumentationPageOverviewDTO)x).IsDeleted).ToList().ForEach(async page => await IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new OnDocumentationPageDeleted(new global::Bradefen.Controls.Documentation.Entities.DocumentationPage(page))));
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Works like the save call but calls the server's import operation. Afterward it announces
        /// only the returned pages and never raises delete events.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> ImportDocumentationPages(List<DocumentationPageDTO> pages)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ImportDocumentationPages(new Request { Ticket = TicketManager.Ticket }.SetReqObject(pages)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;

                // The mapping is the same as in the save path, but the event type is
                // OnDocumentationPagesImported, so listeners can tell imports apart from saves.
                // This publish is not awaited either.
                IoC.Get<IEventAggregator>().PublishOnUIThreadAsync(new OnDocumentationPagesImported(response.Data.Select(p => new MapperConfiguration(cfg => cfg.CreateMap<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPage, global::Bradefen.Controls.Documentation.Entities.DocumentationPage>()).CreateMapper().Map<TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Documentation.DocumentationPage, global::Bradefen.Controls.Documentation.Entities.DocumentationPage>(p)).ToList()));
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Passes the whole copy request to the server, which creates the pages from templates. No
        /// event is published, so listeners are not told about the new pages.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> GenerateDocumentationPagesFromTemplates(CopyDocumentationPageTemplateRequest request)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GenerateDocumentationPagesFromTemplates(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Only the parent page's I3D integer is sent as the request object. The server returns the
        /// templates it made from the pages under that parent.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> GenerateTemplatesFromDocumentationPages(int parentPageI3D)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GenerateTemplatesFromDocumentationPages(new Request { Ticket = TicketManager.Ticket }.SetReqObject(parentPageI3D)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }

        /// <summary>
        /// Asks the server to create new versions of the given pages and returns what it sends
        /// back, with no event published.
        /// </summary>
        public async Task<Result<List<DocumentationPageDTO>>> GenerateNewDocumentationPagesVersions(List<DocumentationPageDTO> pages)
        {
            var result = new Result<List<DocumentationPageDTO>>();

            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GenerateNewDocumentationPagesVersions(new Request { Ticket = TicketManager.Ticket }.SetReqObject(pages)));

            if (response.IsSuccess)
            {
                result.Value = response.Data;
                result.IsSuccessfull = true;
                return result;
            }

            result.ErrorCode = response.ErrorCode;
            result.ErrorMessage = response.Message;
            result.ErrorObject = response.ErrorObject;
            return result;
        }
    }
}
