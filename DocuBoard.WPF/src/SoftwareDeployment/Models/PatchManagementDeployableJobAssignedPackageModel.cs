/*
 * Holds one package assignment of a deployable job as bindable state, covering either a deployable
 * package with its version or a WinGet package with its version data. Every setter goes through
 * Caliburn.Micro's Set, which stores the value and raises PropertyChanged when it differs.
 * PackageTemplateSelector reads WinGetPackage, SelectedWinGetPackageVersion, Package and Version
 * to choose how the entry is shown.
 */
using Caliburn.Micro;
using Bradefen.Data.WebServices.DocuBoard;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Models
{
    public class PatchManagementDeployableJobAssignedPackageModel : PropertyChangedBase
    {
        /// <summary>
        /// Deployable-package case: the template selector picks the normal template only when
        /// Package and Version are both set.
        /// </summary>
        private PatchManagementDeployableJobAssignedPackages _assignedPackage;
        private DeployablePackageDTO _package;
        private DeployablePackageVersionDTO _version;
        /// <summary>
        /// WinGet case: a non-null WinGetPackage is checked before the deployable fields in the
        /// template selector, and the version is kept both as a string and as selected and latest
        /// version objects.
        /// </summary>
        private PatchManagementDeployableJobAssignedPackages _assignedWinGetPackage;
        private WinGetPackageDTO _winGetPackage;
        private string _winGetPackageVersionString;
        private WinGetPackageVersionDTO _selectedWinGetPackageVersion;
        private WinGetPackageVersionDTO _latestWinGetPackageVersion;

        public PatchManagementDeployableJobAssignedPackages AssignedPackage
        {
            get => _assignedPackage;
            set => Set(ref _assignedPackage, value);
        }

        public DeployablePackageDTO Package
        {
            get => _package;
            set => Set(ref _package, value);
        }

        public DeployablePackageVersionDTO Version
        {
            get => _version;
            set => Set(ref _version, value);
        }

        public PatchManagementDeployableJobAssignedPackages AssignedWinGetPackage
        {
            get => _assignedWinGetPackage;
            set => Set(ref _assignedWinGetPackage, value);
        }

        public WinGetPackageDTO WinGetPackage
        {
            get => _winGetPackage;
            set => Set(ref _winGetPackage, value);
        }

        public string WinGetPackageVersionString
        {
            get => _winGetPackageVersionString;
            set => Set(ref _winGetPackageVersionString, value);
        }

        public WinGetPackageVersionDTO SelectedWinGetPackageVersion
        {
            get => _selectedWinGetPackageVersion;
            set => Set(ref _selectedWinGetPackageVersion, value);
        }

        public WinGetPackageVersionDTO LatestWinGetPackageVersion
        {
            get => _latestWinGetPackageVersion;
            set => Set(ref _latestWinGetPackageVersion, value);
        }
    }
}
