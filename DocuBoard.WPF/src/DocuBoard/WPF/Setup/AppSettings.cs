using System.Configuration;

namespace DocuBoard.WPF.Setup
{
    /// <summary>
    /// Values of the application's configuration file (appSettings).
    /// </summary>
    public static class AppSettings
    {
        public static string AzureAdClientSecret => ConfigurationManager.AppSettings["AzureAdClientSecret"];
    }
}
