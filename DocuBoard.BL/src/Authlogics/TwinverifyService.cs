/*
 * Forwards two-factor user operations (lookup, save or update, delete, PIN grid mail resend, push
 * enabling and MSP participation settings) to the web service method of the same name. Every
 * method awaits CallAsync on the shared
 * ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance with a lambda, so all of
 * them use one connection and need no call order among themselves. Calls that return data go
 * through SingleThrowIfError. The two that only report an outcome use ToResult.
 */
namespace DocuBoard.BL.Authlogics
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using global::Bradefen.Host.Messages;

    using TaldaLia.Bradefen.WebServices.Entities.TwoFactor;
    using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.DTOs;
    using TaldaLia.Bradefen.WebServices.Entities.TwoFactor.Filter;

    using DocuBoard.Common.Extensions;
    using DocuBoard.Common.Helper;
    using DocuBoard.Contracts.Authlogics;
    using DocuBoard.DAL.Common;
    using DocuBoard.DAL.Common.Extensions;

    /// <summary>
    /// Thin wrapper over the shared web service instance. Every call builds a new Request with the
    /// ticket read at call time, so a ticket replaced between calls is used from then on.
    /// </summary>
    public class TwinverifyService : ITwinverifyService
    {
        public async Task<Result<List<ActivatedTwinverifyUserDTO>>> GetActivatedTwinverifyUsersByFilter(ActivatedTwinverifyUserFilter filter)
        {
            // The lambda receives the service instance from CallAsync; the caller's filter is
            // passed on unchanged as the second argument.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.GetActivatedTwinverifyUsersByFilter(new Request { Ticket = TicketManager.Ticket },
                                                                                                                filter));
            return result.SingleThrowIfError();
        }

        /// <summary>
        /// The input is a list of save requests, but the method returns activated user DTOs, the
        /// same type the lookup returns.
        /// </summary>
        public async Task<Result<List<ActivatedTwinverifyUserDTO>>> SaveOrUpdateTwinverifyUsers(List<TwinverifyUserSaveRequest> request)
        {
            // The whole list is sent in a single service call rather than one call per user.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.SaveOrUpdateTwinverifyUsers(new Request { Ticket = TicketManager.Ticket },
                                                                                                                    request));

            return result.SingleThrowIfError();
        }

        /// <summary>
        /// The same filter type as the lookup is used, but this yields a list of long values
        /// instead of user DTOs.
        /// </summary>
        public async Task<Result<List<long>>> DeleteTwinverifyUsersByFilter(ActivatedTwinverifyUserFilter filter)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.DeleteTwinverifyUsersByFilter(new Request { Ticket = TicketManager.Ticket },
                                                                                                            filter));
            return result.SingleThrowIfError();
        }

        /// <summary>
        /// The same filter type selects users here as in the lookup and delete methods.
        /// </summary>
        public async Task<Result> ResendTwinverifyPinGridMail(ActivatedTwinverifyUserFilter filter)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.ResendTwinverifyPinGridMail(new Request { Ticket = TicketManager.Ticket },
                                                                                                            filter));
            // The return type is a plain Result, so callers learn only the outcome and get no data
            // back.
            return result.ToResult();
        }

        /// <summary>
        /// Unlike SaveOrUpdateTwinverifyUsers, this takes full DTOs rather than save requests and
        /// returns a list of the same DTO type.
        /// </summary>
        public async Task<Result<List<ActivatedTwinverifyUserDTO>>> EnablePushForTwinverifyUser(List<ActivatedTwinverifyUserDTO> listToSave)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.EnablePushForTwinverifyUser(new Request { Ticket = TicketManager.Ticket },
                                                                                                                    listToSave));

            return result.SingleThrowIfError();
        }

        /// <summary>
        /// Saves the same DTO type that GetTwinverifyMspParticipationSettings returns, but reports
        /// back only a plain Result.
        /// </summary>
        public async Task<Result> SaveTwinverifyMspParticipation(TwinverifyMspParticipationDTO twinverifyMspParticipationSettings)
        {
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.SaveTwinverifyMspParticipation(new Request { Ticket = TicketManager.Ticket },
                                                                                                                twinverifyMspParticipationSettings));
            return result.ToResult();
        }

        /// <summary>
        /// Unlike the other members, this returns the DTO itself, so callers get no Result to
        /// inspect.
        /// </summary>
        public async Task<TwinverifyMspParticipationDTO> GetTwinverifyMspParticipationSettings()
        {

            // This is the only call that sends nothing besides the Request, so the caller supplies
            // nothing that narrows what is fetched.
            var result = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync((x) => x.GetTwinverifyMspParticipationSettings(new Request { Ticket = TicketManager.Ticket }));

            // SingleThrowIfError turns the service response into the bare DTO this method
            // declares.
            return result.SingleThrowIfError();
        }
    }
}
