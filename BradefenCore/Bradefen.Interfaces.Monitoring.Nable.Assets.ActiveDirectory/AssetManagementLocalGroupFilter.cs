namespace Bradefen.Interfaces.Monitoring.Nable.Assets.ActiveDirectory {
	public class AssetManagementLocalGroupFilter {
		public global::System.Collections.Generic.List<int> CustomerI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> DeviceI3Ds { get; set; }

		public global::System.Collections.Generic.List<int> NotContainsI3Ds { get; set; }
	}
}
