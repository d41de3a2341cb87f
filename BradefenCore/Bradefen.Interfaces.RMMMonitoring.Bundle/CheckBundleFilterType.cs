namespace Bradefen.Interfaces.RMMMonitoring.Bundle {
	public enum CheckBundleFilterType {
		IsEqual,
		Contains,
		StartsWith,
		EndsWith,
		String,
		DeviceEquals
	}
}
