namespace Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules {
	public class DeploymentRuleDTO {
	}
}
