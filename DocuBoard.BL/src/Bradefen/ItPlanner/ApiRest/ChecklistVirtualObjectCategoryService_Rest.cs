using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;

namespace DocuBoard.BL.Bradefen.ItPlanner.ApiRest
{
    /// <summary>
    /// The virtual object category calls of the web service.
    /// </summary>
    public static class ChecklistVirtualObjectCategoryService_Rest
    {
        public static Task<ApiRestResult<List<RBChecklistVirtualObjectCategoryDTO>>> GetChecklistVirtualObjectCategories(RBChecklistVirtualObjectCategoryFilter filter) =>
            ApiRestCall.List(api => api.GetChecklistVirtualObjectCategories(ApiRestCall.With(filter)));

        public static Task<ApiRestResult<RBChecklistVirtualObjectCategoryDTO>> SaveOrUpdateChecklistVirtualObjectCategory(RBChecklistVirtualObjectCategoryDTO category) =>
            ApiRestCall.Single(api => api.SaveOrUpdateChecklistVirtualObjectCategory(ApiRestCall.With(category)));

        public static Task<ApiRestResult> DeleteChecklistVirtualObjectCategory(int checklistVirtualDeviceCategoryI3D) =>
            ApiRestCall.Run(api => api.DeleteChecklistVirtualObjectCategory(ApiRestCall.With(checklistVirtualDeviceCategoryI3D)));
    }
}
