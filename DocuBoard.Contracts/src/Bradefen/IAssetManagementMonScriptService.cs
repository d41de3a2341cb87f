/*
 * Declares the asynchronous contract for monitoring scripts. Categories and scripts are read by
 * filter, saved one at a time and deleted by an int key. Script parameters, their values and
 * return parameters are saved in batches and read or deleted by filter. Only the category and
 * script calls and SaveOrUpdateScriptParameters return Result. The other parameter calls return
 * bare lists or a plain Task, so no Result reports their outcome.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Interfaces.DocuBoard.MonScripts;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.MonScripts;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementMonScriptService
    {
        Task<Result<List<MonScriptCategoryDTO>>> GetMonScriptCategoriesByFilter(MonScriptCategoryFilter filter);
        Task<Result<MonScriptCategoryDTO>> SaveOrUpdateMonScriptCategory(MonScriptCategoryDTO category);
        Task<Result> DeleteMonScriptCategory(int categoryI3D);
        Task<Result<List<MonScriptDTO>>> GetMonScriptsByFilter(MonScriptFilter filter);
        Task<Result<MonScriptDTO>> SaveOrUpdateMonScript(MonScriptDTO script);
        Task<Result> DeleteMonScript(int scriptI3D);
        /// <summary>
        /// The list parameter is named script but its type holds parameter values.
        /// </summary>
        Task<List<MonScriptParameterValueDTO>> SaveOrUpdateScriptParameterValues(List<MonScriptParameterValueDTO> script);
        Task<List<MonScriptParameterValueDTO>> GetScriptParameterValuesByFilter(MonScriptParameterValueFilter filter);
        Task DeleteScriptParameters(MonScriptParameterFilter filter);
        Task<Result<List<MonScriptParameterDTO>>> SaveOrUpdateScriptParameters(List<MonScriptParameterDTO> script);
        Task<List<MonScriptParameterDTO>> GetScriptParametersByFilter(MonScriptParameterFilter filter);
        /// <summary>
        /// Takes a MonScriptParameterResolvedFilter, not the plain MonScriptParameterFilter used by
        /// the read and delete calls next to it.
        /// </summary>
        Task<List<MonScriptParameterDTO>> GetScriptParametersByFilterResolved(MonScriptParameterResolvedFilter filter);
        Task DeleteScriptParameterValues(MonScriptParameterValueFilter filter);
        Task<List<MonScriptReturnParameterDTO>> SaveOrUpdateScriptReturnParameters(List<MonScriptReturnParameterDTO> parameters);
        Task<List<MonScriptReturnParameterDTO>> GetScriptReturnParametersByFilter(MonScriptReturnParameterFilter filter);
        Task DeleteScriptReturnParameters(MonScriptReturnParameterFilter filter);
    }
}
