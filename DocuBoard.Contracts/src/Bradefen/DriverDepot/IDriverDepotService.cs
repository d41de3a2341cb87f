/*
 * Declares the asynchronous driver depot contract over categories, drivers, typs, driver versions,
 * models and operating systems, with every call returning Result with or without a payload. Most
 * groups offer a filter-based read and delete plus a save. Categories and typs save whole lists,
 * while drivers, models and operating systems save one DTO and versions one request. Assignment
 * reads cover typ-to-version, typ-to-model and model-to-version, and several operations scan or
 * auto-assign without any filter.
 */
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring.DriverDepot;
using TaldaLia.Bradefen.WebServices.RestRequests.DriverDepot;
using TaldaLia.Bradefen.WebServices.RestRequests.Sync;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.DriverDepot
{
    public interface IDriverDepotService
    {
        Task<Result> DeleteDriverDepotDriverCategoriesByFilter(DriverDepotDriverCategoryFilter filter);

        Task<Result<List<AssetManagementDriverDepotDriverCategoryDTO>>> SaveOrUpdateDriverDepotDriverCategories(List<AssetManagementDriverDepotDriverCategoryDTO> categories);

        Task<Result<List<AssetManagementDriverDepotDriverCategoryDTO>>> GetDriverDepotDriverCategoriesByFilter(DriverDepotDriverCategoryFilter filter);

        Task<Result<List<AssetManagementDriverDepotDriverDTO>>> GetDriverDepotDriversByFilter(DriverDepotDriverFilter filter);

        Task<Result<AssetManagementDriverDepotDriverDTO>> SaveOrUpdateDriverDepotDriver(AssetManagementDriverDepotDriverDTO toSave);

        Task<Result> DeleteDriverDepotDriversByFilter(DriverDepotDriverFilter filter);

        Task<Result<List<AssetManagementDriverDepotTypDTO>>> GetDriverDepotTypListByFilter(DriverDepotTypFilter filter);

        /// <summary>
        /// Takes no input and returns the typ list, so the caller supplies nothing to scan.
        /// </summary>
        Task<Result<List<AssetManagementDriverDepotTypDTO>>> ScanAndSaveDriverDepotTyp();

        Task<Result> DeleteDriverDepotTypByFilter(DriverDepotTypFilter filter);

        Task<Result<List<AssetManagementDriverDepotTypDTO>>> SaveOrUpdateDriverDepotTypList(List<AssetManagementDriverDepotTypDTO> typs);

        Task<Result<List<AssetManagementDriverDepotTypToVersionDTO>>> GetDriverDepotTypToVersionAssignments(DriverDepotTypToVersionFilter filter);

        /// <summary>
        /// Returns a payload-free Result, so the resulting assignments are seen only through
        /// GetDriverDepotTypToVersionAssignments.
        /// </summary>
        Task<Result> AssignDriverDepotTypToVersion(AssetManagementAssignDriverDepotTypToVersionRequest request);

        Task<Result> AutoAssignAllModelWithTyp();

        Task<Result<List<AssetManagementDriverDepotTypToModelDTO>>> GetDriverDepotTypToModelAssignments(DriverDepotTypToModelFilter filter);

        Task<Result<List<AssetManagementDriverDepotDriverVersionDTO>>> GetDriverDepotDriverVersionsByFilter(DriverDepotDriverVersionFilter filter);

        /// <summary>
        /// Takes a request type but returns the plain version DTO.
        /// </summary>
        Task<Result<AssetManagementDriverDepotDriverVersionDTO>> SaveOrUpdateDriverDepotDriverVersion(AssetManagementSaveOrUpdateDriverDepotDriverVersionRequest request);

        Task<Result> DeleteDriverDepotDriverVersionByFilter(DriverDepotDriverVersionFilter filter);

        Task<Result<List<AssetManagementDriverDepotModelDTO>>> GetDriverDepotModelByFilter(DriverDepotModelFilter filter);

        /// <summary>
        /// Models have no delete in this contract. Save takes and returns one DTO.
        /// </summary>
        Task<Result<AssetManagementDriverDepotModelDTO>> SaveDriverDepotModel(AssetManagementDriverDepotModelDTO toSave);

        /// <summary>
        /// The bool is passed as saveFoundModels, and the scanned model list comes back inside the
        /// Result.
        /// </summary>
        Task<Result<List<AssetManagementDriverDepotModelDTO>>> ScanDriverDepotModels(bool saveFoundModels);

        Task<Result<List<AssetManagementDriverDepotModelToVersionDTO>>> GetDriverDepotModelToVersionAssignments(DriverDepotModelToVersionFilter filter);

        Task<Result<List<AssetManagementDriverDepotOperatingSystemDTO>>> GetDriverDepotOperatingSystemsByFilter(DriverDepotOperatingSystemFilter filter);

        /// <summary>
        /// Unlike ScanDriverDepotModels, this scan returns no list, only a payload-free Result.
        /// </summary>
        Task<Result> ScanNewOperatingSystems();

        Task<Result<AssetManagementDriverDepotOperatingSystemDTO>> SaveOrUpdateDriverDepotOperatingSystem(AssetManagementDriverDepotOperatingSystemDTO toSave);

        Task<Result> DeleteDriverDepotOperatingSystemByFilter(DriverDepotOperatingSystemFilter filter);

    }
}
