namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Antivirus
{
    /// <summary>
    /// What became of a detected threat (MSFT_MpThreatDetection.CurrentThreatExecutionStatusID).
    /// </summary>
    public enum ThreatAction
    {
        Unknown = 0,
        Blocked = 1,
        Allowed = 2,
        Executing = 3,
        NotExecuting = 4
    }
}
