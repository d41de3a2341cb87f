namespace Bradefen.Interfaces.RMMMonitoring {
	public enum AssetManagementThirdPartyImportTypeSpecification {
		Monitor,
		Config247,
		ConfigDSC,
		Config247ST
	}
}
