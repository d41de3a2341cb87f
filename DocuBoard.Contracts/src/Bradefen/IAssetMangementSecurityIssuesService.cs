using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.DocuBoard;
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen
{
    /// <summary>
    /// Contract for security issues. Issues are read by filter and deleted by id list.
    /// DeleteDeviceFromIssuesByFilter removes the device records that match the filter and leaves
    /// the issues themselves in place.
    /// </summary>
    public interface IAssetMangementSecurityIssuesService
    {
        /// <summary>
        /// Service Call to get all security issues by a given filter
        /// </summary>
        /// <param name="assetMangementSecurityIssueFilter"><see cref="AssetMangementSecurityIssueFilter"/> to filter securityIssues</param>
        /// <returns></returns>
        System.Threading.Tasks.Task<Result<List<AssetManagementSecurityIssueDTO>>> GetSecurityIssues(AssetMangementSecurityIssueFilter assetMangementSecurityIssueFilter);

        /// <summary>
        /// Save a list of security issues via the webservice
        /// </summary>
        /// <param name="assetManagementSecurityIssueDtoList">List of <see cref="AssetManagementSecurityIssueDTO"/></param>
        /// <returns></returns>
        System.Threading.Tasks.Task<Result<List<AssetManagementSecurityIssueDTO>>> SaveOrUpdateSecurityIssues(List<AssetManagementSecurityIssueDTO> assetManagementSecurityIssueDtoList);

        /// <summary>
        /// Delete a security issue by a given list of ids
        /// </summary>
        /// <param name="issueIdList">List of Ids to delete</param>
        /// <returns></returns>
        Task<Result> DeleteSecurityIssues(List<int> issueIdList);

        /// <summary>
        /// Delete a matching security issues device record
        /// </summary>
        /// <param name="assetMangementSecurityIssueFilter"><see cref="AssetMangementSecurityIssueFilter"/> to filter securityIssues</param>
        /// <returns></returns>
        Task<Result> DeleteDeviceFromIssuesByFilter(AssetMangementSecurityIssueFilter assetMangementSecurityIssueFilter);
    }
}
