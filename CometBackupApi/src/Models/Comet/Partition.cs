using System.Collections.Generic;

namespace CometBackupApi.Models.Comet
{
    public class Partition
    {
        public string VolumeName { get; set; }

        public List<string> MountPoints { get; set; }

        public long Size { get; set; }

        public long UsedSize { get; set; }
    }
}
