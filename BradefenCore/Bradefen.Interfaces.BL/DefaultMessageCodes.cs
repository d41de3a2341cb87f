namespace Bradefen.Interfaces.BL {
	public enum DefaultMessageCodes {
		DefaultMessage,
		LoginFailed
	}
}
