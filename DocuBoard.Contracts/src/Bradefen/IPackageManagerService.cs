/*
 * Declares package-management operations. It saves, reads and deletes deployable packages, their
 * sources and versions, version steps and CVE-number links. It also creates installation history
 * entries, sets and gets the own-package URL, and queries WinGet packages, versions and counts.
 * Most calls return a Task of Result; the version-step read returns a bare Task of a list. Some
 * reads return IList and others List.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bradefen.BusinessLogic.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.DocuBoard.OwnDeployablePackage;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using Bradefen.Data.WebServices;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Interfaces.DocuBoard.PackageDeployment;
using DocuBoard.Common.Helper;
using DeployablePackageDTO = Bradefen.Data.WebServices.DocuBoard.DeployablePackageDTO;

namespace DocuBoard.Contracts.Bradefen
{
    public interface IPackageManagerService
    {
        Task<Result<DeployablePackageDTO>> SaveOrUpdateDeployablePackage(DeployablePackageDTO data);
        /// <summary>
        /// Returns an IList, not a List like the WinGet reads.
        /// </summary>
        Task<Result<IList<DeployablePackageDTO>>> GetDeployablePackages(DeployablePackageFilter filter);
        Task<Result> DeleteDeployablePackage(DeployablePackageDTO data);

        Task<Result<DeployablePackageSourceDTO>> SaveOrUpdateDeployablePackageSource(DeployablePackageSourceDTO data);
        /// <summary>
        /// The filter defaults to null, so the sources can be requested with no argument.
        /// </summary>
        Task<Result<IList<DeployablePackageSourceDTO>>> GetDeployablePackageSource(PackageSourceFilter filter = null);
        Task<Result> DeleteDeployablePackageSource(DeployablePackageSourceDTO data);

        Task<Result<DeployablePackageVersionDTO>> SaveOrUpdateDeployablePackageVersion(DeployablePackageVersionDTO data);
        /// <summary>
        /// Takes a single int I3D, while GetDeployablePackageVersionsByFilter takes a filter and
        /// returns a List.
        /// </summary>
        Task<Result<IList<DeployablePackageVersionDTO>>> GetDeployablePackageVersions(int i3D);

        Task<Result<List<DeployablePackageVersionDTO>>> GetDeployablePackageVersionsByFilter(DeployablePackageVersionFilter filter);
        /// <summary>
        /// Deletes by a version filter rather than by a version DTO.
        /// </summary>
        Task<Result> DeleteDeployablePackageVersion(DeployablePackageVersionFilter data);
        /// <summary>
        /// The data parameter defaults to null, so a history entry can be requested with no
        /// argument.
        /// </summary>
        Task<Result<DeploymentInstallationHistoryDTO>> CreateDeploymentInstallationHistory(DeploymentInstallationHistoryDTO data = null);

        Task<Result<DeployablePackageToCveNumberDTO>> SaveOrUpdateDeployablePackageToCveNumber(DeployablePackageToCveNumberDTO data);
        /// <summary>
        /// Looks up a single package link by a CVE number given as a string.
        /// </summary>
        Task<Result<DeployablePackageToCveNumberDTO>> GetDeployablePackageByCveNumber(string data);
        Task<Result> DeleteDeployablePackageToCveNumber(DeployablePackageToCveNumberDTO data);

        /// <summary>
        /// The only member without a Result wrapper: it returns the step list directly in a Task.
        /// </summary>
        Task<List<DeployablePackageVersionStepDTO>> GetDeployablePackageVersionStepByFilter(DeployablePackageStepFilter filter);
        Task<Result> SaveOrUpdateDeployablePackageVersionStep(DeployablePackageVersionStepDTO version);

        /// <summary>
        /// Takes the URL as a plain string; GetDeployablePackagesOwnPackageUrl reads it back.
        /// </summary>
        Task<Result> SetDeployablePackagesOwnPackageUrl(string url);
        Task<Result<string>> GetDeployablePackagesOwnPackageUrl();

        Task<Result<List<WinGetPackageDTO>>> GetWinGetPackages(WinGetPackageFilter filter);
        Task<Result<List<WinGetPackageDTO>>> GetWinGetPackagesWithVersions(WinGetPackageFilter filter);
        Task<Result<List<WinGetPackageVersionDTO>>> GetWinGetPackageVersions(WinGetPackageVersionFilter filter);
        /// <summary>
        /// Takes the same WinGetPackageFilter as the package reads but returns only an int count.
        /// </summary>
        Task<Result<int>> GetWinGetPackageCount(WinGetPackageFilter filter);
    }
}
