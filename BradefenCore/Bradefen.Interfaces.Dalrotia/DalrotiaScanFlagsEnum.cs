namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaScanFlagsEnum {
		None,
		HeuristicCloud,
		ScanCookies,
		CloudProtection,
		BrimeVanProtection,
		CloudAndBrimeVanProtection,
		ScanArchives,
		ScanBootSector
	}
}
