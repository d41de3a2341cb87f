namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class OuToDeploymentRuleAssignmentFilter {
	}
}
