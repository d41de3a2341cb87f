namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public enum DeployablePackagePSVersion {
	}
}
