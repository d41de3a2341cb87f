using Bradefen.Common;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobInstallationHistoryDTO {
		public object DownloadEndTime { get; set; }

		public string DownloadErrorMessage { get; set; }

		public DeployableJobDownloadType DownloadStatus { get; set; }

		public object InstallationEndTime { get; set; }

		public string InstallationErrorMessage { get; set; }

		public DeployableJobInstallationType InstallationStatus { get; set; }
	}
}
