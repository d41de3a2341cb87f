using Bradefen.Interfaces.DocuBoard.Device;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.WindowsUpdates;
using TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Filter;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for Windows update data, its categories, KB articles, device policies, special
    /// product settings, history and jobs. The list save methods return the saved list, which
    /// callers should use from then on because it may carry ids the input did not. The filter
    /// deletes remove everything that matches, so a loosely set filter removes more than intended.
    /// </summary>
    public interface IAssetManagementWindowsUpdateService
    {
        /// <summary>
        /// Filter for singluar <see cref="AssetManagementWindowsUpdateDTO"/>s
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateFilter"/></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateDTO>>> GetWindowsUpdatesByFilter(AssetManagementWindowsUpdateFilter filter);

        /// <summary>
        /// Returns Information to all assigned policies in the database
        /// </summary>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdatePolicyAssignmentInformationDTO>>> GetAllPolicyAssignments();

        /// <summary>
        /// Returns all windows updates that have exactly one update category
        /// by filtering for SUMMARY messages and grouping them by guid
        /// </summary>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateWithKBArticleI3DDTO>>> GetAssetManagementWindowsUpdatesDistinctByGuid();

        /// <summary>
        /// Returns pairs of update guid and device id. One guid can show up once for each device it
        /// relates to, which is unlike the distinct by guid call above it.
        /// </summary>
        Task<Result<List<AssetManagementWindowsUpdateGuidWithDeviceI3D>>> GetAssetManagementWindowsUpdatesGuidsWithDeviceI3D();

        /// <summary>
        /// Filter for <see cref="AssetManagementWindowsUpdateCategoryDTO"/>s
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateCategoryFilter"/></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateCategoryDTO>>> GetWindowsUpdateCategoriesByFilter(AssetManagementWindowsUpdateCategoryFilter filter);

        /// <summary>
        /// Filter for <see cref="AssetManagementWindowsUpdateCategoriesToUpdateDTO"/>s
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateCategoriesToUpdateFilter"/></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateCategoriesToUpdateDTO>>> GetWindowsUpdateToCategoriesByFilter(AssetManagementWindowsUpdateCategoriesToUpdateFilter filter);

        /// <summary>
        /// Filter for <see cref="AssetManagementWindowsUpdateKBArticleDTO"/>s
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateKBArticleFilter"/></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateKBArticleDTO>>> GetWindowsUpdateKBArticlesByFilter(AssetManagementWindowsUpdateKBArticleFilter filter);

        /// <summary>
        /// Save or Update a List of <see cref="AssetManagementWindowsUpdateDTO"/>
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateDTO>>> SaveOrUpdateWindowsUpdates(List<AssetManagementWindowsUpdateDTO> listToSave);

        /// <summary>
        /// Save or Update a List of <see cref="AssetManagementWindowsUpdateCategoryDTO"/>
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategories(List<AssetManagementWindowsUpdateCategoryDTO> listToSave);

        /// <summary>
        /// Save or Update a List of <see cref="AssetManagementWindowsUpdateCategoryDTO"/> with additional MSRC information
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateCategoryDTO>>> SaveOrUpdateWindowsUpdateCategoriesMsrcSererity(List<AssetManagementWindowsUpdateCategoryDTO> listToSave);

        /// <summary>
        /// Save or Update a List of <see cref="AssetManagementWindowsUpdateCategoriesToUpdateDTO"/>
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateCategoriesToUpdateDTO>>> SaveOrUpdateWindowsUpdateToCategories(List<AssetManagementWindowsUpdateCategoriesToUpdateDTO> listToSave);

        /// <summary>
        /// Save or Update a List of <see cref="AssetManagementWindowsUpdateKBArticleDTO"/>
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateKBArticleDTO>>> SaveOrUpdateWindowsUpdateKBArticles(List<AssetManagementWindowsUpdateKBArticleDTO> listToSave);

        /// <summary>
        /// Delete <see cref="AssetManagementWindowsUpdateDTO"/> by a given <see cref="AssetManagementWindowsUpdateFilter"/>
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateFilter"/></param>
        /// <returns></returns>
        Task<Result> DeleteWindowsUpdatesByFilter(AssetManagementWindowsUpdateFilter filter);

        /// <summary>
        /// Delete <see cref="AssetManagementWindowsUpdateCategoryDTO"/> by a given <see cref="AssetManagementWindowsUpdateCategoryFilter"/>
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateCategoryFilter"/></param>
        /// <returns></returns>
        Task<Result> DeleteWindowsUpdateCategoriesByFilter(AssetManagementWindowsUpdateCategoryFilter filter);

        /// <summary>
        /// Delete <see cref="AssetManagementWindowsUpdateCategoriesToUpdateDTO"/> by a given <see cref="AssetManagementWindowsUpdateCategoriesToUpdateFilter"/>
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateCategoriesToUpdateFilter"/></param>
        /// <returns></returns>
        Task<Result> DeleteWindowsUpdateToCategoriesByFilter(AssetManagementWindowsUpdateCategoriesToUpdateFilter filter);

        /// <summary>
        /// Delete <see cref="AssetManagementWindowsUpdateKBArticleDTO"/> by a given <see cref="AssetManagementWindowsUpdateKBArticleFilter"/>
        /// </summary>
        /// <param name="filter"><see cref="AssetManagementWindowsUpdateKBArticleFilter"/></param>
        /// <returns></returns>
        Task<Result> DeleteWindowsUpdateKBArticlesByFilter(AssetManagementWindowsUpdateKBArticleFilter filter);

        /// <summary>
        /// Save or Update a given <see cref="AssetManagementWindowsUpdateDevicePolicyDTO"/>
        /// </summary>
        /// <param name="policy"></param>
        /// <returns></returns>
        Task<Result<AssetManagementWindowsUpdateDevicePolicyDTO>> SaveOrUpdateDeviceUpdatePolicy(AssetManagementWindowsUpdateDevicePolicyDTO policy);

        /// <summary>
        /// Get the <see cref="AssetManagementWindowsUpdateDevicePolicyDTO"/> by a given device id
        /// </summary>
        /// <param name="deviceI3D"></param>
        /// <returns></returns>
        Task<Result<AssetManagementWindowsUpdateDevicePolicyDTO>> GetDeviceUpdatePolicyByDevice(int deviceI3D);

        /// <summary>
        /// Gets the <see cref="AssetManagementWindowsUpdateDevicePolicyDTO"/> by the given <see cref="WindowsUpdatesPolicyFilter"/>
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        Task<Result<AssetManagementWindowsUpdateDevicePolicyDTO>> GetDeviceUpdatePolicyByFilter(WindowsUpdatesPolicyFilter filter);

        /// <summary>
        /// Plural form of GetDeviceUpdatePolicyByFilter. It returns every matching policy, where
        /// the singular call returns only one.
        /// </summary>
        Task<Result<List<AssetManagementWindowsUpdateDevicePolicyDTO>>> GetDeviceUpdatePoliciesByFilter(AssetManagementWindowsUpdatePolicyFilter filter);

        /// <summary>
        /// Deletes the device Windows Updates Policy by I3d
        /// </summary>
        /// <param name="policyI3D">policy Id</param>
        /// <returns></returns>
        Task<Result> DeleteDeviceUpdatePolicyByI3D(int policyI3D);

        /// <summary>
        /// Reads the special product settings that match the filter. It pairs with the list save
        /// and the filter delete further down.
        /// </summary>
        Task<Result<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>> GetWindowsUpdateSpecialProductSettingsByFilter(WindowsUpdateSpecialProductSettingsFilter filter);

        /// <summary>
        /// Saves or updates a list of special product settings and returns the list as stored.
        /// </summary>
        Task<Result<List<AssetManagementWindowsUpdateSpecialProductSettingsDTO>>> SaveOrUpdateWindowsUpdateSpecialProductSettings(List<AssetManagementWindowsUpdateSpecialProductSettingsDTO> listToSave);

        /// <summary>
        /// Deletes the WindowsUpdateSpecialProductSettings by a given <see cref="WindowsUpdateSpecialProductSettingsFilter"/>
        /// </summary>
        /// <param name="filter"><see cref="WindowsUpdateSpecialProductSettingsFilter"/></param>
        /// <returns></returns>
        Task<Result> DeleteWindowsUpdateSpecialProductSettingsByFilter(WindowsUpdateSpecialProductSettingsFilter filter);

        /// <summary>
        /// Gets all <see cref="AssetManagementWindowsUpdateHistoryDTO"/>
        /// </summary>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistory();


        /// <summary>
        /// Gets the Windows Update History by a given Filter
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>List of AssetManagementWindowsUpdateHistoryDTO</returns>
        Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoryByFilter(AssetManagementWindowsUpdateHistoryFilter filter);

        /// <summary>
        /// Gets all <see cref="AssetManagementWindowsUpdateHistoryDTO"/> by a given device id
        /// </summary>
        /// <param name="deviceI3D"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoryByDevice(int deviceI3D);

        /// <summary>
        /// Gets <see cref="AssetManagementWindowsUpdateHistoryDTO"/> by a given update guid
        /// </summary>
        /// <param name="updateGUID"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> GetWindowsUpdateHistoryByUpdateGUID(string updateGUID);

        /// <summary>
        /// Save or update a list of <see cref="AssetManagementWindowsUpdateHistoryDTO"/>
        /// </summary>
        /// <param name="listToSave"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateHistoryDTO>>> SaveOrUpdateWindowsUpdateHistories(List<AssetManagementWindowsUpdateHistoryDTO> listToSave);

        /// <summary>
        /// Gets the <see cref="AssetManagementWindowsUpdateJobDTO"/> by the given <see cref="WindowsUpdateJobFilter"/>
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateJobDTO>>> GetWindowsUpdateJobByFilter(WindowsUpdateJobFilter filter);

        /// <summary>
        /// Service call wrapper to save or update a <see cref="AssetManagementWindowsUpdateJobDTO"/>
        /// </summary>
        /// <param name="data"><see cref="AssetManagementWindowsUpdateJobDTO"/></param>
        /// <returns></returns>
        Task<Result<AssetManagementWindowsUpdateJobDTO>> SaveOrUpdateWindowsUpdateJob(AssetManagementWindowsUpdateJobDTO data);

        /// <summary>
        /// Service call wrapper to save or update a list of <see cref="AssetManagementWindowsUpdateJobDTO"/>
        /// </summary>
        /// <param name="data"><see cref="AssetManagementWindowsUpdateJobDTO"/></param>
        /// <returns></returns>
        Task<Result<List<AssetManagementWindowsUpdateJobDTO>>> SaveOrUpdateWindowsUpdateJobs(List<AssetManagementWindowsUpdateJobDTO> data);
    }
}
