using DocuBoard.WPF.Resources;

namespace DocuBoard.WPF.Views.Monitoring.Checks.ThirdPartyCheckInput.XmlObjectConversion.Helper
{
    /// <summary>
    /// Texts for the unit and kind codes of the 24/7 configuration, in the code order the import
    /// helper converts them ("0" to "3"); an unknown code, including null, returns an empty text.
    /// </summary>
    public static class _247Helper
    {
        public static string GetDriveSpaceLimitKindAsString(string spaceUnits)
        {
            switch (spaceUnits)
            {
                case "0": return " B";
                case "1": return " %";
                case "2": return " MB";
                case "3": return " GB";
                default: return string.Empty;
            }
        }

        public static string GetFileSizeCheeckThresholdKind(string units)
        {
            switch (units)
            {
                case "0": return " B";
                case "1": return " KB";
                case "2": return " MB";
                case "3": return " GB";
                default: return string.Empty;
            }
        }

        public static string GetPerfCounterCheckKindAsString(string type)
        {
            switch (type)
            {
                case "0": return LocalizedStrings.Prozessor;
                case "1": return LocalizedStrings.MemoryUsage;
                default: return string.Empty;
            }
        }
    }
}
