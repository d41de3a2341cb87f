using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;
using DocuBoard.WPF.Utilities;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Entities
{
    /// <summary>
    /// A package assigned to a patch management job: an installer package (local or portal ids) or a
    /// WinGet package with its version.
    /// </summary>
    public class PatchManagementDeployableJobAssignedPackages : RiverModel
    {
        private int _jobI3D;
        private int? _packageI3D;
        private int? _versionI3D;
        private int? _packagePortalI3D;
        private int? _versionPortalI3D;
        private int? _winGetPackageI3D;
        private int? _winGetPackageVersionI3D;

        public PatchManagementDeployableJobAssignedPackages()
        {
        }

        public PatchManagementDeployableJobAssignedPackages(PatchManagementDeployableJobAssignedPackagesOverviewDTO dto)
        {
            I3D = dto.I3D;
            JobI3D = dto.JobI3D;
            PackageI3D = dto.PackageI3D;
            VersionI3D = dto.VersionI3D;
            PackagePortalI3D = dto.PackagePortalI3D;
            VersionPortalI3D = dto.VersionPortalI3D;
            WinGetPackageI3D = dto.WinGetPackageI3D;
            WinGetPackageVersionI3D = dto.WinGetVersionI3D;
            SetUnchanged();
        }

        public int JobI3D { get => _jobI3D; set => Set(ref _jobI3D, value); }

        public int? PackageI3D { get => _packageI3D; set => Set(ref _packageI3D, value); }

        public int? VersionI3D { get => _versionI3D; set => Set(ref _versionI3D, value); }

        public int? PackagePortalI3D { get => _packagePortalI3D; set => Set(ref _packagePortalI3D, value); }

        public int? VersionPortalI3D { get => _versionPortalI3D; set => Set(ref _versionPortalI3D, value); }

        public int? WinGetPackageI3D { get => _winGetPackageI3D; set => Set(ref _winGetPackageI3D, value); }

        public int? WinGetPackageVersionI3D { get => _winGetPackageVersionI3D; set => Set(ref _winGetPackageVersionI3D, value); }

        public PatchManagementDeployableJobAssignedPackagesDTO ToDto()
        {
            return new PatchManagementDeployableJobAssignedPackagesDTO
            {
                I3D = I3D,
                JobI3D = JobI3D,
                PackageI3D = PackageI3D,
                VersionI3D = VersionI3D,
                PackagePortalI3D = PackagePortalI3D,
                VersionPortalI3D = VersionPortalI3D,
                WinGetPackageI3D = WinGetPackageI3D,
                WinGetPackageVersionI3D = WinGetPackageVersionI3D
            };
        }
    }
}
