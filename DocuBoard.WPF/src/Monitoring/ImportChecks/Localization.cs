namespace DocuBoard.WPF.Views.Monitoring.ImportChecks
{
    /// <summary>
    /// Texts of the check import's customer tree.
    /// </summary>
    internal static class Localization
    {
        public const string CustomersWithoutSite = "Ohne Standort";
    }
}
