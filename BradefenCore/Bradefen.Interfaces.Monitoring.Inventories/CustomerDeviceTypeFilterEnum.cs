namespace Bradefen.Interfaces.Monitoring.Inventories {
	public enum CustomerDeviceTypeFilterEnum {
		All,
		Client,
		Server
	}
}
