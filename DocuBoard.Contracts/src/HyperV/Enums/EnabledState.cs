/*
 * Enabled-state codes with gaps, 0 to 6 and then 32768 to 32777; casting an unlisted number such
 * as 1 yields an unnamed value.
 */
namespace DocuBoard.Contracts.HyperV.Enums
{
    /// <summary>
    /// EnabledState Enums
    /// </summary>
    public enum EnabledState
    {
        Unknown = 0,
        Enabled = 2,
        Disabled = 3,
        EnabledButOffline = 6,
        Paused = 32768,
        Suspended = 32769,
        Starting = 32770,
        Snapshotting = 32771,
        Saving = 32773,
        Stopping = 32774,
        Pausing = 32776,
        Resuming = 32777
    }
}
