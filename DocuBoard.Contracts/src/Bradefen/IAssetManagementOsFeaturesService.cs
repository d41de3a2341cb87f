using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen;

/// <summary>
/// Contract for installed OS features recorded per device.
/// </summary>
public interface IAssetManagementOsFeaturesService
{
    /// <summary>
    /// retrieve asset management os features by filter.
    /// </summary>
    /// <returns></returns>
    Task<Result<AssetManagementOSFeatureResponseDTO>> GetAssetManagementOsFeaturesByFilterAsync(AssetManagementOSFeatureFilter filter);

    /// <summary>
    /// Save Asset Management Os Feature.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    Task<Result<int>> SaveAssetManagementOsFeatureAsync(AssetManagementOSFeatureDTO data);

    /// <summary>
    /// Save Asset Management Os Feature List.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    Task<Result<AssetManagementOSFeatureDTO>> SaveAssetManagementOsFeatureListAsync(IList<AssetManagementOSFeatureDTO> data);

    /// <summary>
    /// Delete Asset Management Os Feature;.
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    Task<Result> DeleteAssetManagementOsFeatureAsync(AssetManagementOSFeatureDTO data);

    /// <summary>
    /// Delete Asset Management Os Features by filter.
    /// </summary>
    /// <returns></returns>
    Task<Result> DeleteAssetManagementOSFeatureByFilter(AssetManagementOSFeatureFilter data);

    /// <summary>
    /// Returns distinct feature names across all records; it takes no filter.
    /// </summary>
    Task<Result<List<string>>> GetAssetManagementOsFeatureListDistinct();
}
