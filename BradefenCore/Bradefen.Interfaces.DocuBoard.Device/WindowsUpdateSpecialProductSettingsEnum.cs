namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum WindowsUpdateSpecialProductSettingsEnum {
		ConfigureVersion,
		InstallPatchAsap,
		NotInstalledCategoryName,
		KeineAktion,
		Zulassen,
		Ignorieren,
		Manuell,
		Standard,
		Always,
		Never,
		Turn
	}
}
