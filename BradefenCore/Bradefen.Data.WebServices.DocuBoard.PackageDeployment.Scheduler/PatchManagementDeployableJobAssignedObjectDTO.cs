namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobAssignedObjectDTO {
		public int I3D { get; set; }

		public int JobI3D { get; set; }

		public int ObjectI3D { get; set; }

		public global::Bradefen.Interfaces.DocuBoard.PackageDeployment.DeployableJobAssignedObjectType ObjectType { get; set; }
	}
}
