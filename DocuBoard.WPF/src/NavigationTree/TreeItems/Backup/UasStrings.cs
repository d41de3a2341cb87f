namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Backup
{
    /// <summary>
    /// Field keys of the backup job grid: the properties of its rows (BackupGroupedTreeItemViewModel.Data)
    /// that the columns show. The short-named entries are hidden strings whose table is not in
    /// the repository: nothing is decoded and they read as empty strings.
    /// </summary>
    internal static class UasStrings
    {
        public const string Name = "Name";
        public const string TechnischerJobName = "JobId";
        public const string BenutzerkontoStatus = "Status";
        public const string Auftragsfehler = "ErrorReason";
        public const string Meldung = "AdditionalInformation";
        public static string iw => string.Empty;
        public static string cy => string.Empty;
        public static string aD => string.Empty;
        public static string aa => string.Empty;
    }
}
