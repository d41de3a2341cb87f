namespace CometBackupApi.Models.Comet
{
    /// <summary>
    /// One snapshot in a vault; CreateTime is in Unix seconds.
    /// </summary>
    public class VaultSnapshot
    {
        public string Snapshot { get; set; }

        public string Source { get; set; }

        public int CreateTime { get; set; }
    }
}
