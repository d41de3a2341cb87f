namespace Bradefen.Interfaces.Dalrotia {
	public enum DalrotiaHazardCategoryEnum {
		DIALER,
		ADSPYWARE,
		ADWARE,
		APPL,
		BACKDOOR,
		GAMES,
		HIDDEN_EXT,
		JOKE,
		HOAX,
		PHISHING,
		PFS,
		SPR,
		NONE
	}
}
