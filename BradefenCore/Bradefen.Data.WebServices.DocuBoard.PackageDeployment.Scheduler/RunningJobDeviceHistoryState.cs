namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class RunningJobDeviceHistoryState {
		public static RunningJobDeviceHistoryState DownloadFailed { get; set; }

		public static RunningJobDeviceHistoryState DownloadSuccess { get; set; }

		public static RunningJobDeviceHistoryState InstallationFailed { get; set; }

		public static RunningJobDeviceHistoryState InstallationSuccess { get; set; }

		public static RunningJobDeviceHistoryState NotRunning { get; set; }
	}
}
