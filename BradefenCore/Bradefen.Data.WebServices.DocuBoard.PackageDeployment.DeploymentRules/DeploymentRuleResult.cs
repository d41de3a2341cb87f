namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public enum DeploymentRuleResult {
		Undefined,
		Order,
		Deny
	}
}
