namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    /// <summary>
    /// A detected threat's severity as Windows Defender numbers it (MSFT_MpThreat.SeverityID).
    /// </summary>
    public enum ThreatSeverity
    {
        Unknown = 0,
        Low = 1,
        Moderate = 2,
        High = 4,
        Severe = 5
    }
}
