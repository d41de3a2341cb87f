namespace Bradefen.Interfaces.PasswordManager {
	public class PasswordManagerLogActionKind {
		public static PasswordManagerLogActionKind EndRdp { get; set; }

		public static PasswordManagerLogActionKind EndSsh { get; set; }

		public static object ExternalApplication { get; set; }

		public static PasswordManagerLogActionKind PasswordAutoTyped { get; set; }

		public static object PasswordChanged { get; set; }

		public static PasswordManagerLogActionKind PasswordCopied { get; set; }

		public static object PasswordDeleted { get; set; }

		public static object PasswordSet { get; set; }

		public static PasswordManagerLogActionKind PasswordShowed { get; set; }

		public static object RemoteDesktopConnection { get; set; }

		public static object SSHConnection { get; set; }

		public static PasswordManagerLogActionKind SealBreak { get; set; }

		public static PasswordManagerLogActionKind Sealed { get; set; }

		public static object TeamviewerConnection { get; set; }

		public static PasswordManagerLogActionKind Unsealed { get; set; }

		public static object VPNConnection { get; set; }
	}
}
