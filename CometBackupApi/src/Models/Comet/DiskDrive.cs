using System.Collections.Generic;

namespace CometBackupApi.Models.Comet
{
    public class DiskDrive
    {
        public string ID { get; set; }

        public string Caption { get; set; }

        public long Size { get; set; }

        public List<Partition> Partitions { get; set; }
    }
}
