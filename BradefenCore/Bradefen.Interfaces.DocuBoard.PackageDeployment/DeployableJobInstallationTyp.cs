namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public enum DeployableJobInstallationTyp {
		PackageTyp,
		SelectedVersion,
		LatestOnly
	}
}
