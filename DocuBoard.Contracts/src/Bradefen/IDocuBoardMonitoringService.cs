using DocuBoard.Common.Helper;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring.DocuBoardMonitoring;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for reading monitoring service settings. Only a Get region is declared.
    /// </summary>
    public interface IDocuBoardMonitoringService
    {
        #region Get

        /// <summary>
        /// Gets a single monitoring setting by filter.
        /// </summary>
        /// <param name="monitoringServiceSettingRequestDto">Filter that contains various optional criteria by which the settings should be filtered.</param>
        /// <returns>
        /// A result that contains an error if one occurred during the its execution. The result value will be the found
        /// default service setting (possibly null). If in the success case no service was found, the result has no value set.
        /// </returns>
        Task<Result<MonitoringServiceSettingResponseDTO>> GetMonitoringServiceSettingByFilter(MonitoringServiceSettingRequestDTO monitoringServiceSettingRequestDto);

        #endregion
    }
}
