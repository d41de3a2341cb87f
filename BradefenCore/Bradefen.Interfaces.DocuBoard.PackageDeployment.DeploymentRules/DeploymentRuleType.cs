namespace Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules {
	public enum DeploymentRuleType {
		Preparation,
		Preselection,
		Deny,
		Manual,
		Allow,
		PackageSynchronization
	}
}
