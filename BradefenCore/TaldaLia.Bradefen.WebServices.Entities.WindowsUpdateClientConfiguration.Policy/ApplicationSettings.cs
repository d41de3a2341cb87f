namespace TaldaLia.Bradefen.WebServices.Entities.WindowsUpdateClientConfiguration.Policy
{
    public static class ApplicationSettings
    {
        /// <summary>The address a Windows Update client reads from when no own update server is set.</summary>
        public const string UPDATE_SERVER_FEED_URL = "update.microsoft.com";
    }
}
