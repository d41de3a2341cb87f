namespace Bradefen.Interfaces.RMMMonitoring {
	public enum AssetManagementThirdPartyImportType {
		Agent
	}
}
