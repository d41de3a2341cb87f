namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class PatchManagementDeployableJobAssignedObjectFilter {
		public global::System.Collections.Generic.List<int> I3Ds { get; set; }

		public global::System.Collections.Generic.List<int> JobI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> ObjectI3Ds { get; set; }

		public object ObjectType { get; set; }
	}
}
