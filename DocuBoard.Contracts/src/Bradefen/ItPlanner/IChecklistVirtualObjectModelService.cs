using TaldaLia.Bradefen.WebServices.Entities.ItPlanner;
using TaldaLia.Bradefen.WebServices.RestRequests;
using Bradefen.Interfaces.ItPlaner;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.ItPlanner
{
    /// <summary>
    /// Contract for the ItPlanner Checklist virtual object models service.
    /// </summary>
    public interface IChecklistVirtualObjectModelService
    {
        #region ItPlannerChecklistVirtualObjectModel

        /// <summary>
        /// Get checklist virtual object models.
        /// </summary>
        Task<Result<List<RBChecklistVirtualObjectModelDTO>>> GetChecklistVirtualObjectModels(RBChecklistVirtualObjectModelFilter filter);

        /// <summary>
        /// Gets new object models which are not already imported into the checklist planner.
        /// </summary>
        /// <param name="customerI3D">
        /// Optional customer i3d (Can be used to load customer specific object models).
        /// </param>
        Task<Result<List<RBChecklistVirtualObjectModelDTO>>> GetNewObjectModels(int? customerI3D);

        /// <summary>
        /// Save or update a virtual object model.
        /// </summary>
        /// <param name="toSave">Virtual object model which should be saved or updated.</param>
        Task<Result<RBChecklistVirtualObjectModelDTO>> SaveOrUpdateVirtualObjectModel(RBChecklistVirtualObjectModelDTO toSave);

        /// <summary>
        /// Imports new object models.
        /// </summary>
        Task<Result> ImportNewObjectModels(ItPlannerImportNewObjectModelsRequest modelsToImport);

        /// <summary>
        /// Delete a certain <see cref="RBChecklistVirtualObjectModelDTO"/>
        /// </summary>
        Task<Result> DeleteChecklistVirtualObjectModel(int modelI3D);

        /// <summary>
        /// Gets all new object models regardless if they are already imported or not.
        /// </summary>
        /// <param name="customerI3D">Customer to load new object models for.</param>
        Task<Result<List<RBChecklistVirtualObjectModelDTO>>> GetAllObjectModels(int? customerI3D);

        #endregion ItPlannerChecklistVirtualObjectModel
    }
}
