namespace Bradefen.Common {
	public enum DeployableJobDownloadType {
		None,
		Finished,
		Error,
		Success
	}
}
