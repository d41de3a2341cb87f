namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory
{
    public enum ADSiteLinkTransportType
    {
    }
}
