using Bradefen.Interfaces.Dalrotia;
using TaldaLia.Bradefen.WebServices.Entities.Dalrotia;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Dalrotia
{
    /// <summary>
    /// Service contract for Dalrotia scheduler profiles. Reads and deletes go by filter, and saving
    /// takes a list and returns the saved list.
    /// </summary>
    public interface IAssetManagementDalrotiaSchedulerProfileService
    {
        /// <summary>
        /// Lädt die angeforderten <see cref="AssetManagementDalrotiaSchedulerProfileDTO"/>-DTOs
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>> GetAssetManagementDalrotiaSchedulerProfile(
            AssetManagementDalrotiaSchedulerProfileFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Objekte 
        /// </summary>
        Task<Result<List<AssetManagementDalrotiaSchedulerProfileDTO>>> SaveOrUpdateAssetManagementDalrotiaSchedulerProfile(
            List<AssetManagementDalrotiaSchedulerProfileDTO> toSave);

        /// <summary>
        ///   Löscht Objekte
        /// </summary>
        Task<Result> DeleteAssetManagementDalrotiaSchedulerProfile(AssetManagementDalrotiaSchedulerProfileFilter filter);
    }
}
