using System;
using System.Threading.Tasks;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract exposing the installed monitoring version.
    /// </summary>
    public interface IMonitoringInstallationInfoService
    {
        /// <summary>
        /// Returns the current monitoring version.
        /// </summary>
        Task<Result<Version>> GetCurrentMonitoringVersion();
    }
}
