namespace DocuBoard.WPF.Views.Settings.PrinterCounterReading
{
    /// <summary>
    /// Search terms of the printer-counter settings page.
    /// </summary>
    public static class ResourceTagConstants
    {
        public const string SETTINGRESOURCE_TAG_MODEL = "Druckermodell";
        public const string SETTINGRESOURCE_TAG_CONFIG = "Druckerkonfiguration";
        public const string SETTINGRESOURCE_TAG_COUNTER = "Zählerstand";
    }
}
