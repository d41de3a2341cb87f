/*
 * Reads recurrence schedules that match a filter and saves one schedule, each through the shared
 * Bradefen web service client. Both methods build a request stamped with TicketManager.Ticket,
 * attach their argument as the request object, await one call and convert the reply into a Result.
 * The ticket is read at each call, so it is whatever TicketManager holds at that moment.
 */
using DocuBoard.Contracts.Bradefen.ItPlanner;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.Modules.Core.Common.Messages.ITPlanner.ChecklistRecurrence;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using System.ComponentModel.Composition;
using Bradefen.Interfaces.ChecklistArea;

namespace DocuBoard.BL.Bradefen.ItPlanner
{
    /// <summary>
    /// Thin pass-through for recurrence schedules to the web service.
    /// </summary>
    public class ChecklistRecurrenceService : IChecklistRecurrenceService
    {
        public async Task<Result<List<RBChecklistRecurrenceDTO>>> GetChecklistRecurrence(RBChecklistRecurrenceFilter filter)
        {
            // The filter travels as the request object, and ToResult turns the reply into a Result
            // carrying a list of DTOs.
            Result<List<RBChecklistRecurrenceDTO>> retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.GetChecklistRecurrence(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)))).ToResult();

            return retval;
        }

        /// <summary>
        /// Unlike the licence saves, this sends one entity and gets a single DTO back, not a list.
        /// </summary>
        public async Task<Result<RBChecklistRecurrenceDTO>> SaveOrUpdateChecklistRecurrence(RBChecklistRecurrenceDTO recurrence)
        {
            // ToSingleResult is used here instead of ToResult because the signature returns a
            // Result of one DTO.
            Result<RBChecklistRecurrenceDTO> retval = (await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance
                          .CallAsync(api => api.SaveOrUpdateChecklistRecurrence(new global::Bradefen.Host.Messages.Request { Ticket = TicketManager.Ticket }.SetReqObject(recurrence)))).ToSingleResult();

            return retval;
        }
    }
}
