using TaldaLia.Bradefen.WebServices.Entities.Monitoring.CustomerStatistics;
using Bradefen.Host.Messages;
using Bradefen.Interfaces.Monitoring.AssetManagement.Filters;
using DocuBoard.Common.Helper;
using DocuBoard.Contracts.Bradefen;
using DocuBoard.Contracts.Bradefen.Monitoring;
using GarteRex.WebServices.Core.Exceptions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.BL.Bradefen.Monitoring
{
    public class MonCustomerStatisticsService : IMonCustomerStatisticsService
    {
        /// <summary>
        /// The list is returned wrapped in a Result. The connector response still goes through
        /// FinalizeResponseAndGetResult before anything reaches the caller.
        /// </summary>
        public async Task<Result<List<MonCustomerStatisticDTO>>> GetCustomerStatisticsByFilter(MonCustomerStatisticsFilter filter)
        {
            Response<MonCustomerStatisticDTO> response = await ExecuteConnector.CustomerStatisticsService.GetByFilter(filter);
            return FinalizeResponseAndGetResult(response);
        }
    }
}
