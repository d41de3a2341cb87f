namespace Bradefen.Interfaces.DocuBoard.PackageDeployment {
	public class PatchManagementDeployableJobAssignedObjectFilter {
		public global::System.Collections.Generic.List<object> I3Ds { get; set; }

		public object JobI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> ObjectI3Ds { get; set; }

		public object ObjectType { get; set; }
	}
}
