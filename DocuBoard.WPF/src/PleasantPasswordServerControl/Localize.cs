namespace DocuBoard.WPF.Views
{
    /// <summary>
    /// Texts of the password-server control.
    /// </summary>
    public static class Localize
    {
        public static string CredentialManaging_AddCredential_New_crazy_Credential => "Neue Zugangsdaten";
        public static string CredentialManaging_GetPassword_Fehler_bei_der_Abfrage_des_Passworts => "Fehler bei der Abfrage des Passworts";
        public static string PleasantPasswordServerSettings_TheSetServerisInvalid => "Der angegebene Server ist ungültig.";
        public static string PleasantPasswordServerSettings_TheSetUsernameisInvalid => "Der angegebene Benutzername ist ungültig.";
        public static string PleasantPasswordServerSettings_ThePasswordIsInvalid => "Das angegebene Passwort ist ungültig.";
        public static string PleasantPasswordServerSettings_ThePortIsInvalid => "Der angegebene Port ist ungültig.";
    }
}
