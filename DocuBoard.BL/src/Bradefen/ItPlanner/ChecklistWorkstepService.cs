using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DocuBoard.Contracts.Bradefen.ItPlanner;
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
    /// Service for the checklist worksteps
    /// </summary>
    public class ChecklistWorkstepService : IChecklistWorkstepService
    {
        /// <summary>
        /// Gets checklist worksteps based on a filter
        /// </summary>
        /// <param name="filter">Filter for the request</param>
        /// <returns>The response as result containing the checklist workstep</returns>
        public async Task<Result<List<RBChecklistWorkstepDTO>>> GetChecklistWorksteps(RBChecklistWorkstepFilter filter)
        {
            // The filter goes to the web service as given. The returned sequence is copied into a
            // list to match the declared result type.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerGetChecklistWorksteps(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            return response.ToResult();
        }

        /// <summary>
        /// Saves or updates a workstep
        /// </summary>
        /// <param name="checklistWorkstepDto">Workstep that should be saved or updated</param>
        /// <returns>The response as result containing the workstep</returns>
        public async Task<Result<RBChecklistWorkstepDTO>> SaveOrUpdateWorksteps(RBChecklistWorkstepDTO checklistWorkstepDto)
        {
            // One post request serves both saving and updating, and the returned workstep is
            // handed on unchanged.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerPostChecklistWorksetp(new Request { Ticket = TicketManager.Ticket }.SetReqObject(checklistWorkstepDto)));
            return response.ToSingleResult();
        }

        /// <summary>
        /// Deletes a workstep based on a filter
        /// </summary>
        /// <param name="filter">Filter for the request</param>
        /// <returns>The response as result containing the status</returns>
        public async Task<Result> DeleteWorkstep(RBChecklistWorkstepFilter filter)
        {
            // The filter is forwarded unchanged, so nothing here limits how many worksteps it
            // selects for deletion.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ItPlannerDeleteChecklistWorkstep(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            return response.ToResult();
        }
    }
}
