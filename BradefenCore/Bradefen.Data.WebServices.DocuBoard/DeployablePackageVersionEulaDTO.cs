namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageVersionEulaDTO {
		public string Eula { get; set; }

		public int I3D { get; set; }

		public int? PortalI3D { get; set; }
	}
}
