namespace Bradefen.BusinessLogic.DocuBoard {
	public class DeployablePackageFilter {
		public bool BradefenPortalPackages { get; set; }

		public bool LoadVersionList { get; set; }

		public object PackageI3Ds { get; set; }

		public global::System.Collections.Generic.List<int?> PortalI3Ds { get; set; }

		public bool WithHidden { get; set; }
	}
}
