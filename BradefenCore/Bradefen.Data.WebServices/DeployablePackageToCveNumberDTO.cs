namespace Bradefen.Data.WebServices {
	public class DeployablePackageToCveNumberDTO {
		public string CveNumber { get; set; }

		public int I3D { get; set; }

		public int PackageI3D { get; set; }

		public int? PackagePortalI3D { get; set; }

		public int VersionI3D { get; set; }

		public int? VersionPortalI3D { get; set; }
	}
}
