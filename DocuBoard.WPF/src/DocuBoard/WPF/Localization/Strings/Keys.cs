namespace DocuBoard.WPF.Localization.Strings.WPF.Localization
{
    /// <summary>
    /// Texts of the monitoring list dashboard's delete and edit notices.
    /// </summary>
    public static class Keys
    {
        public const string DeleteElementsQuestion = "Wollen Sie die ausgewählten Elemente wirklich löschen?";

        public const string Confirmation = "Bestätigung";

        public const string Error = "Fehler";

        public const string BundleNoManualDeleteNotice = "Checks aus einem Checkpaket können nicht einzeln gelöscht werden.";

        public const string CheckFromBundleNoEditNotice = "Checks aus einem Checkpaket können nicht einzeln bearbeitet werden.";
    }
}
