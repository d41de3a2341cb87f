/*
 * Declares the asynchronous contract for deployable jobs and the records tied to them: assigned
 * packages, installation histories, assigned devices and assigned objects. Every group except
 * assigned objects has a filter-based delete, a filter-based read and a list save-or-update.
 * Deletes here return a plain Result with no payload. Assigned objects are only read here, and one
 * extra operation takes no arguments.
 */
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using TaldaLia.Bradefen.WebServices.RestRequests.Deployment;
using DocuBoard.Common.Helper;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace DocuBoard.Contracts.Bradefen.Deployment.Scheduler
{
    public interface IPackageSchedulerService
    {
        Task<Result> DeleteDeployableJobsByFilter(PatchManagementDeployableJobFilter filter);

        Task<Result<List<PatchManagementDeployableJobDTO>>> PatchManagementGetDeployableJobsByFilter(PatchManagementDeployableJobFilter filter);

        /// <summary>
        /// Takes SaveDeployableJobRequest items but answers with PatchManagementDeployableJobDTO,
        /// so the shape sent in differs from the shape returned.
        /// </summary>
        Task<Result<List<PatchManagementDeployableJobDTO>>> PatchManagementSaveOrUpdateDeployableJobList(List<SaveDeployableJobRequest> deployableJobs);

        Task<Result> DeleteDeployableJobAssignedPackagesByFilter(PatchManagementDeployableJobAssignedPackagesFilter filter);

        Task<Result<List<PatchManagementDeployableJobAssignedPackagesDTO>>> GetDeployableJobAssignedPackagesByFilter(PatchManagementDeployableJobAssignedPackagesFilter filter);

        /// <summary>
        /// Uses the same filter as GetDeployableJobAssignedPackagesByFilter but returns the
        /// overview DTO type, so one filter drives both the full read and the overview read.
        /// </summary>
        Task<Result<List<PatchManagementDeployableJobAssignedPackagesOverviewDTO>>> GetDeployableJobAssignedPackagesOverviewByFilter(PatchManagementDeployableJobAssignedPackagesFilter filter);

        Task<Result<List<PatchManagementDeployableJobAssignedPackagesDTO>>> SaveOrUpdateDeployableJobAssignedPackageList(List<PatchManagementDeployableJobAssignedPackagesDTO> packageAssignments);

        Task<Result> DeleteDeployableJobInstallationHistoriesByFilter(PatchManagementDeployableJobInstallationHistoryFilter filter);

        Task<Result<List<PatchManagementDeployableJobInstallationHistoryDTO>>> GetDeployableJobInstallationHistoriesByFilter(PatchManagementDeployableJobInstallationHistoryFilter filter);

        /// <summary>
        /// Unlike the other deletes, this one is keyed by a single int device value instead of a
        /// filter object.
        /// </summary>
        Task<Result> DeletePatchManagementDeployableJobInstallationHistoryFromDbByDeviceI3D(int deviceI3d);

        Task<Result<List<PatchManagementDeployableJobInstallationHistoryDTO>>> SaveOrUpdateDeployableJobInstallationHistoryList(List<PatchManagementDeployableJobInstallationHistoryDTO> installationHistories);

        Task<Result> DeleteDeployableJobAssignedDevicesByFilter(PatchManagementDeployableJobAssignedDeviceFilter filter);

        Task<Result<List<PatchManagementDeployableJobAssignedDeviceDTO>>> GetDeployableJobAssignedDevicesByFilter(PatchManagementDeployableJobAssignedDeviceFilter filter);

        Task<Result<List<PatchManagementDeployableJobAssignedDeviceDTO>>> SaveOrUpdateDeployableJobAssignedDeviceList(List<PatchManagementDeployableJobAssignedDeviceDTO> deviceAssignments);

        Task<Result<List<PatchManagementDeployableJobAssignedObjectDTO>>> GetDeployableJobAssignedObjectsByFilter(PatchManagementDeployableJobAssignedObjectFilter filter);

        /// <summary>
        /// Takes no input and returns a payload-free Result, so the caller learns only success or
        /// failure.
        /// </summary>
        Task<Result> CreateDemoKioskDeployableJobs();

    }
}
