namespace Bradefen.Interfaces.Monitoring.AssetManagement {
	public class AssetManagementCustomerSiteCredentialFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }

		public object Kind { get; set; }

		public bool OnlyActive { get; set; }
	}
}
