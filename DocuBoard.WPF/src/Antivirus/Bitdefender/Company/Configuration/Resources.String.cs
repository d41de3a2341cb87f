namespace DocuBoard.WPF.Views.Antivirus.Bitdefender.Company.Configuration
{
    // The hidden string table (Resources.String) that the company settings read is not in the
    // repository: nothing is decoded and every accessor reads as an empty string. It stands in
    // this namespace so that its name String does not hide System.String in other files.
    internal static class Resources
    {
        internal static class String
        {
            public static string al => string.Empty;
            public static string aY => string.Empty;
            public static string bb => string.Empty;
            public static string bc => string.Empty;
            public static string bd => string.Empty;
            public static string be => string.Empty;
            public static string cb => string.Empty;
        }
    }
}
