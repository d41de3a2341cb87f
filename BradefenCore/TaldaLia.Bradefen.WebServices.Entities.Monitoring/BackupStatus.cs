namespace TaldaLia.Bradefen.WebServices.Entities.Monitoring
{
    public enum BackupStatus
    {
        Unknown,
        Warning,
        Error,
        Ok
    }
}
