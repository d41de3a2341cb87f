using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Bradefen.Data.Lists;
using DocuBoard.Common.Extensions;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen.Monitoring;
using DocuBoard.DAL.Common;
using DocuBoard.DAL.Common.Extensions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class CustomerStatisticService : ICustomerStatisticService
    {
        /// <summary>
        /// The global:: prefix is needed because inside DocuBoard.BL.Bradefen.Monitoring a bare
        /// Bradefen resolves to DocuBoard.BL.Bradefen, where these types do not exist.
        /// </summary>
        public async Task<Result<List<CustomerStatisticDTO>>> GetCustomerStatisticByFilter(global::Bradefen.Interfaces.Monitoring.AssetManagement.Filters.CustomerStatisticFilter filter)
        {
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetCustomerStatisticByFilter(new global::Bradefen.Data.Queries.Monitoring.GetCustomerStatisticByFilterRequest(filter) { Ticket = TicketManager.Ticket }));
            return response.ToResult();
        }

        public async Task<Result<PagingList<CustomerStatisticDTO>>> GetCustomerStatisticHistoryByFilter(CustomerStatisticPagingRequest request)
        {
            // The caller-built request is forwarded unchanged, so the caller sets everything it
            // needs. ToPagingResult hands on the server's page (PagingList) instead of a plain List.
            var response = await ConnectionGenericRestfulService.Instance.BradefenWebServiceInstance.CallAsync(x => x.GetCustomerStatisticHistoryByFilter(request));
            return response.ToPagingResult();
        }
    }
}
