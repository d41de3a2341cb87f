using TaldaLia.Bradefen.WebServices.Entities.ItPlanner.Work;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Checklist workstep service.
    /// </summary>
    public interface IChecklistWorkstepService
    {
        #region ItPlannerChecklistWorkstep

        /// <summary>
        /// Get checklist workstep.
        /// </summary>
        Task<Result<List<RBChecklistWorkstepDTO>>> GetChecklistWorksteps(RBChecklistWorkstepFilter filter = null);

        /// <summary>
        /// Save or update a checklist workstep.
        /// </summary>
        /// <param name="checklistWorkstepDto">Workstep which should be saved or updated.</param>
        Task<Result<RBChecklistWorkstepDTO>> SaveOrUpdateWorksteps(RBChecklistWorkstepDTO checklistWorkstepDto);

        /// <summary>
        /// Delete a checklist workstep.
        /// </summary>
        Task<Result> DeleteWorkstep(RBChecklistWorkstepFilter filter);

        #endregion ItPlannerChecklistWorkstep
    }
}
