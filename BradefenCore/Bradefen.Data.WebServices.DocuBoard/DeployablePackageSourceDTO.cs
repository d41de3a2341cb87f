namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageSourceDTO {
		public int I3D { get; set; }

		public object Kind { get; set; }

		public string Password { get; set; }

		public string Path { get; set; }

		public object Priority { get; set; }

		public bool Readonly { get; set; }

		public string Username { get; set; }
	}
}
