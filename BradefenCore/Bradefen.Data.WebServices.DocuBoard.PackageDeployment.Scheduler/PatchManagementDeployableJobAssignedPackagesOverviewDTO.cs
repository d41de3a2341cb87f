namespace Bradefen.Data.WebServices.DocuBoard.PackageDeployment.Scheduler {
	public class PatchManagementDeployableJobAssignedPackagesOverviewDTO {
		public int I3D { get; set; }

		public int JobI3D { get; set; }

		public int? PackageI3D { get; set; }

		public string PackageName { get; set; }

		public int? PackagePortalI3D { get; set; }

		public global::Bradefen.Common.StatusType Status { get; set; }

		public int? VersionI3D { get; set; }

		public string VersionName { get; set; }

		public int? VersionPortalI3D { get; set; }

		public int? WinGetPackageI3D { get; set; }

		public int? WinGetVersionI3D { get; set; }
	}
}
