using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Interfaces.ChecklistArea;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Virtual Object service (Virtual Objects, Workplans).
    /// </summary>
    public interface IChecklistVirtualObjectService
    {
        #region ItPlannerChecklistVirtualObject

        /// <summary>
        /// Get checklist virtual objects.
        /// </summary>
        Task<Result<List<RBChecklistVirtualObjectDTO>>> GetChecklistVirtualObjects(RBChecklistVirtualObjectFilter filter);

        /// <summary>
        /// Save or update a virtual objects.
        /// </summary>
        /// <param name="virtualObject">Virtualobject which should be saved or updated.</param>
        Task<Result<RBChecklistVirtualObjectDTO>> SaveOrUdpateChecklistVirtualObjects(RBChecklistVirtualObjectDTO virtualObject);

        /// <summary>
        /// Delete a certain <see cref="RBChecklistVirtualObjectDTO"/>
        /// </summary>
        Task<Result> DeleteChecklistVirtualObjects(int objectI3D);

        #endregion ItPlannerChecklistVirtualObject

        #region ItPlannerWorkplanAssignments

        /// <summary>
        /// Gets additional workplans (which are assigned to any of the given <paramref name="virtualObjectIds"/> by their first model).
        /// </summary>
        Task<Result<List<ChecklistModelWithWorkplans>>> GetModelWorkplans(List<int> virtualObjectIds);

        #endregion
    }
}
