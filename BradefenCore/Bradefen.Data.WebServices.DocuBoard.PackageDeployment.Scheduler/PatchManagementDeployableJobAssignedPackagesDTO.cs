namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobAssignedPackagesDTO {
		public int I3D { get; set; }

		public object JobI3D { get; set; }

		public object PackageI3D { get; set; }

		public int? PackagePortalI3D { get; set; }

		public object Status { get; set; }

		public object VersionI3D { get; set; }

		public object VersionPortalI3D { get; set; }
	}
}
