namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    /// <summary>
    /// A detected threat's type as Windows Defender numbers it (MSFT_MpThreat.TypeID).
    /// </summary>
    public enum ThreatType
    {
        KnownBad = 0,
        Behavior = 1,
        Unknown = 2,
        KnownGood = 3,
        NRI = 4
    }
}
