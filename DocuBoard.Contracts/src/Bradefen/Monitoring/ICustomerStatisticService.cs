using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using TaldaLia.Bradefen.WebServices.Entities.RMMMonitoring;
using Bradefen.Data.Lists;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    ///     This interface contains Load methods of customer statistics
    /// </summary>
    public interface ICustomerStatisticService
    {
        /// <summary>
        /// Loads the customer statistics that match the filter as one unpaged list. Use the paged
        /// history method below when the result may be large.
        /// </summary>
        Task<Result<List<CustomerStatisticDTO>>> GetCustomerStatisticByFilter(CustomerStatisticFilter filter);

        /// <summary>
        ///     Loads the customer statistics (paged)
        /// </summary>
        Task<Result<PagingList<CustomerStatisticDTO>>> GetCustomerStatisticHistoryByFilter(
            CustomerStatisticPagingRequest request);
    }
}
