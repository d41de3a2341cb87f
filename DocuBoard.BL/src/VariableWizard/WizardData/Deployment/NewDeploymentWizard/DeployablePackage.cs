/*
 * Extends the scheduler's assigned-package overview DTO with the encrypted file name and password.
 * It converts to this type from that DTO and from a package view model, and back to the
 * assigned-package DTO. A package or version is identified either by a portal id or by a local id,
 * and the portal id takes precedence. The local id is carried over only while its portal id is
 * absent, both when building from a DTO and in GetDto.
 */
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain;
using System;

namespace DocuBoard.BL.VariableWizard.WizardData.Deployment.NewDeploymentWizard
{
    public class DeployablePackage : PatchManagementDeployableJobAssignedPackagesOverviewDTO
    {
        public DeployablePackage()
        {
        }

        public DeployablePackage(PatchManagementDeployableJobAssignedPackagesOverviewDTO dto)
        {
            Status = dto.Status;
            I3D = dto.I3D;
            PackagePortalI3D = dto.PackagePortalI3D;
            JobI3D = dto.JobI3D;
            VersionPortalI3D = dto.VersionPortalI3D;

            PackageName = dto.PackageName;
            VersionName = dto.VersionName;

            // With a portal version id present, VersionI3D is left untouched rather than taking
            // the DTO's value. The same rule applies to PackageI3D below.
            if (!VersionPortalI3D.HasValue)
            {
                VersionI3D = dto.VersionI3D;
            }

            if (!PackagePortalI3D.HasValue)
            {
                PackageI3D = dto.PackageI3D;
            }
        }

        public string EncryptedFileName { get; set; }

        public string EncryptedFilePassword { get; set; }

        public PatchManagementDeployableJobAssignedPackagesDTO GetDto()
        {
            // A local id is sent as null whenever its portal id is set. For example,
            // VersionPortalI3D 5 with VersionI3D 9 yields VersionI3D null and VersionPortalI3D 5.
            return new PatchManagementDeployableJobAssignedPackagesDTO()
            {
                Status = Status,
                PackagePortalI3D = PackagePortalI3D,
                JobI3D = JobI3D,
                VersionPortalI3D = VersionPortalI3D,
                VersionI3D = VersionPortalI3D != null ? null : VersionI3D,
                PackageI3D = PackagePortalI3D != null ? null : PackageI3D,
            };
        }

        /// <summary>
        /// Status is always Published, and the package's I3D fills both I3D and PackageI3D. With no
        /// selected version, the version name, portal id and encrypted file fields become null, and
        /// VersionI3D becomes 0.
        /// </summary>
        public static DeployablePackage Convert(PackageViewModel package)
        {
            return new DeployablePackage()
            {
                PackageName = package.Name,
                PackagePortalI3D = package.PackagePortalI3D,
                VersionName = package.SelectedVersion?.Version,
                VersionPortalI3D = package.SelectedVersion?.VersionPortalI3D,
                Status = StatusType.Published,
                I3D = package.I3D,
                VersionI3D = package.SelectedVersion?.I3D ?? 0,
                PackageI3D = package.I3D,
                EncryptedFileName = package.SelectedVersion?.EncryptedFileName,
                EncryptedFilePassword = package.SelectedVersion?.EncryptedFilePassword,
            };
        }
    }
}
