namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum UpdateInstallationJobStateEnum {
		New,
		Waiting,
		Failed,
		Pending,
		Error,
		Install,
		InstallationFailed,
		Installed,
		Enqueued,
		Idle
	}
}
