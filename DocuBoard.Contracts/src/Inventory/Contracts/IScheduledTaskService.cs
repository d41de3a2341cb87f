/*
 * Declares read, batch save-or-update and delete for stored scheduled tasks in two shapes,
 * previews and full tasks, both selected by one filter type.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Inventory.Contracts
{
    public interface IScheduledTaskService
    {
        Task<Result<List<StoredScheduledTaskPreviewDTO>>> GetScheduledTaskPreviews(StoredScheduledTaskFilter filter);

        Task<Result<List<StoredScheduledTaskDTO>>> GetScheduledTasks(StoredScheduledTaskFilter filter);
        Task<Result<List<StoredScheduledTaskPreviewDTO>>> SaveOrUpdateScheduledTaskPreviews(List<StoredScheduledTaskPreviewDTO> tasks);

        Task<Result<List<StoredScheduledTaskDTO>>> SaveOrUpdateScheduledTasks(List<StoredScheduledTaskDTO> tasks);

        /// <summary>
        /// Only one delete exists; it takes that shared filter and returns a list of integers in
        /// its Result.
        /// </summary>
        Task<Result<List<int>>> DeleteScheduledTasks(StoredScheduledTaskFilter filter);
    }
}
