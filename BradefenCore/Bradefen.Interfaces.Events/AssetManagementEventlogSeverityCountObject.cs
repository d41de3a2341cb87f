namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogSeverityCountObject {
		public global::System.Collections.Generic.List<object> HourWithCount { get; set; }

		public AssetManagementEventSeverityType Severity { get; set; }
	}
}
