namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobAssignedPackagesDTO {
		public int I3D { get; set; }

		public int JobI3D { get; set; }

		public int? PackageI3D { get; set; }

		public int? PackagePortalI3D { get; set; }

		public object Status { get; set; }

		public int? VersionI3D { get; set; }

		public int? VersionPortalI3D { get; set; }

		public int? WinGetPackageI3D { get; set; }

		public int? WinGetPackageVersionI3D { get; set; }
	}
}
