/*
 * Declares an asynchronous contract over four asset-management license record kinds: containers,
 * products, software and license sources. Each kind has the same three operations: save or update
 * a list of DTOs and get a list back, load a list through that kind's own filter type, and delete
 * by a list of integers. Every call returns a Result, and delete results carry no data.
 */
using TaldaLia.Bradefen.WebServices.Entities.License;
using Bradefen.Interfaces.License;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.License
{
    /// <summary>
    ///     Interface for AssetManagementLicenseService
    /// </summary>
    public interface IAssetManagementLicenseService
    {
        /// <summary>
        /// Takes and returns whole lists, so one call can handle several containers at once.
        /// </summary>
        Task<Result<List<AssetManagementLicenseContainerDTO>>> SaveOrUpdateAssetManagementLicenseContainer(
            List<AssetManagementLicenseContainerDTO> data);

        Task<Result<List<AssetManagementLicenseContainerDTO>>> GetAssetManagementLicenseContainerByFilter(
            AssetManagementLicenseContainerFilter data);

        /// <summary>
        /// Receives bare integers rather than DTOs, unlike the save calls.
        /// </summary>
        Task<Result> DeleteAssetManagementLicenseContainer(List<int> data);

        Task<Result<List<AssetManagementLicenseProductDTO>>> SaveOrUpdateAssetManagementLicenseProduct(
            List<AssetManagementLicenseProductDTO> data);

        Task<Result<List<AssetManagementLicenseProductDTO>>> GetAssetManagementLicenseProductByFilter(
            AssetManagementLicenseProductFilter data);

        Task<Result> DeleteAssetManagementLicenseProduct(List<int> data);

        Task<Result<List<AssetManagementLicenseSoftwareDTO>>> SaveOrUpdateAssetManagementLicenseSoftware(
            List<AssetManagementLicenseSoftwareDTO> data);

        Task<Result<List<AssetManagementLicenseSoftwareDTO>>> GetAssetManagementLicenseSoftwareByFilter(
            AssetManagementLicenseSoftwareFilter data);

        Task<Result> DeleteAssetManagementLicenseSoftware(List<int> data);

        Task<Result<List<AssetManagementLicenseLicenseSourceDTO>>> SaveOrUpdateAssetManagementLicenseLicenseSource(
            List<AssetManagementLicenseLicenseSourceDTO> data);

        /// <summary>
        /// License sources are loaded through their own filter type, the same way as the other
        /// three kinds.
        /// </summary>
        Task<Result<List<AssetManagementLicenseLicenseSourceDTO>>> GetAssetManagementLicenseLicenseSourceByFilter(
            AssetManagementLicenseLicenseSourceFilter data);

        Task<Result> DeleteAssetManagementLicenseLicenseSource(List<int> data);
    }
}
