namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.Domains
{
    public class ADTrustKind
    {
    }
}
