namespace DocuBoard.BL.Bradefen.ItPlanner
{
    using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
    using global::Bradefen.Host.Messages;
    using global::Bradefen.Interfaces.ChecklistArea;
    using DocuBoard.Common.Helper;
    using DocuBoard.Common.Extensions;
    using DocuBoard.DAL.Common;
    using DocuBoard.Contracts.Bradefen.ItPlanner;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Wrapper over the remote virtual-object endpoint. Each call maps the service Response into a
    /// Result with the same success flag.
    /// </summary>
    public class ChecklistVirtualObjectService : IChecklistVirtualObjectService
    {
        /// <summary>
        /// Gets the list of checklist virtual objects
        /// </summary>
        /// <param name="filter"> The filter for the checklist virtual object </param>
        /// <returns> The result of the virtual object get operation. </returns>
        public async Task<Result<List<RBChecklistVirtualObjectDTO>>> GetChecklistVirtualObjects(RBChecklistVirtualObjectFilter filter)
        {
            Response<RBChecklistVirtualObjectDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetChecklistVirtualObjects(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));

            // A failed call yields an empty list rather than null, and no exception info is passed
            // on.
            var virtualObjects = response.getSuccess()
                ? response.getResult().ToList()
                : new List<RBChecklistVirtualObjectDTO>();

            return new Result<List<RBChecklistVirtualObjectDTO>>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = virtualObjects
            };
        }

        /// <summary>
        /// Save or updates the checklist object virtual object.
        /// </summary>
        /// <returns> The result of the saving of the virtual object checklist. </returns>
        public async Task<Result<RBChecklistVirtualObjectDTO>> SaveOrUdpateChecklistVirtualObjects(RBChecklistVirtualObjectDTO virtualObject)
        {
            // Data is taken from the response even when the save failed, so check IsSuccessfull
            // before using it.
            Response<RBChecklistVirtualObjectDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateChecklistVirtualObject(new Request { Ticket = TicketManager.Ticket }.SetReqObject(virtualObject)));

            return new Result<RBChecklistVirtualObjectDTO>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = response.getResult().FirstOrDefault(),
                ExceptionInfoResponse = response.getExceptionInfo()
            };
        }

        /// <summary>
        /// Deletes the given checklist virtual object.
        /// </summary>
        /// <param name="objectI3D"> The i3d of the checklist virtual object to delete. </param>
        /// <returns> The result of the object deletion. </returns>
        public async Task<Result> DeleteChecklistVirtualObjects(int objectI3D)
        {
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteChecklistVirtualObject(new Request { Ticket = TicketManager.Ticket }.SetReqObject(objectI3D)));

            return new Result()
            {
                IsSuccessfull = response.getSuccess(),
                ExceptionInfoResponse = response.getExceptionInfo()
            };
        }

        /// <summary>
        /// Gets the models from the given virtual objects with workplans for the given virtual objects.
        /// </summary>
        /// <param name="virtualObjectIds"> The ids of the virtual objects. </param>
        /// <returns> The result of getting the models with workplans. </returns>
        public async Task<Result<List<ChecklistModelWithWorkplans>>> GetModelWorkplans(List<int> virtualObjectIds)
        {
            // This lookup sends a request object, not a filter. The given
            // ids are sent as ModelIds, and the response holds a single
            // ChecklistModelWithWorkplans.
            Response<ChecklistModelWithWorkplans> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetChecklistModelWorkplans(new Request { Ticket = TicketManager.Ticket }.SetReqObject(new RBChecklistModelWorkplanRequest()
            {
                ModelIds = virtualObjectIds
            })));

            // The list always has zero or one entry. For example, three ids that succeed still
            // give one element, and a failure gives an empty list.
            return new Result<List<ChecklistModelWithWorkplans>>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = response.getSuccess()
                    ? new List<ChecklistModelWithWorkplans>() { response.getResult().FirstOrDefault() }
                    : new List<ChecklistModelWithWorkplans>(),
                ExceptionInfoResponse = response.getExceptionInfo()
            };
        }
    }
}
