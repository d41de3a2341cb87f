namespace Bradefen.Common {
	public enum DeployableJobInstallationType {
		None,
		Finished,
		Error,
		Cancelled,
		Success
	}
}
