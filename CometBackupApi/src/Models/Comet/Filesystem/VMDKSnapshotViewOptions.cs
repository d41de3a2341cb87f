namespace CometBackupApi.Models.Comet.Filesystem
{
    public class VMDKSnapshotViewOptions
    {
        public bool Enabled { get; set; }

        public string ListPath { get; set; }

        public string PartitionGUID { get; set; }

        public string PartitionName { get; set; }
    }
}
