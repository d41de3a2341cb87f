/*
 * Declares the same three operations for four custom-category record kinds: data, layouts, columns
 * and settings. Each kind has a batch save that takes and returns a list, and a read by its own
 * filter type that returns a list. Each also has a delete that takes that same filter type and
 * returns a bare Result. All calls are asynchronous and wrapped in Result.
 */
using TaldaLia.Bradefen.WebServices.Entities.CustomCategory;
using Bradefen.Interfaces.CustomCategory.Filter;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementCustomCategoryService
    {
        Task<Result<List<AssetManagementCustomCategoryDataDTO>>> SaveOrUpdateAssetManagementCustomCategoryDatas(List<AssetManagementCustomCategoryDataDTO> data);
        Task<Result<List<AssetManagementCustomCategoryDataDTO>>> GetAssetManagementCustomCategoryDatasByFilter(AssetManagementCustomCategoryDataFilter data);
        /// <summary>
        /// The name lacks the ByFilter suffix used on the read, yet the method takes the same
        /// filter type as that read rather than a list of records; the layout, column and setting
        /// deletes follow the same pattern.
        /// </summary>
        Task<Result> DeleteAssetManagementCustomCategoryDatas(AssetManagementCustomCategoryDataFilter data);

        Task<Result<List<AssetManagementCustomCategoryLayoutDTO>>> SaveOrUpdateAssetManagementCustomCategoryLayouts(List<AssetManagementCustomCategoryLayoutDTO> data);
        Task<Result<List<AssetManagementCustomCategoryLayoutDTO>>> GetAssetManagementCustomCategoryLayoutsByFilter(AssetManagementCustomCategoryLayoutFilter data);
        Task<Result> DeleteAssetManagementCustomCategoryLayouts(AssetManagementCustomCategoryLayoutFilter data);

        Task<Result<List<AssetManagementCustomCategoryColumnDTO>>> SaveOrUpdateAssetManagementCustomCategoryColumns(List<AssetManagementCustomCategoryColumnDTO> data);
        Task<Result<List<AssetManagementCustomCategoryColumnDTO>>> GetAssetManagementCustomCategoryColumnsByFilter(AssetManagementCustomCategoryColumnFilter data);
        Task<Result> DeleteAssetManagementCustomCategoryColumns(AssetManagementCustomCategoryColumnFilter data);

        Task<Result<List<AssetManagementCustomCategorySettingDTO>>> SaveOrUpdateAssetManagementCustomCategorySettings(List<AssetManagementCustomCategorySettingDTO> data);
        Task<Result<List<AssetManagementCustomCategorySettingDTO>>> GetAssetManagementCustomCategorySettingsByFilter(AssetManagementCustomCategorySettingFilter data);
        Task<Result> DeleteAssetManagementCustomCategorySettings(AssetManagementCustomCategorySettingFilter data);
    }
}
