namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class DeploymentRuleFilter {
		public object CustomerI3Ds { get; set; }

		public bool IsTemplate { get; set; }

		public object RuleI3Ds { get; set; }
	}
}
