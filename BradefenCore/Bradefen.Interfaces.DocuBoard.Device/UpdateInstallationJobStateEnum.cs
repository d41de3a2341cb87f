namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum UpdateInstallationJobStateEnum {
		New,
		Waiting,
		Failed,
		Pending,
		Installed,
		Enqueued,
		Install,
		InstallationFailed,
		Error,
		Idle
	}
}
