namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogSeverityCountObject {
		public global::System.Collections.Generic.List<AssetManagementEventlogHourCount> HourWithCount { get; set; }

		public AssetManagementEventSeverityType Severity { get; set; }
	}
}
