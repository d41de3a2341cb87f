/*
 * Fetches customer monitoring statistics matching a filter through the shared web service
 * connection and passes the result on only after the response's error check.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using Bradefen.Host.Messages;
using DocuBoard.Common.Extensions;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    /// <summary>
    /// Holds no state of its own; the connection and ticket come from shared singletons each time
    /// the method runs.
    /// </summary>
    public class MonCustomerStatisticsService : IMonCustomerStatisticsService
    {
        /// <summary>
        /// The list is returned wrapped in a Result. The response still goes through
        /// ThrowIfError before anything reaches the caller.
        /// </summary>
        public async Task<Result<List<MonCustomerStatisticDTO>>> GetCustomerStatisticsByFilter(MonCustomerStatisticsFilter filter)
        {
            // The filter travels as the request object alongside the current ticket from
            // TicketManager.
            Response<MonCustomerStatisticDTO> response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(api => api.GetMonCustomerStatisticsByFilter(new Request { Ticket = TicketManager.Ticket }.SetReqObject(filter)));
            // Unlike GetMonConditionalAssignments, where ThrowIfError's value is returned as a
            // plain list, here that value is returned as Result<List<MonCustomerStatisticDTO>>.
            return response.ThrowIfError();
        }
    }
}
