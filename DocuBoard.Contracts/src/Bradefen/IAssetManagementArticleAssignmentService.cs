/*
 * Contract to load, delete and save or update asset management article assignments, each call
 * wrapping its outcome in a Result.
 */
using Bradefen.Data.WebServices.DocuBoard;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IAssetManagementArticleAssignmentService
    {
        Task<Result<List<AssetManagementArticleAssignmentDTO>>> GetAssetManagementArticleAssignment();
        /// <summary>
        /// Deletion takes a list of integers and yields a Result without a value.
        /// </summary>
        Task<Result> DeleteAssetManagementArticleAssignment(List<int> types);
        Task<Result<List<AssetManagementArticleAssignmentDTO>>> SaveOrUpdateAssetManagementArticleAssignment(List<AssetManagementArticleAssignmentDTO> assignments);
    }
}
