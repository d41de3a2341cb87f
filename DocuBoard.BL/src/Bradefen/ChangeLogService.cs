/*
 * Fetches change log entries from the Bradefen web service through the shared
 * ConnectionGenericRestfulService connection. Each response is converted with ToResult into a
 * Result holding a list of ChangeLogDTO. One overload forwards a ready-made GetChangeLogsRequest
 * unchanged, and the other wraps a ChangeLogFilter in a Request stamped with TicketManager.Ticket.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;

namespace DocuBoard.BL.Bradefen
{
    public class ChangeLogService : IChangeLogService
    {
        public async Task<Result<List<global::Bradefen.Data.WebServices.ChangeTracking.ChangeLogDTO>>> GetChangeLogs(global::Bradefen.Host.RestRequests.GetChangeLogsRequest request)
        {
            // No ticket is added here, so the request goes out exactly as the caller built it.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetChangeLogs(request));

            return response.ToResult();
        }

        public async Task<Result<List<global::Bradefen.Data.WebServices.ChangeTracking.ChangeLogDTO>>> GetChangeLogs(global::Bradefen.Interfaces.ChangeTracking.ChangeLogFilter filter)
        {
            // The filter becomes the request's Data, and the ticket is read at the moment of the
            // call.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(
                x => x.GetChangeLogs(new global::Bradefen.Host.Messages.Request<global::Bradefen.Interfaces.ChangeTracking.ChangeLogFilter>
                {
                    Ticket = TicketManager.Ticket,
                    Data = filter
                }));

            return response.ToResult();
        }
    }
}
