namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring.Helper
{
    public enum EventLogEventTypes
    {
        Error,
        Warning,
        Information,
        SuccessAudit,
        FailureAudit
    }
}
