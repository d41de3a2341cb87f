namespace Bradefen.Interfaces.DocuBoard.Device {
	public enum WindowsUpdateSpecialProductSettingsEnum {
		ConfigureVersion,
		Standard,
		KeineAktion,
		Zulassen,
		Ignorieren,
		Manuell,
		InstallPatchAsap,
		Always,
		Never,
		Turn,
		NotInstalledCategoryName
	}
}
