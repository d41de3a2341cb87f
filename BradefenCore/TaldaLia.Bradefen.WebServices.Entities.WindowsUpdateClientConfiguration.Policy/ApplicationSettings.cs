namespace TaldaLia.Bradefen.WebServices.Entities.WindowsUpdateClientConfiguration.Policy
{
    public enum ApplicationSettings
    {
        UPDATE_SERVER_FEED_URL
    }
}
