namespace Bradefen.Common {
	public enum DeployableJobUpgradeType {
		None,
		Finished,
		Error,
		Cancelled,
		NoUpdate,
		NothingToUpgrade,
		AlreadyLatestVersionInstalled
	}
}
