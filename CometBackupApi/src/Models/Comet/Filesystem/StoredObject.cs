namespace CometBackupApi.Models.Comet.Filesystem
{
    /// <summary>
    /// An entry of a snapshot's or device's file tree; type is "d" for a directory.
    /// </summary>
    public class StoredObject
    {
        public string name { get; set; }

        public string dname { get; set; }

        public string type { get; set; }

        public long size { get; set; }

        public string subtree { get; set; }
    }
}
