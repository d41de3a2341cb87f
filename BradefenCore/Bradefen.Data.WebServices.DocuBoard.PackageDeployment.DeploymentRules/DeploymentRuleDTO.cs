using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class DeploymentRuleDTO {
		public int CustomerI3D { get; set; }

		public bool EverySoftware { get; set; }

		public bool ForServers { get; set; }

		public bool ForWorkstations { get; set; }

		public int I3D { get; set; }

		public bool IsTemplate { get; set; }

		public string Name { get; set; }

		public DeploymentRuleType RuleType { get; set; }

		public int SortOrder { get; set; }
	}
}
