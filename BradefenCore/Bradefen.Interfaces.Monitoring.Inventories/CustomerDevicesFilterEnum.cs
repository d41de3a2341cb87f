namespace Bradefen.Interfaces.Monitoring.Inventories {
	public enum CustomerDevicesFilterEnum {
		DeviceName,
		Manufacturer,
		User,
		AntivirusProgram,
		CPU,
		GPU,
		OSVersion,
		RAM,
		Model,
		InstallationDate,
		Windows11Upgrade
	}
}
