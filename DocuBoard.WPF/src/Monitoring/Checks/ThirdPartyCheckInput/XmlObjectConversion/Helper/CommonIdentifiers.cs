namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Helper
{
    /// <summary>
    /// Values of the third-party configurations that the import compares against, and the unit
    /// texts it shows for them. The unit codes follow the order of the size switches (0 to 3).
    /// </summary>
    public static class CommonIdentifiers
    {
        public const string NoAvProduct = "none";
        public const string ActiveStatus = "1";
        public const string MB = "0";
        public const string GB = "1";
        public const string TB = "2";
        public const string PB = "3";
        public const string MBThresholdKind = " MB";
        public const string GBThresholdKind = " GB";
        public const string TBThresholdKind = " TB";
        public const string PBThresholdKind = " PB";
    }
}
