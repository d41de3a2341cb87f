namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageVersionFilter {
		public object PackageI3Ds { get; set; }

		public object PackageVersionI3Ds { get; set; }

		public object PackageVersionPortalI3Ds { get; set; }
	}
}
