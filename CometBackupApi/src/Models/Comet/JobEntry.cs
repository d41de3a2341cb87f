namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// One line of a backup job's log.
    /// </summary>
    public class JobEntry
    {
        public int Time { get; set; }

        public string Severity { get; set; }

        public string Message { get; set; }
    }
}
