namespace TaldaLia.Bradefen.WebServices.Entities.WinUpdate.DataTransferObjects
{
    public enum ExecutionType
    {
        Scheduled,
        OnPolicy,
        Instant
    }
}
