using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;

namespace DocuBoard.BL.Bradefen.ItPlanner.ApiRest
{
    /// <summary>
    /// The checklist resource calls of the web service.
    /// </summary>
    public static class ChecklistRessourceService_Rest
    {
        public static Task<ApiRestResult<List<RBChecklistRessourceDTO>>> GetChecklistRessources(RBChecklistRessourceFilter filter) =>
            ApiRestCall.List(api => api.GetChecklistRessources(ApiRestCall.With(filter)));

        public static Task<ApiRestResult<List<RBChecklistRessourceDTO>>> SaveOrUpdateChecklistRessources(RBChecklistRessourceDTO ressource) =>
            ApiRestCall.List(api => api.SaveOrUpdateChecklistRessources(ApiRestCall.With(ressource)));

        public static Task<ApiRestResult> DeleteChecklistRessources(int checklistRessourceI3D) =>
            ApiRestCall.Run(api => api.DeleteChecklistRessources(ApiRestCall.With(checklistRessourceI3D)));
    }
}
