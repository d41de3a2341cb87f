using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner.SaveCalculation;

namespace DocuBoard.BL.Bradefen.ItPlanner.ApiRest
{
    /// <summary>
    /// The checklist calls of the web service.
    /// </summary>
    public static class ChecklistService_Rest
    {
        public static Task<ApiRestResult<RBChecklistDTO>> SaveOrUpdateChecklist(RBChecklistDTO data) =>
            ApiRestCall.Single(api => api.SaveOrUpdateChecklist(ApiRestCall.With(data)));

        public static Task<ApiRestResult<List<RBChecklistDTO>>> GetChecklists(RBChecklistFilter filter) =>
            ApiRestCall.List(api => api.GetChecklists(ApiRestCall.With(filter)));

        public static Task<ApiRestResult> DeleteChecklist(RBChecklistDTO data) =>
            ApiRestCall.Run(api => api.DeleteChecklist(ApiRestCall.With(data)));

        public static Task<ApiRestResult> SaveAllCalculationData(ItPlannerSaveCalculationCalculationRequest data) =>
            ApiRestCall.Run(api => api.SaveAllCalculationData(ApiRestCall.With(data)));

        public static Task<ApiRestResult> DeleteAllCalculationData(int data) =>
            ApiRestCall.Run(api => api.DeleteAllCalculationData(ApiRestCall.With(data)));

        public static Task<ApiRestResult<List<TaskChecklistSuggestionDTO>>> GetTaskChecklistSuggestion(TaskChecklistSuggestionFilter filter) =>
            ApiRestCall.List(api => api.GetTaskChecklistSuggestions(ApiRestCall.With(filter)));

        public static Task<ApiRestResult<List<TaskChecklistSuggestionDTO>>> SaveOrUpdateTaskChecklistSuggestions(List<TaskChecklistSuggestionDTO> suggestions) =>
            ApiRestCall.List(api => api.SaveOrUpdateTaskChecklistSuggestions(ApiRestCall.With(suggestions)));
    }
}
