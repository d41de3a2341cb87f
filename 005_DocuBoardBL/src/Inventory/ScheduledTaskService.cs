using TaldaLia.Bradefen.WebServices.Entities.Monitoring.ScheduledTask;
using Bradefen.Interfaces.ScheduledTask;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Inventory.Contracts;
using DocuBoard.Util;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Inventory
{
    public partial class ScheduledTaskService : IScheduledTaskService
    {
        /// <summary>
        /// Every method here has the same shape. The host service call runs through PerformAction
        /// under the ScheduledTasks permission group, and its response is turned into a Result.
        /// </summary>
        public async Task<Result<List<StoredScheduledTaskPreviewDTO>>> GetScheduledTaskPreviews(StoredScheduledTaskFilter filter)
        {
            // The call is passed as a lambda so PerformAction decides whether and when it runs.
            // Calling the host service directly would skip the permission group.
            var response = await PerformAction(PermissionGroupName.ScheduledTasks,
                () => hostService.Service.GetScheduledTaskPreviews(filter));

            // On success, Data is copied into a new list; ToList throws if Data is null. Any
            // failure, whatever its cause, becomes ErrorType.Error carrying only the response's
            // Description.
            return response.IsSuccess
                ? new Result<List<StoredScheduledTaskPreviewDTO>>(response.Data.ToList())
                : new Result<List<StoredScheduledTaskPreviewDTO>>(response.Description, ErrorType.Error);
        }

        public async Task<Result<List<StoredScheduledTaskDTO>>> GetScheduledTasks(StoredScheduledTaskFilter filter)
        {
            var response = await PerformAction(PermissionGroupName.ScheduledTasks,
                () => hostService.Service.GetScheduledTasks(filter));

            return response.IsSuccess
                ? new Result<List<StoredScheduledTaskDTO>>(response.Data.ToList())
                : new Result<List<StoredScheduledTaskDTO>>(response.Description, ErrorType.Error);
        }

        public async Task<Result<List<StoredScheduledTaskPreviewDTO>>> SaveOrUpdateScheduledTaskPreviews(List<StoredScheduledTaskPreviewDTO> tasks)
        {
            var response = await PerformAction(PermissionGroupName.ScheduledTasks,
                () => hostService.Service.SaveOrUpdateScheduledTaskPreviews(tasks));

            return response.IsSuccess
                ? new Result<List<StoredScheduledTaskPreviewDTO>>(response.Data.ToList())
                : new Result<List<StoredScheduledTaskPreviewDTO>>(response.Description, ErrorType.Error);
        }


        public async Task<Result<List<StoredScheduledTaskDTO>>> SaveOrUpdateScheduledTasks(List<StoredScheduledTaskDTO> tasks)
        {
            var response = await PerformAction(PermissionGroupName.ScheduledTasks,
                () => hostService.Service.SaveOrUpdateScheduledTasks(tasks));

            return response.IsSuccess
                ? new Result<List<StoredScheduledTaskDTO>>(response.Data.ToList())
                : new Result<List<StoredScheduledTaskDTO>>(response.Description, ErrorType.Error);
        }

        public async Task<Result<List<int>>> DeleteScheduledTasks(StoredScheduledTaskFilter filter)
        {
            var response = await PerformAction(PermissionGroupName.ScheduledTasks,
                () => hostService.Service.DeleteScheduledTasks(filter));

            return response.IsSuccess
                ? new Result<List<int>>(response.Data.ToList())
                : new Result<List<int>>(response.Description, ErrorType.Error);
        }
    }
}
