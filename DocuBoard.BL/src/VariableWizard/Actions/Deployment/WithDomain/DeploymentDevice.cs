using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using DocuBoard.BL.VariableWizard.WizardData.Deployment.Version;
using DocuBoard.Common.Extensions;
using DevExpress.Mvvm;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Input;

using global::Bradefen.Data.WebServices.Monitoring;
using global::Bradefen.Data.WebServices.DocuBoard;
using global::Bradefen.Interfaces.DocuBoard.PackageDeployment;

namespace DocuBoard.BL.VariableWizard.Actions.Deployment.WithDomain
{
    using Caliburn.Micro;

    /// <summary>
    /// The deployment device.
    /// </summary>
    [DataContract]
    public class DeploymentDevice : PropertyChangedBase
    {
        private ObservableCollection<VersionViewModel> _packagesVersionsToInstall;

        private List<VersionViewModel> _installedPackageVersions;

        private List<AssetManagementApplicationShortDTO> _applicationList;

        private AssetManagementOSDTO _deviceOs;

        private bool? _isOnline;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeploymentDevice"/> class.
        /// </summary>
        /// <param name="i3D">
        /// The device I3D.
        /// </param>
        /// <param name="shortname">
        /// The short device name.
        /// </param>
        /// <param name="deviceClass">
        /// The device Type.
        /// </param>
        /// <param name="isSystemCrawlerInstalled">
        /// The flag whether the device has a system crawler installed
        /// </param>
        public DeploymentDevice(int i3D, string shortname, string deviceClass, List<AssetManagementApplicationShortDTO> applications, bool isSystemCrawlerInstalled)
        {
            // DeviceClass and IsSystemCrawlerInstalled are get-only, so they can only be set here.
            this.I3D = i3D;
            this.ShortName = shortname;
            this.DeviceClass = deviceClass;
            this.IsSystemCrawlerInstalled = isSystemCrawlerInstalled;
            // Stored as given. UpdateInstalledPackageVersions enumerates it, so it must not be
            // null by then.
            this.ApplicationList = applications;
            // Both lists start empty, so adding installed versions and undoing queued ones work
            // without null checks.
            this.InstalledPackageVersions = new List<VersionViewModel>();
            this.PackagesVersionsToInstall = new ObservableCollection<VersionViewModel>();
            this.InitializeCommands();
        }

        /// <summary>
        /// Gets the undo install version command.
        /// </summary>
        public ICommand UndoInstallVersionCommand { get; private set; }

        /// <summary>
        /// Gets a value indicating if this device has a system crawlder installed
        /// </summary>
        [DataMember]
        public bool? IsSystemCrawlerInstalled { get; }

        /// <summary>
        /// The device Type.
        /// </summary>
        [DataMember]
        public string DeviceClass { get; }

        [DataMember]
        public AssetManagementOSDTO DeviceOs
        {
            get
            {
                return this._deviceOs;
            }

            set
            {
                this._deviceOs = value;
                this.NotifyOfPropertyChange(() => this.DeviceOs);
            }
        }

        /// <summary>
        /// The device i3D.
        /// </summary>
        [DataMember]
        public int I3D { get; set; }

        /// <summary>
        /// The Device Hostname or IP
        /// </summary>
        [DataMember]
        public string ShortName { get; set; }

        [DataMember]
        public bool? IsOnline
        {
            get
            {
                return _isOnline;
            }

            set
            {
                this._isOnline = value;
                NotifyOfPropertyChange(() => this.IsOnline);
            }
        }

        /// <summary>
        /// The device's exes
        /// </summary>
        [DataMember]
        public List<AssetManagementApplicationShortDTO> ApplicationList
        {
            get
            {
                return _applicationList;
            }

            set
            {
                _applicationList = value;
                NotifyOfPropertyChange(() => ApplicationList);
            }
        }

        /// <summary>
        /// The installed versions.
        /// </summary>
        [DataMember]
        public List<VersionViewModel> InstalledPackageVersions
        {
            get
            {
                return this._installedPackageVersions;
            }

            set
            {
                this._installedPackageVersions = value;
                this.NotifyOfPropertyChange(() => this.InstalledPackageVersions);
            }
        }

        /// <summary>
        /// The packages versions to install.
        /// </summary>
        [DataMember]
        public ObservableCollection<VersionViewModel> PackagesVersionsToInstall
        {
            get
            {
                return _packagesVersionsToInstall;
            }

            set
            {
                this._packagesVersionsToInstall = value;
                NotifyOfPropertyChange(() => PackagesVersionsToInstall);
            }
        }

        /// <summary>
        /// Gets or sets the Version of the software package that is present on the device.
        /// </summary>
        [DataMember]
        public string CurrentSoftwareVersion { get; set; }

        /// <summary>
        /// Initializes the commands.
        /// </summary>
        private void InitializeCommands()
        {
            this.UndoInstallVersionCommand = new DelegateCommand<VersionViewModel>(this.UndoInstallVersion);
        }

        /// <summary>
        /// The undo install version.
        /// </summary>
        /// <param name="version">
        /// The version.
        /// </param>
        private void UndoInstallVersion(VersionViewModel version)
        {
            // Removes the first equal entry. Nothing happens if the version is not queued.
            this.PackagesVersionsToInstall.Remove(version);
        }

        /// <summary>
        /// Updates the list of installed versions.
        /// </summary>
        /// <param name="allVersions">
        /// The all versions.
        /// </param>
        public void UpdateInstalledPackageVersions(List<VersionViewModel> allVersions)
        {
            // This only appends and never clears, so calling it again adds the same matches a
            // second time.
            foreach (var version in allVersions)
            {
                foreach (var validateInformation in version.ValidateInformations)
                {
                    // The display name must match exactly, and the version's architecture must be
                    // compatible with the application's bitness (64-bit if Is64Bit, otherwise
                    // 32-bit).
                    var applications = this.ApplicationList.Where(
                        x => x.DisplayName == validateInformation.DisplayName
                             && version.Architecture.ArchitectureCompatibleWith(
                                 x.Is64Bit ? DeployableVersionArchitecture.Architecture64bit : DeployableVersionArchitecture.Architecture32bit))
                        .ToList();

                    foreach (var application in applications)
                    {
                        // This is an exact string comparison, so "1.2" and "1.2.0" differ and
                        // produce a placeholder.
                        if (application.Version == validateInformation.DisplayVersion)
                        {
                            this.InstalledPackageVersions.Add(version);
                        }
                        else
                        {
                            // add a "fake" deployable package version to represent this version even if there is not package for this version
                            var fakePackageVersion = new VersionViewModel(new DeployablePackageVersionDTO())
                            {
                                Version = application.Version,
                                IsAvailable = false,
                                PackageI3D = version.PackageI3D,
                                PackageID = application.DisplayName,
                                Architecture = application.Is64Bit ? DeployableVersionArchitecture.Architecture64bit : DeployableVersionArchitecture.Architecture32bit,
                            };
                            // The placeholder keeps the matched version's PackageI3D but is marked
                            // unavailable. One application can add several entries if it matches
                            // several validate informations.
                            this.InstalledPackageVersions.Add(fakePackageVersion);
                        }
                    }
                }
            }
        }
    }
}
