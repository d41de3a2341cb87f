namespace Bradefen.Data.WebServices.DocuBoard {
	public class DeployablePackageVersionEulaFilter {
		public global::System.Collections.Generic.List<int> VersionI3DList { get; set; }

		public global::System.Collections.Generic.List<int> VersionPortalI3DList { get; set; }
	}
}
