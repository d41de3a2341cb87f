namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageTagDTO {
		public int PackageI3D { get; set; }

		public string Tag { get; set; }
	}
}
