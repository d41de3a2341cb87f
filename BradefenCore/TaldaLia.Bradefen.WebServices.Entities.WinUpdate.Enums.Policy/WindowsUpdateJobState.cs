namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.Enums.Policy
{
    public enum WindowsUpdateJobState
    {
        Waiting,
        Successful,
        Error,
        Created,
        Canceled,
        Scheduled,
        ScheduledByPolicy,
        Planned
    }
}
