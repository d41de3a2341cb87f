namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    public enum ThreatTaskStatus
    {
        Pending,
        Done,
        ManualDesision,
        None
    }
}
