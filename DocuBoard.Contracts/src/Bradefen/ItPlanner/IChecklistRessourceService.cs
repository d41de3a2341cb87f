using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Checklist ressource service.
    /// </summary>
    public interface IChecklistRessourceService
    {
        #region ItPlannerChecklistRessource

        /// <summary>
        /// Get checklist ressources.
        /// </summary>
        Task<Result<List<RBChecklistRessourceDTO>>> GetChecklistRessources(RBChecklistRessourceFilter filter);

        /// <summary>
        /// Save or update a certain <see cref="RBChecklistRessourceDTO"/>.
        /// </summary>
        Task<Result<List<RBChecklistRessourceDTO>>> SaveOrUpdateRessources(RBChecklistRessourceDTO checklistRessourceDto);

        /// <summary>
        /// Delete a certain <see cref="RBChecklistRessourceDTO"/>
        /// </summary>
        Task<Result> DeleteRessources(int checklistRessourceI3D);

        #endregion ItPlannerChecklistRessource
    }
}
