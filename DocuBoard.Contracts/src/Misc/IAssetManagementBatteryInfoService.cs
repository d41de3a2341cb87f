/*
 * Declares filter-based read, batch save-or-update and filter-based delete of asset-management
 * battery info records.
 */
using Bradefen.Data.WebServices.DocuBoard.Misc;
using Bradefen.Interfaces.DocuBoard.Misc;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Misc
{
    public interface IAssetManagementBatteryInfoService
    {
        Task<Result<List<AssetManagementBatteryInfoDTO>>> GetAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter);

        Task<Result<List<AssetManagementBatteryInfoDTO>>> SaveOrUpdateAssetManagementBatteryInfos(List<AssetManagementBatteryInfoDTO> infos);

        /// <summary>
        /// Delete returns a list of integers in its Result, not a bare Result.
        /// </summary>
        Task<Result<List<int>>> DeleteAssetManagementBatteryInfos(AssetManagementBatteryInfoFilter filter);
    }
}
