namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public enum ThreatTask
    {
        Deleted,
        Trusted,
        Delete,
        Release,
        Remove,
        Restore
    }
}
