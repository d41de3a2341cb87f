using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class PackageToDeploymentRuleAssignmentDTO {
		public int I3D { get; set; }

		public int PackageI3D { get; set; }

		public DeploymentRuleCondition RuleCondition { get; set; }

		public int RuleI3D { get; set; }

		public int? VersionI3D { get; set; }
	}
}
