namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageSourceDTO {
		public int I3D { get; set; }

		public global::Bradefen.Data.Entities.DocuBoard.DeployablePackageSourceKind Kind { get; set; }

		public string Password { get; set; }

		public string Path { get; set; }

		public int Priority { get; set; }

		public bool Readonly { get; set; }

		public string Username { get; set; }
	}
}
