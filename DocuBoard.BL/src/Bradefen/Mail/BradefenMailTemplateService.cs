/*
 * Reads and saves helpdesk mail templates through the Bradefen web service. Reading makes five
 * calls in sequence, one per template object id, and keeps the first template from each successful
 * reply. Saving forwards the whole request in a single call. Both attach the current ticket to
 * every request, and exceptions from the call or the conversion reach the caller.
 */
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.Mail.Templates;
using Bradefen.Data.WebServices.Mail.Templates;
using Bradefen.Host.Messages;
using DocuBoard.BL.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Mail;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using static Bradefen.Host.Messages.RestConstants;
using static DocuBoard.Common.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Bradefen.Interfaces;

namespace DocuBoard.BL.Bradefen.Mail
{
    public class BradefenMailTemplateService : IBradefenMailTemplateService
    {
        /// <summary>
        /// The returned value comes from the collected list, so a failed call for one id never
        /// turns the whole result into a failure.
        /// </summary>
        public async Task<Result<List<MailTemplateDTO>>> GetSBOHelpdeskMailTemplates()
        {
            List<MailTemplateDTO> templateList = new List<MailTemplateDTO>();
            // Ids run from 1 to 5 inclusive, and each call is awaited before the next starts, so
            // the five round trips happen one after another.
            for (int i = 1; i < 6; i++)
            {
                var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMailTemplate(new Request<TaldaLia.Bradefen.WebServices.RestRequests.GetMailTemplateRequest>
                {
                    Ticket = TicketManager.Ticket,
                    Data = new TaldaLia.Bradefen.WebServices.RestRequests.GetMailTemplateRequest
                    {
                        ObjectKind = BradefenObjectKindNumeric.MailTemplateObject,
                        ObjectId = i
                    }
                }));
                // If an exception will occur it will be thrown
                var result = response.ToResult();
                // A failed result is skipped without being reported, so the list can hold fewer
                // than five entries. For example, if ids 2 and 4 fail, it holds the templates for
                // ids 1, 3 and 5.
                if (result.IsSuccess)
                {
                    // The null-conditional with ?? false treats null Data like an empty list, so
                    // neither case adds an entry.
                    if (result.Data?.Any() ?? false)
                    {
                        // Only the first template of each reply is kept, and any further entries
                        // returned for the same id are dropped.
                        templateList.Add(result.Data.FirstOrDefault());
                    }
                    // if not return empty list because no mailtemplates were created yet
                }
            }
            // Always return on success
            return templateList;
        }

        /// <summary>
        /// Saves all templates in one request and passes the service's outcome back as a Result
        /// with no data.
        /// </summary>
        public async Task<Result> SaveAllMailTemplates(SaveAllMailTemplatesRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveAllMailTemplates(new Request<SaveAllMailTemplatesRequest>
            {
                Ticket = TicketManager.Ticket,
                Data = request
            }));
            // If an exception will occur it will be thrown
            var result = response.ToResult();
            return result;
        }
    }
}
