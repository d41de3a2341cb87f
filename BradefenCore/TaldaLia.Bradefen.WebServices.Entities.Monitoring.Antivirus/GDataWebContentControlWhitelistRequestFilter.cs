namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class GDataWebContentControlWhitelistRequestFilter
    {
        public object Status { get; set; }
    }
}
