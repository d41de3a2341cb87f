/*
 * Flattens one installation-history entry into display values for a list: package name, version
 * text, a localized status line and the time of the shown action. The constructor takes one of two
 * paths, deployable package first and WinGet package second, and from the history's status fields
 * picks which private helper builds DisplayState. The helpers read History, so it is assigned
 * before they run. The class does not notify on change, and derived values are computed only in
 * the constructor.
 */
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard;
using Bradefen.Data.WebServices.Sales.Customers;
using TaldaLia.Bradefen.WebServices.Entities.Monitoring;
using TaldaLia.Bradefen.WebServices.Entities.WinGet;
using DocuBoard.WPF.Resources;
using DocuBoard.WPF.Views.SoftwareDeployment.Entities;
using System;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Models
{
    public class PatchManagementDeployableJobHistoryModel
    {
        public PatchManagementDeployableJobHistoryModel(PatchManagementDeployableJobInstallationHistory history, AssetManagementDeviceTreeInformationDTO device, CustomerPreviewDTO customer, DeployablePackageVersionDTO version, DeployablePackageDTO package, WinGetPackageDTO winGetPackage, WinGetPackageVersionDTO winGetPackageVersion)
        {
            History = history;
            Device = device;
            Customer = customer;
            Version = version;
            Package = package;
            WinGetPackage = winGetPackage;
            WinGetPackageVersion = winGetPackageVersion;
            // A deployable package wins when both packages are given; version is dereferenced
            // without a check, so it must be non-null whenever package is. If both packages are
            // null, PackageName, VersionString and DisplayState stay null.
            if (package != null)
            {
                PackageName = package.PackageName;
                VersionString = version.Version;
                // A download status other than None means the entry records a download, so its
                // outcome is shown; otherwise the installation outcome is.
                DisplayState = history.DownloadStatus == DeployableJobDownloadType.None ? GetInstallationStatus() : GetDownloadStatus();
            }
            else if (winGetPackage != null)
            {
                PackageName = winGetPackage.PackageName;
                // A null WinGet version shows the localized latest-version text instead of a
                // version number.
                VersionString = winGetPackageVersion != null ? winGetPackageVersion.Version : LocalizedStrings.DeploymentJobHistory_LatestVersion;
                // The check runs the other way here: with no installation status the upgrade
                // outcome is shown. Example: InstallationStatus None and UpgradeStatus Finished
                // give the upgrade-finished text; InstallationStatus Error gives the installation
                // failure text plus its message.
                DisplayState = history.InstallationStatus == DeployableJobInstallationType.None ? GetUpgradeStatus() : GetInstallationStatus();
            }
            // Runs for both paths and for neither: any download status other than None selects
            // DownloadEndTime, otherwise InstallationEndTime is used, including for WinGet
            // upgrades.
            DisplayActionDateTime = history.DownloadStatus != DeployableJobDownloadType.None ? history.DownloadEndTime : history.InstallationEndTime;
        }

        private string GetDownloadStatus()
        {
            switch (History.DownloadStatus)
            {
                case DeployableJobDownloadType.Finished:
                    return LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadErfolgreich;
                case DeployableJobDownloadType.Error:
                    // Failure text and error message are joined by one space; states other than
                    // Finished and Error give an empty string.
                    return LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_DownloadFehlgeschlagen + " " + History.DownloadErrorMessage;
                default:
                    return "";
            }
        }

        private string GetInstallationStatus()
        {
            switch (History.InstallationStatus)
            {
                case DeployableJobInstallationType.Finished:
                    return LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationErfolgreich;
                case DeployableJobInstallationType.Error:
                // Cancelled installs are shown like errors, with InstallationErrorMessage appended
                // after a space.
                case DeployableJobInstallationType.Cancelled:
                    return LocalizedStrings.RunningJobDeviceHistoryViewModel_RunningJobDeviceHistoryViewModel_InstallationFehlgeschlagen + " " + History.InstallationErrorMessage;
                default:
                    return "";
            }
        }

        private string GetUpgradeStatus()
        {
            switch (History.UpgradeStatus)
            {
                case DeployableJobUpgradeType.Finished:
                    return LocalizedStrings.DeploymentJobHistory_UpgradeFinished;
                case DeployableJobUpgradeType.Error:
                // Cancelled and NoUpdate count as finished with error; the message comes from the
                // installation error field, not an upgrade-specific one.
                case DeployableJobUpgradeType.Cancelled:
                case DeployableJobUpgradeType.NoUpdate:
                    // Unlike the other helpers, the message follows a colon and a space.
                    return LocalizedStrings.DeploymentJobHistory_UpgradeFinishedWithError + ": " + History.InstallationErrorMessage;
                default:
                    return string.Empty;
            }
        }

        public string DisplayState { get; set; }
        public DateTime? DisplayActionDateTime { get; set; }

        public PatchManagementDeployableJobInstallationHistory History { get; set; }
        public AssetManagementDeviceTreeInformationDTO Device { get; set; }
        public CustomerPreviewDTO Customer { get; set; }
        public DeployablePackageVersionDTO Version { get; set; }
        public DeployablePackageDTO Package { get; set; }
        public WinGetPackageDTO WinGetPackage { get; set; }
        public WinGetPackageVersionDTO WinGetPackageVersion { get; set; }
        public string PackageName { get; set; }
        public string VersionString { get; set; }
    }
}
