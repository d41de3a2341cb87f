namespace DocuBoard.BL.Bradefen.ItPlanner
{
    using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
    using TaldaLia.Bradefen.WebServices.RestRequests;
    using global::Bradefen.Host.Messages;
    using global::Bradefen.Interfaces.ItPlaner;
    using DocuBoard.Common.Helper;
    using DocuBoard.Common.Extensions;
    using DocuBoard.DAL.Common;
    using DocuBoard.Contracts.Bradefen.ItPlanner;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    /// <summary>
    /// Thin wrapper over the remote object-model endpoint. Every method turns the service Response
    /// into a Result and copies its success flag, so callers check IsSuccessfull rather than
    /// catching errors here.
    /// </summary>
    public class ChecklistVirtualObjectModelService : IChecklistVirtualObjectModelService
    {
        /// <summary>
        /// Gets the list of virtual object models.
        /// </summary>
        /// <param name="filter"> The filter for the object models</param>
        /// <returns> The result of getting the list of virtual object models </returns>
        public async Task<Result<List<RBChecklistVirtualObjectModelDTO>>> GetChecklistVirtualObjectModels(RBChecklistVirtualObjectModelFilter filter)
        {
            Response<RBChecklistVirtualObjectModelDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetChecklistVirtualObjectModels(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            // On failure Data is an empty list, never null, so callers can enumerate it without
            // checking. These list methods set only the flag and leave ExceptionInfoResponse
            // unset.
            var models = response.getSuccess()
                ? response.getResult().ToList()
                : new List<RBChecklistVirtualObjectModelDTO>();

            return new Result<List<RBChecklistVirtualObjectModelDTO>>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = models
            };
        }

        /// <summary>
        /// Gets the list of new object models.
        /// </summary>
        /// <param name="customerI3D"> The i3d of the shared customer </param>
        /// <returns> The result of getting the list of virtual object models </returns>
        public async Task<Result<List<RBChecklistVirtualObjectModelDTO>>> GetNewObjectModels(int? customerI3D)
        {
            // A null customer is sent as 0, so GetNewObjectModels(null) and GetNewObjectModels(0)
            // send the same filter.
            DocuBoard.Contracts.ItPlanner.Filters.ItPlannerNewObjectModelsFilter filter = new DocuBoard.Contracts.ItPlanner.Filters.ItPlannerNewObjectModelsFilter(customerI3D ?? 0);
            Response<RBChecklistVirtualObjectModelDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetChecklistVirtualObjectModels(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            var models = response.getSuccess()
                ? response.getResult().ToList()
                : new List<RBChecklistVirtualObjectModelDTO>();

            return new Result<List<RBChecklistVirtualObjectModelDTO>>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = models
            };
        }

        /// <summary>
        /// Saves or updates the virtual object model.
        /// </summary>
        /// <param name="toSave"> The model to save </param>
        /// <returns> The result of the save </returns>
        public async Task<Result<RBChecklistVirtualObjectModelDTO>> SaveOrUpdateVirtualObjectModel(RBChecklistVirtualObjectModelDTO toSave)
        {
            // Data is copied from the response whether or not the call succeeded, so read it only
            // when IsSuccessfull is true.
            Response<RBChecklistVirtualObjectModelDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.SaveOrUpdateChecklistVirtualObjectModel(new Request { Ticket = TicketManager.Ticket }.SetReqObject(toSave)));

            return new Result<RBChecklistVirtualObjectModelDTO>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = response.getResult().FirstOrDefault(),
                ExceptionInfoResponse = response.getExceptionInfo()
            };
        }

        /// <summary>
        /// Imports the given object models into the object models.
        /// </summary>
        /// <param name="modelsToImport"> The information needed to import the new data </param>
        /// <returns> The result of importing the new object models </returns>
        public async Task<Result> ImportNewObjectModels(ItPlannerImportNewObjectModelsRequest modelsToImport)
        {
            // The import returns no data. The caller gets only the success flag and any exception
            // info.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.ImportNewObjectModels(new Request { Ticket = TicketManager.Ticket }.SetReqObject(modelsToImport)));

            return new Result()
            {
                IsSuccessfull = response.getSuccess(),
                ExceptionInfoResponse = response.getExceptionInfo()
            };
        }

        /// <summary>
        /// Deletes the object model with the given i3d.
        /// </summary>
        /// <param name="modelI3D"> The i3d of the model to delete </param>
        /// <returns> The result of the deletion </returns>
        public async Task<Result> DeleteChecklistVirtualObjectModel(int modelI3D)
        {
            // The deletion is keyed only by the model i3d. The result carries the flag and
            // exception info but no data.
            Response response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.DeleteChecklistVirtualObjectModel(new Request { Ticket = TicketManager.Ticket }.SetReqObject(modelI3D)));

            return new Result()
            {
                IsSuccessfull = response.getSuccess(),
                ExceptionInfoResponse = response.getExceptionInfo()
            };
        }

        /// <summary>
        /// Gets all object models for the given customer or shared, if no customer is given.
        /// </summary>
        /// <param name="customerI3D"> The i3d of the shared customer </param>
        /// <returns> The result of getting the list of virtual object models </returns>
        public async Task<Result<List<RBChecklistVirtualObjectModelDTO>>> GetAllObjectModels(int? customerI3D)
        {
            // Same null-to-0 mapping as GetNewObjectModels. The summary above treats this as
            // asking for the shared models rather than a customer's.
            DocuBoard.Contracts.ItPlanner.Filters.ItPlannerAllObjectModelsFilter filter = new DocuBoard.Contracts.ItPlanner.Filters.ItPlannerAllObjectModelsFilter(customerI3D ?? 0);
            Response<RBChecklistVirtualObjectModelDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetChecklistVirtualObjectModels(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            var models = response.getSuccess()
                ? response.getResult().ToList()
                : new List<RBChecklistVirtualObjectModelDTO>();

            return new Result<List<RBChecklistVirtualObjectModelDTO>>()
            {
                IsSuccessfull = response.getSuccess(),
                Data = models
            };
        }
    }
}
