namespace Bradefen.Interfaces.Monitoring.Nable.Assets {
	public class AssetManagementSNMPDetailFilter {
		public global::System.Collections.Generic.List<int?> CustomerI3Ds { get; set; }

		public object CustomerSiteI3Ds { get; set; }

		public object DeviceTypes { get; set; }

		public global::System.Collections.Generic.List<int> I3Ds { get; set; }
	}
}
