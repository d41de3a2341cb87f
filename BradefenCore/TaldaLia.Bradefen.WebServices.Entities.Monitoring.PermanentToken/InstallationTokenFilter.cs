namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.PermanentToken
{
    public class InstallationTokenFilter
    {
    }
}
