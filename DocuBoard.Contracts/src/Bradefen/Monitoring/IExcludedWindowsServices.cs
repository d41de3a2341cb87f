using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Monitoring
{
    /// <summary>
    /// Contract for the ExcludedWindowsServices service.
    /// </summary>
    public interface IExcludedWindowsServices
    {
        #region ExcludedWindowsServices

        /// <summary>
        /// Get the excluded windows services.
        /// </summary>
        Task<Result<List<AssetManagementExcludedWindowsServiceDTO>>> GetExcludedWindowsServices();

        /// <summary>
        /// Save excluded windows services.
        /// </summary>
        Task<Result> SaveExcludedWindowsServices(List<AssetManagementExcludedWindowsServiceDTO> toSave);

        /// <summary>
        /// Delete an excluded windows service.
        /// </summary>
        Task<Result> DeleteExcludedWindowsService(int windowsServiceI3D);

        #endregion
    }
}
