/*
 * Wraps the remote administration-settings operations of the Bradefen web service behind
 * IAppSettingsService. Each method builds a Request carrying the current TicketManager.Ticket plus
 * at most one payload, either an I3D, an Entity DTO or a single-element ExtendedParameters array.
 * It sends that request through the shared ConnectionGenericRestfulService.Instance connection,
 * then unwraps the response. Getters return whatever SingleThrowIfError yields, while the void
 * setters only call ThrowIfError. No state lives in this class, and the methods can be called in
 * any order.
 */
using System;
using System.Threading.Tasks;
using DocuBoard.Common.Extensions;
using TaldaLia.Bradefen.WebServices.Entities.FalconSecure;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Data.WebServices.Administration.Settings;
using DocuBoard.DAL.Common;

namespace DocuBoard.BL.Bradefen
{
    /// <summary>
    /// Every member makes one call through the shared BradefenWebServiceInstance and keeps no cache,
    /// so repeated getters query the server each time.
    /// </summary>
    public class AppSettingsService : IAppSettingsService
    {
        /// <summary>
        /// Looks up one setting by its numeric key, which is sent in the request's I3D field rather
        /// than in ExtendedParameters.
        /// </summary>
        public async Task<Result<AppSettingDTO>> GetAppSettingByI3D(int settingsI3D)
        {
            // The global:: prefix is required because inside namespace DocuBoard.BL.Bradefen a bare
            // Bradefen.Host would resolve against DocuBoard.BL.Bradefen rather than the root Bradefen
            // namespace.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetAppSettingByI3D(new global::Bradefen.Host.Messages.Request
            {
                // The ticket is read at the moment of each call, so a ticket replaced in
                // TicketManager between calls is picked up without recreating this service.
                Ticket = TicketManager.Ticket,
                I3D = settingsI3D
            }));

            // The unwrapped value is returned as Result<AppSettingDTO>, so callers receive the
            // Result wrapper rather than a bare DTO.
            return response.SingleThrowIfError();
        }

        /// <summary>
        /// The whole DTO travels in the request's Entity field, and the outcome comes back as
        /// Result&lt;bool&gt; instead of being discarded as in the other save methods.
        /// </summary>
        public async Task<Result<bool>> SaveAppSetting(AppSettingDTO appSettingDTO)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.SaveSetting(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket,
                Entity = appSettingDTO
            }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Takes no payload apart from the ticket, so only the ticket is set on the request.
        /// </summary>
        public async Task<string> GetBradefenWebServiceUrl()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetBradefenWebServiceUrl(
                new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.SingleThrowIfError();
        }

        public async Task<string> GetBrimeVanOnlineBaseAddress()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s =>
                s.GetBrimeVanOnlineBaseAddress(new global::Bradefen.Host.Messages.Request
                {
                    Ticket = TicketManager.Ticket
                }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// The address is passed positionally as the only element of ExtendedParameters, so the
        /// server side has to read it from index 0.
        /// </summary>
        public async Task SaveOrUpdateBrimeVanOnlineBaseAddress(string rsoBaseAddress)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s =>
                s.SaveOrUpdateBrimeVanOnlineBaseAddress(new global::Bradefen.Host.Messages.Request
                {
                    ExtendedParameters = new[] { rsoBaseAddress },
                    Ticket = TicketManager.Ticket
                }));

            // The response carries no value worth returning, so it is only checked with
            // ThrowIfError and the method completes without a result.
            response.ThrowIfError();
        }

        /// <summary>
        /// Reads the same flag that SaveOrUpdateBradefenCustomerSyncIsEnabled writes through
        /// ExtendedParameters.
        /// </summary>
        public async Task<bool> GetIsBradefenCustomerSyncEnabled()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetIsBradefenCustomerSyncEnabled(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// The nullable return type is passed straight through from SingleThrowIfError, so any null
        /// it yields reaches the caller unchanged.
        /// </summary>
        public async Task<DateTime?> GetLastExecutionOfCustomerSync()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetLastExecutionOfCustomerSync(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Follows the same single-parameter pattern as SaveOrUpdateBrimeVanOnlineBaseAddress,
        /// carrying the URL string at index 0.
        /// </summary>
        public async Task SaveOrUpdateBradefenWebServiceUrl(string bradefenWebServiceUrl)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s =>
                s.SaveOrUpdateBradefenWebServiceUrl(new global::Bradefen.Host.Messages.Request
                {
                    ExtendedParameters = new[] { bradefenWebServiceUrl },
                    Ticket = TicketManager.Ticket
                }));

            response.ThrowIfError();
        }

        public async Task SaveOrUpdateBradefenCustomerSyncIsEnabled(bool customerSyncIsEnabled)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s =>
                s.SaveOrUpdateBradefenCustomerSyncIsEnabled(new global::Bradefen.Host.Messages.Request
                {
                    // An explicit object[] is written here because an implicitly typed new[]
                    // holding a bool would be a bool[], whereas the string setters' new[] produces
                    // a string[].
                    ExtendedParameters = new object[] { customerSyncIsEnabled },
                    Ticket = TicketManager.Ticket
                }));

            response.ThrowIfError();
        }

        public async Task<FalconApiSettingsDTO> GetFalconApiSettings()
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s => s.GetFalconApiSettings(new global::Bradefen.Host.Messages.Request
            {
                Ticket = TicketManager.Ticket
            }));

            return response.SingleThrowIfError();
        }

        /// <summary>
        /// Like SaveAppSetting, this sends the DTO in Entity, but it discards the response after
        /// the error check instead of returning a Result.
        /// </summary>
        public async Task SaveFalconApiSettings(FalconApiSettingsDTO falconApiSettings)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(s =>
                s.SaveFalconApiSettings(new global::Bradefen.Host.Messages.Request
                {
                    Entity = falconApiSettings,
                    Ticket = TicketManager.Ticket
                }));

            response.ThrowIfError();
        }
    }
}
