namespace DocuBoard.WPF.Views.Monitoring.ImportChecks.Logic
{
    /// <summary>
    /// Event type of an event log check in the old check format.
    /// </summary>
    public enum EventLogEventTypes
    {
        Error,
        Warning,
        Information,
        SuccessAudit,
        FailureAudit
    }
}
