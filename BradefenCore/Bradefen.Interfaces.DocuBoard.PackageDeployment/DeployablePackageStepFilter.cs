namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class DeployablePackageStepFilter {
		public global::System.Collections.Generic.List<int> PackageVersionI3Ds { get; set; }
	}
}
