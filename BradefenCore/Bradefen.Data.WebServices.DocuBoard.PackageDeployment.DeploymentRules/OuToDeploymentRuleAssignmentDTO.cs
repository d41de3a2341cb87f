using System;
using Bradefen.Interfaces.DocuBoard.PackageDeployment.DeploymentRules;

namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.DeploymentRules {
	public class OuToDeploymentRuleAssignmentDTO {
		public Guid? AdOuGuid { get; set; }

		public int? CustomOuI3D { get; set; }

		public int I3D { get; set; }

		public DeploymentRuleOuType OuType { get; set; }

		public int RuleI3D { get; set; }
	}
}
