using Bradefen.Common;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobInstallationHistoryDTO {
		public global::System.DateTime? DownloadEndTime { get; set; }

		public string DownloadErrorMessage { get; set; }

		public DeployableJobDownloadType DownloadStatus { get; set; }

		public global::System.DateTime? InstallationEndTime { get; set; }

		public string InstallationErrorMessage { get; set; }

		public DeployableJobInstallationType InstallationStatus { get; set; }

		public int I3D { get; set; }

		public int JobI3D { get; set; }

		public int DeviceI3D { get; set; }

		public int? VersionI3D { get; set; }

		public int? VersionPortalI3D { get; set; }

		public int? WinGetPackageI3D { get; set; }

		public int? WinGetPackageVersionI3D { get; set; }

		public DeployableJobUpgradeType UpgradeStatus { get; set; }
	}
}
