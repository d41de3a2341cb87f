namespace CometBackupApi.Models.Comet
{
    public class BackupJobAdvancedOptions
    {
        public bool SkipAlreadyRunning { get; set; }

        public int StopAfter { get; set; }

        public int LimitVaultSpeedBps { get; set; }
    }
}
