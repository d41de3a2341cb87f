/*
 * Forwards installation-token operations to the Bradefen web service. Each method wraps its
 * argument in a Request that carries the current ticket, awaits the call through the shared
 * connection instance, and converts the service response into a Result for the caller.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using AutoMapper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken;
using DocuBoard.BL.Helper;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Login;
using DocuBoard.DAL.Common;
using Bradefen.Host.Messages;
using static Bradefen.Host.Messages.RestConstants;
using static DocuBoard.Common.Constants;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Interfaces;
using Bradefen.Interfaces.Monitoring.PermanentToken;

namespace DocuBoard.BL.Bradefen.Login
{
    public class LoginTokenService : ILoginTokenService
    {
        /// <summary>
        /// The ticket is read from TicketManager each time a request is built, so every call sends
        /// whichever ticket is current at that moment.
        /// </summary>
        public async Task<Result<string>> GenerateNewInstallationToken(
            GenerateNewInstallationTokenRequest request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => 
                x.GenerateNewInstallationToken(new Request<GenerateNewInstallationTokenRequest>
            {
                Ticket = TicketManager.Ticket,
                Data = request,
            }));
            // Uses the single-value conversion because this operation returns one string, not a
            // list.
            return response.ToSingleResult();
        }

        /// <summary>
        /// The filter is passed through as the request data without local checks, so a null filter
        /// reaches the service as it is.
        /// </summary>
        public async Task<Result<List<InstallationTokenInfoDTO>>> GetInstallationTokens(InstallationTokenFilter request)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x =>
                x.GetInstallationTokens(new Request<InstallationTokenFilter>
                {
                    Ticket = TicketManager.Ticket,
                    Data = request,
                }));
            return response.ToResult();
        }

        /// <summary>
        /// Sends the whole token DTO, and the Result returned carries no data, only the outcome of
        /// the update.
        /// </summary>
        public async Task<Result> UpdateInstallationToken(InstallationTokenInfoDTO token)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x =>
                x.UpdateInstallationToken(new Request<InstallationTokenInfoDTO>
                {
                    Ticket = TicketManager.Ticket,
                    Data = token,
                }));
            return response.ToResult();
        }
    }
}
