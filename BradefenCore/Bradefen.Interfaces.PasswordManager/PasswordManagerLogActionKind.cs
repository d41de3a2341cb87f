namespace Bradefen.Interfaces.PasswordManager {
	public enum PasswordManagerLogActionKind {
		PasswordShowed,
		PasswordCopied,
		PasswordAutoTyped,
		PasswordSet,
		PasswordChanged,
		PasswordDeleted,
		Sealed,
		Unsealed,
		SealBreak,
		RemoteDesktopConnection,
		EndRdp,
		SSHConnection,
		EndSsh,
		TeamviewerConnection,
		VPNConnection,
		ExternalApplication
	}
}
