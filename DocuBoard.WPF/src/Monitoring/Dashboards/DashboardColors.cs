namespace DocuBoard.WPF.Views.Monitoring.Dashboards
{
    /// <summary>
    /// Colours of the check result charts, as colour strings.
    /// </summary>
    public static class DashboardColors
    {
        public const string Success = "#2ECC71";
        public const string Warning = "#FFFFFF00";
        public const string Error = "#E74C3C";
        public const string NotApplicable = "#FFBDBDBD";
        public const string HarddriveFree = "#FF6AB577";
        public const string HarddriveUsed = "#FFFF5050";
    }
}
