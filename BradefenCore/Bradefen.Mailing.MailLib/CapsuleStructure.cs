namespace Bradefen.Mailing.MailLib {
	public static class CapsuleStructure {
		/// <summary>
		/// File dialog filter for all files.
		/// </summary>
		public const string All_Types_Files = "Alle Dateien (*.*)|*.*";
	}
}
