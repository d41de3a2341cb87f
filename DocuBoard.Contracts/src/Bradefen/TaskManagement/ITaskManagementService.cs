/*
 * Result-wrapped async saving, paged listing and deleting of task-management tasks. Paging is
 * passed as page and entriesPerPage next to the filter, and deletion takes one task's I3D.
 */
using Bradefen.BusinessLogic.TaskManager;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Interfaces.BL;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.TaskManagement
{
    public interface ITaskManagementService
    {
        Task<Result<TaskManagementTaskDTO>> SaveOrUpdateTask(TaskManagementTaskDTO task);

        Task<Result<PagingList<TaskManagementTaskDTO>>> GetTasks(int page, int entriesPerPage, GetTasksFilter filter);

        Task<Result> DeleteTaskByI3D(int taskI3D);
    }
}
