using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.Contracts.Bradefen.ItPlanner;
using TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
using TaldaLia.Bradefen.WebServices.Extensions;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Host.Messages;
using Response = Bradefen.Host.Messages.Response;

namespace DocuBoard.BL.Bradefen.ItPlanner
{
    /// <summary>
    /// Service for the checklist workplan assignment objects
    /// </summary>
    public class ChecklistWorkplanService : IChecklistWorkplanService
    {
        /// <summary>
        /// Gets checklist workplan assignment objects based on a filter
        /// </summary>
        /// <param name="filter">Filter for the request</param>
        /// <returns>The response as result containing the checklist workplan assignment objects</returns>
        public async Task<Result<List<RBChecklistWorkplanAssignmentObjectsDTO>>> GetChecklistWorkplanAssignmentObjects(
            RBChecklistWorkplanAssignmentObjectFilter filter)
        {
            // No filtering happens here. The filter goes to the web service as given, and the
            // returned sequence is copied into a list to match the declared result type.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerGetChecklistWorkplanAssignmentObjects(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// Gets checklist workplans based on a filter
        /// </summary>
        /// <param name="filter">Filter for the request</param>
        /// <returns>The response as result containing the checklist workplans</returns>
        public async Task<Result<List<RBChecklistWorkplanDTO>>> GetChecklistWorkplans(RBChecklistWorkplanFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerGetChecklistWorkplans(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates a workplan
        /// </summary>
        /// <param name="checklistWorkplanDto">Workplan that should be saved or updated</param>
        /// <returns>The response as result containing the checklist workplan</returns>
        public async Task<Result<RBChecklistWorkplanDTO>> SaveOrUpdateWorkplan(RBChecklistWorkplanDTO checklistWorkplanDto)
        {
            // Saving and updating go through the same post request. This method never tells the
            // two apart, and the answer is handed on unchanged.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerPostChecklistWorkplan(new Request { Ticket = TicketManager.Ticket }.SetReqObject(checklistWorkplanDto)));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Updates the workplan recurrence l3ds
        /// </summary>
        /// <param name="request">Request for the update</param>
        /// <returns>The response as result containing the status</returns>
        public async Task<Result> UpdateWorkplanRecurrenceI3D(ItPlannerUpdateChecklistWorkplanRecurrenceI3DRequest request)
        {
            // The parameter type and the called request class share a name. The full namespace
            // here picks the class that sends the call, so shortening it could bind to the
            // parameter's type instead.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerUpdateChecklistWorkplanRecurrenceI3D(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request)));
            return response.ToResult();
        }

        /// <summary>
        /// Deletes a workplan based on a filter
        /// </summary>
        /// <param name="filter">Filter for the request</param>
        /// <returns>The response as result containing the status</returns>
        public async Task<Result> DeleteWorkplan(RBChecklistWorkplanFilter filter)
        {
            // The filter is forwarded unchanged, so nothing here limits how many workplans it
            // selects for deletion.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerDeleteChecklistWorkplan(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// Copy checklistWorkplans to another objects
        /// </summary>
        /// <param name="request">Request for the copy</param>
        /// <returns>The response as result containing the copied workplans</returns>
        public async Task<Result<List<RBChecklistWorkplanDTO>>> CopyChecklistWorkplans(ItPlannerCopyChecklistWorkplansRequest request)
        {
            // As in the recurrence update, the full namespace keeps the called request class apart
            // from the same-named parameter type. The copied workplans come back as a sequence and
            // are turned into a list.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerCopyChecklistWorkplans(new Request { Ticket = TicketManager.Ticket }.SetReqObject(request)));
            return response.ToResult();
        } 

        /// <summary>
        /// Deletes checklist workplan assignments by their l3Ds
        /// </summary>
        /// <param name="assignmentI3Ds">assignmentListI3Ds that should be deleted</param>
        /// <returns>The response as result containing the status</returns>
        public async Task<Result> DeleteAssignmentsByI3D(IList<int> assignmentI3Ds)
        {
            // The ids are sent as given, with no local check for an empty list or duplicates.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerDeleteChecklistWorkplanAssignmentsByI3Ds(new Request { Ticket = TicketManager.Ticket }.SetReqObject(assignmentI3Ds)));
            return response.ToResult();
        }
        /// <summary>
        /// Saves or updates an assignment for a workplan to a checklist
        /// </summary>
        /// <param name="assignments">Assignments that should be saved or updated</param>
        /// <returns>The response as result containing the checklist workplan assignment</returns>
        public async Task<Result<List<RBChecklistWorkplanAssignmentObjectsDTO>>> SaveOrUpdateChecklistWorkplanAssignmentObjects(
            List<RBChecklistWorkplanAssignmentObjectsDTO> assignments)
        {
            // All assignments travel in one request, and the answer is turned into a list.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerSaveOrUpdateWorkplanAssignmentObject(new Request { Ticket = TicketManager.Ticket }.SetReqObject(assignments)));
            return response.ToResult();
        }
    }
}
