using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.Bitlocker;
using Bradefen.Interfaces.Bitlocker;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bitlocker
{
    /// <summary>
    /// Service contract for BitLocker information and its key protectors. EncryptRecoveryKeys
    /// returns the changed DTOs, so callers should keep the returned objects rather than the ones
    /// they passed in. Save returns the changed DTOs, and deletes go by filter and return only a
    /// Result.
    /// </summary>
    public interface IBitlockerInformationService
    {
        /// <summary>
        /// Verschlüsselt die RecoveryKeys der BitlockerInformationDTOs
        /// </summary>
        /// <returns>Liste der veränderten DTOs</returns>
        Task<Result<List<AssetManagementBitlockerInformationDTO>>> EncryptRecoveryKeys(
            List<AssetManagementBitlockerInformationDTO> infos);

        /// <summary>
        ///Löd die angeforderten <see cref="AssetManagementBitlockerInformationDTO"/>-DTOs
        /// </summary>
        Task<Result<List<AssetManagementBitlockerInformationDTO>>> GetBitlockerInformationsByFilter(
            AssetManagementBitlockerInformationFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Objekte 
        /// Gibt die Liste der veränderten DTOs zurück
        /// </summary>
        Task<Result<List<AssetManagementBitlockerInformationDTO>>> SaveOrUpdateBitlockerInformations(
            List<AssetManagementBitlockerInformationDTO> information);

        /// <summary>
        ///   Löscht Objekte
        /// </summary>
        Task<Result> DeleteBitlockerInformationsByFilter(AssetManagementBitlockerInformationFilter filter);

        /// <summary>
        ///Löd die angeforderten <see cref="AssetManagementBitlockerInformationKeyProtectorDTO"/>-DTOs
        /// </summary>
        Task<Result<List<AssetManagementBitlockerInformationKeyProtectorDTO>>>
            GetBitlockerInformationKeyProtectorsByFilter(AssetManagementBitlockerInformationKeyProtectorFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Objekte 
        /// Gibt die Liste der veränderten DTOs zurück
        /// </summary>
        /// <param name="keyProtectors"> Liste der zu speichernden/akutlaisierenden objekte </param>
        Task<Result<List<AssetManagementBitlockerInformationKeyProtectorDTO>>>
            SaveOrUpdateBitlockerInformationKeyProtectors(
                List<AssetManagementBitlockerInformationKeyProtectorDTO> keyProtectors);

        /// <summary>
        ///   Löscht Objekte
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementBitlockerInformationKeyProtectorFilter"/></param>
        Task<Result> DeleteBitlockerInformationKeyProtectorsByFilter(
            AssetManagementBitlockerInformationKeyProtectorFilter filter);
    }
}
