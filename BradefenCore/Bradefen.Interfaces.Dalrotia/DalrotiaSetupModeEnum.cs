namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaSetupModeEnum {
		Install,
		Repair,
		Uninstall,
		Uninstaller
	}
}
