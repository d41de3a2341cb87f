namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.ActiverDirectory.AssetManagement
{
    public class AdTrustDirection
    {
    }
}
