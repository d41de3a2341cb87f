namespace Bradefen.Interfaces.Dalrotia {
	public enum AssetManagementDalrotiaModuleState {
		NotInstalled,

		Installed
	}
}
