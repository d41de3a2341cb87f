/*
 * Saves, pages through and deletes task-management tasks on the Bradefen web service. Each call
 * wraps its arguments in a Request stamped with the current ticket. The reply then goes through
 * one of two DetermineFromResponse overloads, which turn the service status into a Result. Calls
 * whose reply carries data use the generic overload, and the delete call uses the plain one.
 */
using Bradefen.BusinessLogic.TaskManager;
using Bradefen.Data.Lists;
using Bradefen.Data.WebServices.TaskManager;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.BL;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.TaskManagement
{
    public class TaskManagementService : Contracts.Bradefen.TaskManagement.ITaskManagementService
    {
        private string WebServiceError
        {
            get
            {
                return Locale.TXT_Desktop_Dashboard_Cpu_BradefenWebServiceNotReachable;
            }
        }

        public async Task<Result<TaskManagementTaskDTO>> SaveOrUpdateTask(TaskManagementTaskDTO task)
        {
            return DetermineFromResponse(await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<TaskManagementTaskDTO>>((x) => x.SaveOrUpdateTaskManagementTask(new Request()
            {
                Ticket = TicketManager.Ticket,
            }, task)));
        }

        public async Task<Result<PagingList<TaskManagementTaskDTO>>> GetTasks(int page, int entriesPerPage, GetTasksFilter filter)
        {
            // A null Tags collection becomes a null array and is sent as such, but filter itself
            // must not be null.
            string[] tags = filter.Tags?.ToArray();
            return DetermineFromResponse(await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync<Response<PagingList<TaskManagementTaskDTO>>>((x) => x.GetTasks(new Request()
            {
                Ticket = TicketManager.Ticket,
                Skip = page * entriesPerPage,
                Take = entriesPerPage,
            }, tags, filter.AssignedTodosI3DStandard, filter.AssignedTodosI3DCustomer, filter.AssignedTodosEI3DExpert, filter.TaskSearch, filter.AreTasksDone, filter.IsTaskTimeteringTasksActiveOrClosedSince, (int?)filter.TodoTypeFilter, filter.MinDueOn, filter.MaxDueOn, filter.SortBy, filter.TaskSortColumn, filter.FilterSetI3D, filter.FilterSistemChangeI3D, filter.FilterProcSetI3D, filter.FilterProcI3D, filter.FilterIsFromAppointment)));
        }

        public async Task<Result> DeleteTaskByI3D(int taskI3D)
        {
            // The service returns a plain Response here, so the non-generic overload applies and a
            // success carries no value.
            return DetermineFromResponse(await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.DeleteTaskManagementTaskByI3D(new Request()
            {
                Ticket = TicketManager.Ticket,
            }, taskI3D)));
        }

        private Result DetermineFromResponse(Response response)
        {
            // Only StatusCode.Error counts as a failure. Any other status becomes a success, and
            // the message is dropped.
            if (response.Status == StatusCode.Error)
            {
                return Result.AsError(response.Message);
            }
            else
            {
                return Result.AsSuccess();
            }
        }

        private Result<T> DetermineFromResponse<T>(Response<T> response)
        {
            if (response.Status == StatusCode.Error)
            {
                return Result<T>.AsError(response.Message);
            }
            else
            {
                // Only the first element of the response's Result sequence is returned. An empty
                // sequence makes First throw InvalidOperationException instead of producing an
                // error Result.
                return Result<T>.AsSuccess(response.Result.First());
            }
        }
    }
}
