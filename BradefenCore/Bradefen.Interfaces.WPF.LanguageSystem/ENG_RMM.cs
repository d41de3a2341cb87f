namespace Bradefen.Interfaces.WPF.LanguageSystem {
	/// <summary>Ids of the English RMM texts.</summary>
	public enum ENG_RMM {
		SYSTEM_EVENTLOG,
		SYSTEM_HARD_DRIVE_C
	}
}
