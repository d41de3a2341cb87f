using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
using TaldaLia.Bradefen.WebServices.RestRequests.ItPlanner;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Checklist workplan service.
    /// </summary>
    public interface IChecklistWorkplanService
    {
        #region ItPlannerChecklistWorkplanAssignmentObject

        /// <summary>
        /// Gets checklist workplan assignment objects.
        /// </summary>
        Task<Result<List<RBChecklistWorkplanAssignmentObjectsDTO>>> GetChecklistWorkplanAssignmentObjects(RBChecklistWorkplanAssignmentObjectFilter filter);


        #endregion

        #region ItPlannerChecklistWorkplan

        /// <summary>
        /// Gets the available checklist workplans.
        /// </summary>
        Task<Result<List<RBChecklistWorkplanDTO>>> GetChecklistWorkplans(RBChecklistWorkplanFilter filter);

        /// <summary>
        /// Save or update a checklist workplans.
        /// </summary>
        /// <param name="checklistWorkplanDto">Workplan which should be saved or updated.</param>
        Task<Result<RBChecklistWorkplanDTO>> SaveOrUpdateWorkplan(RBChecklistWorkplanDTO checklistWorkplanDto);

        /// <summary>
        /// Updates the recurrence i3d of a workplan.
        /// </summary>
        /// <param name="request">Request with the required data.</param>
        Task<Result> UpdateWorkplanRecurrenceI3D(ItPlannerUpdateChecklistWorkplanRecurrenceI3DRequest request);

        /// <summary>
        /// Delete a checklist workplans.
        /// </summary>
        Task<Result> DeleteWorkplan(RBChecklistWorkplanFilter filter);

        /// <summary>
        /// Copies the given checklist workplans.
        /// </summary>
        /// <param name="request">Request with the needed data.</param>
        Task<Result<List<RBChecklistWorkplanDTO>>> CopyChecklistWorkplans(ItPlannerCopyChecklistWorkplansRequest request);

        #endregion

        #region ChecklistWorkplanAssignment

        /// <summary>
        /// Deletes workplan assignments.
        /// </summary>
        Task<Result> DeleteAssignmentsByI3D(IList<int> assignmentI3Ds);

        /// <summary>
        /// Saves or updates checklist workplan assignments.
        /// </summary>
        Task<Result<List<RBChecklistWorkplanAssignmentObjectsDTO>>> SaveOrUpdateChecklistWorkplanAssignmentObjects(
            List<RBChecklistWorkplanAssignmentObjectsDTO> assignments);

        #endregion
    }
}
