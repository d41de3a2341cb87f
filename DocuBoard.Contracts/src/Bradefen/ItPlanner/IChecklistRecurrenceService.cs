/*
 * Declares an asynchronous read of RBChecklistRecurrence records by filter, which returns a list,
 * and a save-or-update of one record, which returns one. Both are wrapped in Result.
 */
using Bradefen.Interfaces.ChecklistArea;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    public interface IChecklistRecurrenceService
    {
        Task<Result<List<RBChecklistRecurrenceDTO>>> GetChecklistRecurrence(RBChecklistRecurrenceFilter filter);

        Task<Result<RBChecklistRecurrenceDTO>> SaveOrUpdateChecklistRecurrence(RBChecklistRecurrenceDTO recurrence);

    }
}
