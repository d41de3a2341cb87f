using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Authlogics
{
    /// <summary>
    /// Service contract for Twinverify users. Deleting by filter returns the long identifiers of
    /// the removed users. Saving takes save requests rather than DTOs and returns the changed
    /// users. The PIN grid resend and the push activation act on users that were already activated.
    /// </summary>
    public interface ITwinverifyService
    {
        /// <summary>
        /// Lädt die angeforderten Twinverify-Benutzer
        /// </summary>
        Task<Result<List<ActivatedTwinverifyUserDTO>>> GetActivatedTwinverifyUsersByFilter(
            ActivatedTwinverifyUserFilter filter);

        /// <summary>
        /// Erstellt oder aktualisiert Objekte 
        /// Gibt die Liste der veränderten Benutzer zurück
        /// </summary>
        Task<Result<List<ActivatedTwinverifyUserDTO>>> SaveOrUpdateTwinverifyUsers(
            List<TwinverifyUserSaveRequest> request);

        /// <summary>
        ///   Löscht Objekte
        /// </summary>
        /// <returns>Liste der gelöschen Objekte mit Filter</returns>
        Task<Result<List<long>>> DeleteTwinverifyUsersByFilter(ActivatedTwinverifyUserFilter filter);

        /// <summary>
        ///   Triggert eine Neuversendung des PIN-Grids über JTL
        /// </summary>
        Task<Result> ResendTwinverifyPinGridMail(ActivatedTwinverifyUserFilter filter);


        /// <summary>
        ///   Aktiviert Push für Twinverify Benutzer
        /// </summary>
        Task<Result<List<ActivatedTwinverifyUserDTO>>> EnablePushForTwinverifyUser(
            List<ActivatedTwinverifyUserDTO> listToSave);

        /// <summary>
        ///   Speichert die MSP-Teilnahme-Einstellungen
        /// </summary>
        Task<Result> SaveTwinverifyMspParticipation(TwinverifyMspParticipationDTO dtoTosave);

        /// <summary>
        /// Returns the MSP participation settings as a bare DTO, not wrapped in a Result.
        /// </summary>
        Task<TwinverifyMspParticipationDTO> GetTwinverifyMspParticipationSettings();
    }
}
