namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public enum GDataWebContentControlWhitelistRequestStatus
    {
        Open,
        Approved,
        Rejected
    }
}
