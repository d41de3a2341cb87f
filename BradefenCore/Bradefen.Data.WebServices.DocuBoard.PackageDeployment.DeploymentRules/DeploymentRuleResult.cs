namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class DeploymentRuleResult {
		public static DeploymentRuleResult Order { get; set; }

		public static DeploymentRuleResult Undefined { get; set; }
	}
}
