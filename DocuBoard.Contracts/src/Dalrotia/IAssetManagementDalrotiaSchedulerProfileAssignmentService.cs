using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Dalrotia
{
    /// <summary>
    /// Service contract for Dalrotia scheduler profile assignments. Reads and deletes select records
    /// by filter, while saving takes a list and returns the stored list.
    /// </summary>
    public interface IAssetManagementDalrotiaSchedulerProfileAssignmentService
    {
        /// <summary>
        /// Lädt die angeforderten <see cref="AssetManagementDalrotiaSchedulerProfileAssignmentDTO"/>-DTOs
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>> GetAssetManagementDalrotiaSchedulerProfileAssignment(
            AssetManagementDalrotiaSchedulerProfileAssignmentFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Objekte 
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO>>> SaveOrUpdateAssetManagementDalrotiaSchedulerProfileAssignment(
            List<AssetManagementDalrotiaSchedulerProfileAssignmentDTO> toSave);

        /// <summary>
        ///   Löscht Objekte
        /// </summary>
        Task<Result> DeleteAssetManagementDalrotiaSchedulerProfileAssignment(
            AssetManagementDalrotiaSchedulerProfileAssignmentFilter filter);
    }
}
