/*
 * Gives the business layer access to external helpdesk configurations held by the remote web
 * service. Each method wraps its argument in a Request carrying TicketManager.Ticket and sends it
 * through the shared ConnectionGenericRestfulService instance. The response is then converted into
 * a Result: success carries the returned data, and failure carries the service's message and code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using TaldaLia.Bradefen.WebServices.Entities.ExternalHelpdesk;
using Bradefen.Interfaces.ExternalHelpdesk;
using DocuBoard.Common;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.ExternalHelpdeskConfiguration;
using System.Linq;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;

namespace DocuBoard.BL.ExternalHelpdeskConfiguration
{
    public class ExternalHelpdeskConfigurationService : IExternalHelpdeskConfigurationService
    {
        public async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> GetExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter)
        {
            // TicketManager.Ticket is read each time a request is built, so every call carries the
            // value current at that moment.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetExternalHelpdeskConfigurations(new Request<ExternalHelpdeskConfigurationFilter>(filter) { Ticket = TicketManager.Ticket }));
            if (response.Success)
            {
                return Result.Create(response.Result);
            }
            // A remote failure passes the response's message and MessageCode along so callers
            // can still see the cause.
            return Result<List<ExternalHelpdeskConfigurationDTO>>.Error(response.Message, response.MessageCode);
        }

        public async Task<Result<List<ExternalHelpdeskConfigurationDTO>>> SaveOrUpdateExternalHelpdeskConfiguration(List<ExternalHelpdeskConfigurationDTO> configuration)
        {
            // The caller gets the list from the service's response, not the list it passed in.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.StoreExternalHelpdeskConfigurations(new Request<List<ExternalHelpdeskConfigurationDTO>>(configuration) { Ticket = TicketManager.Ticket }));
            if (response.Success)
            {
                return Result.Create(response.Result);
            }
            return Result<List<ExternalHelpdeskConfigurationDTO>>.Error(response.Message, response.MessageCode);
        }

        public async Task<Result> DeleteExternalHelpdeskConfigurationByFilter(ExternalHelpdeskConfigurationFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.DeleteExternalHelpdeskConfigurations(new Request<ExternalHelpdeskConfigurationFilter>(filter) { Ticket = TicketManager.Ticket }));
            if (response.Success)
            {
                // Success carries no data here, so only the outcome, and on failure the service's
                // message and code, reach the caller.
                return Result.Create();
            }
            return Result.Error(response.Message, response.MessageCode);
        }
    }
}
