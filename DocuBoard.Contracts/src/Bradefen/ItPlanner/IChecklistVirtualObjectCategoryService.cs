using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Checklist virtual object categories service.
    /// </summary>
    public interface IChecklistVirtualObjectCategoryService
    {
        #region ItPlannerChecklistVirtualObjectCategory

        /// <summary>
        /// Get checklist virtual object categories.
        /// </summary>
        Task<Result<List<RBChecklistVirtualObjectCategoryDTO>>> GetChecklistVirtualObjectCategories(RBChecklistVirtualObjectCategoryFilter filter);

        /// <summary>
        /// Save or update a virtual object category.
        /// </summary>
        /// <param name="category">Category which should be saved or updated.</param>
        Task<Result<RBChecklistVirtualObjectCategoryDTO>> SaveOrUpdateVirtualObjectCategories(RBChecklistVirtualObjectCategoryDTO category);

        /// <summary>
        /// Delete a certain <see cref="RBChecklistVirtualObjectCategoryDTO"/>
        /// </summary>
        Task<Result> DeleteVirtualObjectCategories(int objectI3D);

        #endregion ItPlannerChecklistVirtualObjectCategory
    }
}
