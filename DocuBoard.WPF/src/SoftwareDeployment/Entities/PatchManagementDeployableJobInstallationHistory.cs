using System;
using Bradefen.Common;
using Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler;

namespace DocuBoard.WPF.Views.SoftwareDeployment.Entities
{
    /// <summary>
    /// One download, installation or upgrade run of a job on a device.
    /// </summary>
    public class PatchManagementDeployableJobInstallationHistory
    {
        public PatchManagementDeployableJobInstallationHistory(PatchManagementDeployableJobInstallationHistoryDTO dto)
        {
            I3D = dto.I3D;
            DeviceI3D = dto.DeviceI3D;
            DownloadStatus = dto.DownloadStatus;
            DownloadEndTime = dto.DownloadEndTime;
            DownloadErrorMessage = dto.DownloadErrorMessage;
            InstallationStatus = dto.InstallationStatus;
            InstallationEndTime = dto.InstallationEndTime;
            InstallationErrorMessage = dto.InstallationErrorMessage;
            UpgradeStatus = dto.UpgradeStatus;
        }

        public int I3D { get; }

        public int DeviceI3D { get; }

        public DeployableJobDownloadType DownloadStatus { get; }

        public DateTime? DownloadEndTime { get; }

        public string DownloadErrorMessage { get; }

        public DeployableJobInstallationType InstallationStatus { get; }

        public DateTime? InstallationEndTime { get; }

        public string InstallationErrorMessage { get; }

        public DeployableJobUpgradeType UpgradeStatus { get; }
    }
}
