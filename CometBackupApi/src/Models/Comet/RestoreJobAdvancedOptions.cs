namespace CometBackupApi.Models.Comet
{
    public class RestoreJobAdvancedOptions
    {
        public int Type { get; set; }

        public bool OverwriteExistingFiles { get; set; }

        public bool OverwriteIfNewer { get; set; }

        public bool DestIsOriginalLocation { get; set; }

        public string DestPath { get; set; }
    }
}
