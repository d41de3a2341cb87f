namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public class GDataWebContentControlWhitelistRequestFilter
    {
        public GDataWebContentControlWhitelistRequestStatus Status { get; set; }
    }
}
