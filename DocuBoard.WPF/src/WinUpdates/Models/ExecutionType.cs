namespace DocuBoard.WPF.Views.WinUpdates.Models
{
    /// <summary>
    /// When an update job runs: at its scheduled time, together with the policy, or at once.
    /// </summary>
    public enum ExecutionType
    {
        Scheduled,
        OnPolicy,
        Instant
    }
}
