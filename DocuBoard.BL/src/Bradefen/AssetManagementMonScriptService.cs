/*
 * Forwards reads, saves and deletes for monitoring-script categories, scripts, script parameters,
 * parameter values and return parameters to a remote web service. Every method turns its DTO, list
 * or filter into a request with ToRequest, sends it through CallAsync on the shared
 * ConnectionGenericRestfulService singleton, and unpacks the Response it gets back. The methods
 * report outcomes in different ways: some return a Result and check HasError, some return the bare
 * list, and the delete-by-filter methods return nothing. The class keeps no state of its own
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using DocuBoard.Common.Helper;
using DocuBoard.DAL.Common;
using DocuBoard.Contracts.Bradefen;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Holds no fields; every method reaches the service through
    /// ConnectionGenericRestfulService.Instance.
    /// </summary>
    public class AssetManagementMonScriptService : IAssetManagementMonScriptService
    {
        public async Task<Result<List<MonScriptCategoryDTO>>> GetMonScriptCategoriesByFilter(MonScriptCategoryFilter filter)
        {
            // The ticket is read anew on every call, so a ticket renewed during the session is
            // picked up by the next request.
            Response<MonScriptCategoryDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonScriptCategoriesByFilter(filter.ToRequest()));

            // No HasError check comes first, so this method returns Result.Ok with whatever
            // GetList yields from the response.
            return Result.Ok(res.GetList());
        }

        public async Task<Result<MonScriptCategoryDTO>> SaveOrUpdateMonScriptCategory(MonScriptCategoryDTO category)
        {
            Response<MonScriptCategoryDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonScriptCategory(category.ToRequest()));

            // The error is checked before unpacking, so a failed call returns the service's
            // message and id instead of reading an entity from an error response.
            if (res.HasError())
            {
                return Result.Fail<MonScriptCategoryDTO>(res.ErrorMessage, res.ErrorId);
            }
            // An I3D above zero marks an existing record, whose updated form is read with
            // AsEntity; zero or less marks a new record, whose saved form comes from
            // GetGenericResult. For example, I3D 42 takes the AsEntity path and I3D 0 takes the
            // GetGenericResult path.
            if (category.I3D > 0)
            {
                category = res.AsEntity();
            }
            else
            {
                category = res.GetGenericResult();
            }
            // The parameter was reassigned above, so the caller receives the object the service
            // returned, not the one it passed in.
            return Result.Ok(category);

        }

        public async Task<Result> DeleteMonScriptCategory(int categoryI3D)
        {
            // Only I3D is set on the temporary DTO, so the delete request identifies the category
            // by its key alone.
            Response res = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonScriptCategory(new MonScriptCategoryDTO {I3D=categoryI3D}.ToRequest()));

            if (res.HasError())
            {
                return Result.Fail(res.ErrorMessage, res.ErrorId);
            }
            return Result.Ok();
        }

        public async Task<Result<List<MonScriptDTO>>> GetMonScriptsByFilter(MonScriptFilter filter)
        {
            Response<MonScriptDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonScriptsByFilter(filter.ToRequest()));

            return Result.Ok(res.GetList());
        }

        public async Task<Result<MonScriptDTO>> SaveOrUpdateMonScript(MonScriptDTO script)
        {
            Response<MonScriptDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonScript(script.ToRequest()));

            if (res.HasError())
            {
                return Result.Fail<MonScriptDTO>(res.ErrorMessage, res.ErrorId);
            }

            // Uses the same rule as for categories: a positive I3D means an update read with
            // AsEntity, and otherwise the new script comes from GetGenericResult.
            if (script.I3D > 0)
            { 
                script = res.AsEntity();
            }
            else
            { 
                script = res.GetGenericResult();
            }
            
            return Result.Ok(script);

        }

        public async Task<Result> DeleteMonScript(int scriptI3D)
        {
            // A throwaway DTO carrying only the key is built so the script can be deleted by I3D.
            Response res = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonScript(new MonScriptDTO { I3D = scriptI3D }.ToRequest()));

            if (res.HasError())
            {
                return Result.Fail(res.ErrorMessage, res.ErrorId);
            }
            return Result.Ok();
        }

        /// <summary>
        /// Returns the bare list instead of a Result, and the response is not checked with HasError
        /// before GetList.
        /// </summary>
        public async Task<List<MonScriptParameterDTO>> GetScriptParametersByFilter(MonScriptParameterFilter filter)
        {
            Response<MonScriptParameterDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonScriptParametersByFilter(filter.ToRequest()));

            return res.GetList();
        }

        /// <summary>
        /// Works like GetScriptParametersByFilter but calls the service's resolved operation, which
        /// takes its own filter type.
        /// </summary>
        public async Task<List<MonScriptParameterDTO>> GetScriptParametersByFilterResolved(MonScriptParameterResolvedFilter filter)
        {
            Response<MonScriptParameterDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonScriptParametersByFilterResolved(filter.ToRequest()));

            return res.GetList();
        }

        /// <summary>
        /// The whole list goes in a single request; unlike the value and return-parameter saves,
        /// this save checks HasError and returns a failed Result.
        /// </summary>
        public async Task<Result<List<MonScriptParameterDTO>>> SaveOrUpdateScriptParameters(List<MonScriptParameterDTO> script)
        {
            Response<MonScriptParameterDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonScriptParameters(script.ToRequest()));

            if (res.HasError())
                return Result.Fail<List<MonScriptParameterDTO>>(res.ErrorMessage, res.ErrorId);

            // On success the saved parameters are read back from the response.
            return Result.Ok(res.GetList());
        }

        /// <summary>
        /// Deletes every parameter the filter matches; the response is assigned but nothing from it
        /// reaches the caller.
        /// </summary>
        public async Task DeleteScriptParameters(MonScriptParameterFilter filter)
        {
            
            Response res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonScriptParameters(filter.ToRequest()));
        }

        public async Task<List<MonScriptParameterValueDTO>> GetScriptParameterValuesByFilter(MonScriptParameterValueFilter filter)
        {
            Response<MonScriptParameterValueDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonScriptParameterValuesByFilter(filter.ToRequest()));

            return res.GetList();
        }

        /// <summary>
        /// The whole list goes in one request, and the saved values are read back with GetList
        /// without checking HasError first.
        /// </summary>
        public async Task<List<MonScriptParameterValueDTO>> SaveOrUpdateScriptParameterValues(List<MonScriptParameterValueDTO> script)
        {
            Response<MonScriptParameterValueDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonScriptParameterValues(script.ToRequest()));

            return res.GetList();
        }

        /// <summary>
        /// Deletes the parameter values matching the filter; the task completes once the call
        /// returns, whatever the response holds.
        /// </summary>
        public async Task DeleteScriptParameterValues(MonScriptParameterValueFilter filter)
        {

            Response res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonScriptParameterValues(filter.ToRequest()));
        }

        /// <summary>
        /// Saves the list in one request and returns the service's list from GetList.
        /// </summary>
        public async Task<List<MonScriptReturnParameterDTO>> SaveOrUpdateScriptReturnParameters(List<MonScriptReturnParameterDTO> parameters)
        {
            Response<MonScriptReturnParameterDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.SaveOrUpdateMonScriptReturnParameters(parameters.ToRequest()));

            return res.GetList();
        }

        /// <summary>
        /// Reads return parameters matching the filter and returns them as a plain list.
        /// </summary>
        public async Task<List<MonScriptReturnParameterDTO>> GetScriptReturnParametersByFilter(MonScriptReturnParameterFilter filter)
        {
            Response<MonScriptReturnParameterDTO> res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetMonScriptReturnParametersByFilter(filter.ToRequest()));

            return res.GetList();
        }

        /// <summary>
        /// Deletes the return parameters matching the filter; the response is not passed on to the
        /// caller.
        /// </summary>
        public async Task DeleteScriptReturnParameters(MonScriptReturnParameterFilter filter)
        {

            Response res =
                await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteMonScriptReturnParameters(filter.ToRequest()));
        }
    }
}
