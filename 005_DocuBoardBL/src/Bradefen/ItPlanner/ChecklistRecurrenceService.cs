using DocuBoard.Contracts.Bradefen.ItPlanner;
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.Modules.Core.Common.Messages.ITPlanner.ChecklistRecurrence;
using DocuBoard.Common.Helper;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Messages;
using Bradefen.Message.EndPoint;
using System.ComponentModel.Composition;
using BradefenWpf.Core.Classes.Util;
using Bradefen.Interfaces.ChecklistArea;

namespace DocuBoard.BL.Bradefen.ItPlanner
{
    /// <summary>
    /// Thin pass-through for recurrence schedules. Get_Request and SaveOrUpdate_Request resolve
    /// through the ChecklistRecurrence messages using. Another using that brings in the same names
    /// would make them ambiguous.
    /// </summary>
    public class ChecklistRecurrenceService : IChecklistRecurrenceService
    {
        public async Task<Result<List<RBChecklistRecurrenceDTO>>> GetChecklistRecurrence(RBChecklistRecurrenceFilter filter)
        {
            Result<List<RBChecklistRecurrenceDTO>> retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<Get_Request,
                              Get_Response,
                              TaldaLia.Bradefen.WebServices.Entities.ItPlanner.RBChecklistRecurrenceDTO>(
                              new Get_Request()
                              {
                                  Filter = filter
                              });

            return retval;
        }

        /// <summary>
        /// Unlike the licence saves, this sends one entity and gets a single DTO back, not a list.
        /// </summary>
        public async Task<Result<RBChecklistRecurrenceDTO>> SaveOrUpdateChecklistRecurrence(RBChecklistRecurrenceDTO recurrence)
        {
            Result<RBChecklistRecurrenceDTO> retval = await BradefenConnectionManager.BradefenEndpoint
                          .SendStandardMessage<SaveOrUpdate_Request,
                              SaveOrUpdate_Response,
                              TaldaLia.Bradefen.WebServices.Entities.ItPlanner.RBChecklistRecurrenceDTO>(
                              new SaveOrUpdate_Request()
                              {
                                  Entity = recurrence
                              });

            return retval;
        }
    }
}
