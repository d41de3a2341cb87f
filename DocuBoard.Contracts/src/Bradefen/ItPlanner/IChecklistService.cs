using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner.SaveCalculation;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Checklist service (Checklist, Saveallcalculationdata, TaskChecklistSuggestions).
    /// </summary>
    public interface IChecklistService
    {
        #region ItPlannerChecklist

        /// <summary>
        /// Save (add/update) a checklist.
        /// </summary>
        Task<Result<RBChecklistDTO>> SaveOrUpdateChecklist(RBChecklistDTO data);

        /// <summary>  
        /// Get the checklist(s).  
        /// </summary>  
        Task<Result<List<RBChecklistDTO>>> GetChecklists(RBChecklistFilter filter);

        /// <summary>
        /// Delete the checklist.
        /// </summary>
        Task<Result> DeleteChecklist(RBChecklistDTO data);

        #endregion

        #region SaveAllCalculationData

        /// <summary>
        /// Save calculation data into the database.
        /// </summary>
        Task<Result> SaveAllCalculationData(ItPlannerSaveCalculationCalculationRequest data);

        /// <summary>
        /// Delete the calculation data of the checklist.
        /// </summary>
        Task<Result> DeleteAllCalculationData(int data);

        #endregion ItPlannerSaveAllCalculationData

        #region ItPlannerTaskChecklistSuggestions

        /// <summary>
        /// Gets the available task checklist suggestions.
        /// </summary>
        Task<Result<List<TaskChecklistSuggestionDTO>>> GetTaskChecklistSuggestions(TaskChecklistSuggestionFilter filter);

        /// <summary>
        /// Saves or updates all given <see cref="TaskChecklistSuggestionDTO"/>'s.
        /// </summary>
        /// <param name="suggestions">All dtos which should be saved or updated.</param>
        Task<Result<List<TaskChecklistSuggestionDTO>>> SaveOrUpdateTaskChecklistSuggestions(
            List<TaskChecklistSuggestionDTO> suggestions);

        #endregion
    }
}
