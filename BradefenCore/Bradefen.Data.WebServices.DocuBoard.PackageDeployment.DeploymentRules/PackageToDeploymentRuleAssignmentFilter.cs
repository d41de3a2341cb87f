namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class PackageToDeploymentRuleAssignmentFilter {
		public global::System.Collections.Generic.List<int> RuleI3Ds { get; set; }
	}
}
