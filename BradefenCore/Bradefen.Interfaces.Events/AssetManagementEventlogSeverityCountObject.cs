namespace Bradefen.Interfaces.Events {
	public class AssetManagementEventlogSeverityCountObject {
		public AssetManagementEventSeverityType Severity { get; set; }
	}
}
