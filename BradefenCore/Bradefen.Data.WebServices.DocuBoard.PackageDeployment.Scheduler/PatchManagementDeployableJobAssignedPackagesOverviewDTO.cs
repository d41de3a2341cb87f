namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobAssignedPackagesOverviewDTO {
		public int I3D { get; set; }

		public object JobI3D { get; set; }

		public object PackageI3D { get; set; }

		public string PackageName { get; set; }

		public int? PackagePortalI3D { get; set; }

		public global::Bradefen.Common.StatusType Status { get; set; }

		public object VersionI3D { get; set; }

		public string VersionName { get; set; }

		public int? VersionPortalI3D { get; set; }
	}
}
