namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public enum RunningJobDeviceHistoryState {
		NotRunning,
		DownloadSuccess,
		DownloadFailed,
		InstallationSuccess,
		InstallationFailed
	}
}
