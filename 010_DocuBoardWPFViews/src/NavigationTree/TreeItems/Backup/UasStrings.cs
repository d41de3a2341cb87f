namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Backup
{
    /// <summary>
    /// Field keys of the backup job grid. The short-named entries are hidden strings whose table is not in
    /// the repository: nothing is decoded and they read as empty strings.
    /// </summary>
    internal static class UasStrings
    {
        public const string Name = "Name";
        public const string TechnischerJobName = "TechnischerJobName";
        public const string BenutzerkontoStatus = "BenutzerkontoStatus";
        public const string Auftragsfehler = "Auftragsfehler";
        public const string Meldung = "Meldung";
        public static string iw => string.Empty;
        public static string cy => string.Empty;
        public static string aD => string.Empty;
        public static string aa => string.Empty;
    }
}
