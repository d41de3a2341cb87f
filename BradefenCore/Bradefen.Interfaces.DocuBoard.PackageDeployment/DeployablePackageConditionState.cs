namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public enum DeployablePackageConditionState {
		Exists,
		NotExists
	}
}
