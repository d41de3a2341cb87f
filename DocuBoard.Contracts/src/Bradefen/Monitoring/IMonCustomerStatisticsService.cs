using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract for the MonCustomerStatistics service.
    /// </summary>
    public interface IMonCustomerStatisticsService
    {
        #region CustomerStatistics

        /// <summary>
        /// Gets the customer statistics.
        /// </summary>
        Task<Result<List<MonCustomerStatisticDTO>>> GetCustomerStatisticsByFilter(MonCustomerStatisticsFilter filter);

        #endregion
    }
}
