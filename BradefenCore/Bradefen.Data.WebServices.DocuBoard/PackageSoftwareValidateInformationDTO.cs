namespace Bradefen.Data.WebServices.DocuBoard {
	public class PackageSoftwareValidateInformationDTO {
		public string DisplayName { get; set; }

		public object DisplayVersion { get; set; }

		public int I3D { get; set; }
	}
}
