namespace DocuBoard.WPF.Converter
{
    // The hidden string table (ProtectedStrings) that the Dalrotia converter compares with is not in
    // the repository: nothing is decoded and every accessor reads as an empty string.
    internal static class ProtectedStrings
    {
        public static string AllFilesDescription() => string.Empty;
        public static string AutomaticDescription() => string.Empty;
        public static string BlockDescription() => string.Empty;
        public static string DeleteDescription() => string.Empty;
        public static string DenyAccessDescription() => string.Empty;
        public static string DoNotScanMailsDescription() => string.Empty;
        public static string ExtendedDescription() => string.Empty;
        public static string HighDescription() => string.Empty;
        public static string IgnoreDescription() => string.Empty;
        public static string InteractiveDescription() => string.Empty;
        public static string IsolateDescription() => string.Empty;
        public static string LowDescription() => string.Empty;
        public static string MediumDescription() => string.Empty;
        public static string NoDescription() => string.Empty;
        public static string NormalDescription() => string.Empty;
        public static string OffDescription() => string.Empty;
        public static string OverwriteAndDeleteDescription() => string.Empty;
        public static string QuarantineDescription() => string.Empty;
        public static string RenameDescription() => string.Empty;
        public static string RepairDescription() => string.Empty;
        public static string ScanImapAndPop3Description() => string.Empty;
        public static string ScanImapOnlyDescription() => string.Empty;
        public static string ScanIncomingAndOutgoingMailsDescription() => string.Empty;
        public static string ScanIncomingMailsOnlyDescription() => string.Empty;
        public static string ScanIncomingPop3AndOutgoingMailsDescription() => string.Empty;
        public static string ScanOutgoingMailsOnlyDescription() => string.Empty;
        public static string ScanPop3OnlyDescription() => string.Empty;
        public static string SmartFileSelectionDescription() => string.Empty;
        public static string TerminalServerModeServerOnlyDescription() => string.Empty;
    }
}
