namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class PatchManagementDeployableJobAssignedPackagesFilter {
		public global::System.Collections.Generic.List<int> DeployableJobI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public bool OverwriteWithLatestPackageVersion { get; set; }

		public object Status { get; set; }
	}
}
