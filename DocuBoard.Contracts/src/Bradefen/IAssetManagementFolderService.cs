/*
 * Declares the asynchronous folder-information contract. It saves a batch, deletes or lists short
 * entries by AssetManagementFolderInformationFilter, gathers ints for customers and reads folder
 * permissions by filter, with each payload returned inside Result.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.Data.WebServices.Monitoring;
using Bradefen.Data.WebServices.Monitoring.Helper;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.FolderInformation;
using DocuBoard.Common.Helper;

namespace DocuBoard.Contracts.Bradefen;

public interface IAssetManagementFolderService
{
    Task<Result<List<AssetManagementFolderInformationDTO>>> SaveAssetManagementFolderInformations(IList<AssetManagementFolderInformationDTO> data);

    Task<Result> DeleteAssetManagementFolderInformationByFilter(AssetManagementFolderInformationFilter filter);

    Task<Result<List<AssetManagementFolderInformationShortDTO>>> GetFolderInformationShortListByFilter(AssetManagementFolderInformationFilter filter);

    /// <summary>
    /// Takes several customerI3Ds at once and returns one flat list of ints, so the values are not
    /// grouped by customer.
    /// </summary>
    Task<Result<List<int>>> GetFolderInformationDeviceI3DsByCustomer(IList<int> customerI3Ds);
    Task<Result<AssetManagementFolderPermissionResponseDTO>> GetAssetManagementFolderPermissionByFilter(AssetManagementFolderPermissionFilter filter);
}
