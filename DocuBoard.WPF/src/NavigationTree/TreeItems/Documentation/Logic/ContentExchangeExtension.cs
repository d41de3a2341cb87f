namespace DocuBoard.WPF.Views.NavigationTree.TreeItems.Documentation.Logic
{
    /// <summary>
    /// A hidden-string table of the documentation variables: its data is not in the repository, so nothing is
    /// decoded and every entry reads as an empty string.
    /// </summary>
    internal static class ContentExchangeExtension
    {
        public static string CNO => string.Empty;
        public static string CNP => string.Empty;
        public static string CNQ => string.Empty;
        public static string CNR => string.Empty;
        public static string CNS => string.Empty;
        public static string CNT => string.Empty;
        public static string CNU => string.Empty;
        public static string CNV => string.Empty;
        public static string CNW => string.Empty;
        public static string CNX => string.Empty;
        public static string CNY => string.Empty;
        public static string CNZ => string.Empty;
        public static string CNj => string.Empty;
        public static string CNm => string.Empty;
        public static string CNo => string.Empty;
        public static string CNp => string.Empty;
        public static string CNq => string.Empty;
        public static string CNr => string.Empty;
        public static string CNs => string.Empty;
        public static string CNt => string.Empty;
        public static string CNu => string.Empty;
        public static string CNv => string.Empty;
        public static string CNw => string.Empty;
        public static string CNx => string.Empty;
        public static string CNy => string.Empty;
        public static string CNz => string.Empty;
        public static string Cmk => string.Empty;
        public static string CnA => string.Empty;
        public static string CnB => string.Empty;
        public static string CnC => string.Empty;
        public static string CnD => string.Empty;
        public static string CnE => string.Empty;
        public static string CnF => string.Empty;
        public static string CnG => string.Empty;
        public static string CnH => string.Empty;
        public static string CnI => string.Empty;
        public static string CnJ => string.Empty;
        public static string CnK => string.Empty;
        public static string CnL => string.Empty;
        public static string CnM => string.Empty;
        public static string CnN => string.Empty;
        public static string CnO => string.Empty;
        public static string CnP => string.Empty;
        public static string Cna => string.Empty;
        public static string Cnb => string.Empty;
        public static string Cnc => string.Empty;
        public static string Cnd => string.Empty;
        public static string Cne => string.Empty;
        public static string Cnf => string.Empty;
        public static string Cng => string.Empty;
        public static string Cnh => string.Empty;
        public static string Cni => string.Empty;
        public static string Cnj => string.Empty;
        public static string Cnk => string.Empty;
        public static string Cnl => string.Empty;
        public static string Cnm => string.Empty;
        public static string Cnn => string.Empty;
        public static string Cno => string.Empty;
        public static string Pn => string.Empty;
        public static string aar => string.Empty;
        public static string ah => string.Empty;
        public static string eB => string.Empty;
        public static string uB => string.Empty;
    }
}
